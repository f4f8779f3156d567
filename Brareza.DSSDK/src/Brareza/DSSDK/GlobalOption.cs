/*
 * Holds server-wide option values, reads them from the database info row, writes them back through
 * one stored procedure and passes some of them on to the engine messenger. Load and Update both
 * demand an identity and then call IsUsereAllowed, which clears the Global and AgentSettings flags
 * for rights the caller lacks instead of throwing. Update writes nothing only when both rights are
 * missing. Field initializers give the values seen before Load, such as limits of 30 and remote
 * control ports of "0,0".
 */
using System;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Messaging;
using System.Data;

namespace Brareza.DSSDK
{
	public class GlobalOption: Brareza.DSSDK.Remoting.RemotedObject
	{
		/// <summary>
		/// Starts true and is cleared by IsUsereAllowed when the GlobalOptions right is missing;
		/// nothing in this class sets it back to true.
		/// </summary>
		public bool Global 
		{
			get { return global; }
			set { global = value; }
		}
		public bool AgentSettings
		{
			get { return agentSettings; }
			set { agentSettings = value; }
		}
		public int HistoryAgeLimit
		{
			get { return historyAgeLimit; }
			set { historyAgeLimit = value; }
		}

		public bool SyncNames
		{
			get { return syncNames; }
			set { syncNames = value; }
		}
		public bool RetryFailed
		{
			get { return retryFailed; }
			set { retryFailed = value; }
		}
		public int FileTransferPort
		{
			get { return fileTransferPort; }
			set { fileTransferPort = value; }
		}
		/// <summary>
		/// A blank value reads and writes as "0,0". A value loaded from the database or passed to
		/// the Update overload is stored without that check, but the getter still maps blank to
		/// "0,0".
		/// </summary>
		public string RemoteControlPorts
		{
			get 
			{
				if (remoteControlPorts.Trim().Equals(""))
				{
					return "0,0";
				}
				return remoteControlPorts; 
			}
			set 
			{ 
				if (value.Trim().Equals(""))
				{
					remoteControlPorts = "0,0";
				}
				else
				{
					remoteControlPorts = value; 
				}
			}
		}
		public bool UseAvailableLicenses
		{
			get { return useAvailableLicenses; }
			set { useAvailableLicenses = value; }
		}
		public int InactiveAgeLimit
		{
			get { return inactiveAgeLimit; }
			set { inactiveAgeLimit = value; }
		}
		public int PrimaryLookup
		{
			get { return primaryLookup; }
			set { primaryLookup = value; }
		}
		public bool ForceDefaultSettings
		{
			get { return forceDefaultSettings; }
			set { forceDefaultSettings = value; }
		}
		public bool ForceDefaultBWSettings
		{
			get { return forceDefaultBWSettings; }
			set { forceDefaultBWSettings = value; }
		}
		public bool ImagingStatus
		{
			get { return imagingStatus; }
			set { imagingStatus = value; }
		}
		
        /// <summary>
        /// Each GlobalOption has its own messenger, used by RestartEngine and
        /// ChangeGlobalOptionSettings.
        /// </summary>
        EngineMessenger Engine = new EngineMessenger();
	
		private bool @global = true;
		private bool agentSettings = true;
		private int historyAgeLimit = 30;
		private bool syncNames;
		private bool retryFailed;
		private int fileTransferPort;
		private string remoteControlPorts = "0,0";
		private bool useAvailableLicenses;
		private int inactiveAgeLimit = 30;
		private int primaryLookup;
		private bool forceDefaultSettings;
		private bool forceDefaultBWSettings;
		private bool imagingStatus = true;

		public GlobalOption()
		{
		}
		
		/// <summary>
		/// The result of IsUsereAllowed is ignored, so the values load even when both rights are
		/// missing; the call only updates the Global and AgentSettings flags.
		/// </summary>
		public void Load()
		{
			DeploymentServerIdentity.Demand(Identity);
            // check individual permission for loading each setting
			IsUsereAllowed();

			DataSet dsDetails = new DataSet();
			Database.GetDataSet("wc_sel_database_info", null, null, ref dsDetails, "DatabaseInfo");
			// Only the first row of DatabaseInfo is read, and a row flagged with errors leaves
			// every field at its previous value.
			DataRow drowDatabase = dsDetails.Tables["DatabaseInfo"].Rows[0];
			if (!(drowDatabase.HasErrors))
			{
				// Flags are stored as integers, and only 1 counts as true; 0, 2 or a null column
				// read as false.
				this.syncNames = (ExpressDatabase.ConvertInt(drowDatabase["sync_names"]) == 1);
				this.historyAgeLimit = ExpressDatabase.ConvertInt(drowDatabase["history_age_limit"]);
				this.retryFailed = (ExpressDatabase.ConvertInt(drowDatabase["retry_failed"]) == 1);
				this.fileTransferPort = ExpressDatabase.ConvertInt(drowDatabase["file_transfer_port"]);
				this.remoteControlPorts = ExpressDatabase.ConvertString(drowDatabase["remote_control_ports"]);
				this.useAvailableLicenses = (ExpressDatabase.ConvertInt(drowDatabase["use_available_licenses"]) == 1);
				this.inactiveAgeLimit = ExpressDatabase.ConvertInt(drowDatabase["inactive_age_limit"]);
				this.primaryLookup = ExpressDatabase.ConvertInt(drowDatabase["primary_lookup"]);
				this.forceDefaultSettings = (ExpressDatabase.ConvertInt(drowDatabase["force_default_settings"]) == 1);
				this.forceDefaultBWSettings = (ExpressDatabase.ConvertInt(drowDatabase["force_default_bw_settings"]) == 1);
				this.imagingStatus = (ExpressDatabase.ConvertInt(drowDatabase["imaging_status"]) == 1);
			}
		}
		
		/// <summary>
		/// Copies every argument into its field first, so the object keeps the new values even if
		/// the write that follows is refused or updates no rows.
		/// </summary>
		public bool Update(int historyAgeLimit, int fileTransferPort,
			string remoteControlPorts, bool syncNames, bool useAvailableLicenses,
			bool retryFailed, int primaryLookup, int inactiveAgeLimit, bool forceDefaultSettings,
			bool forceDefaultBWSettings, bool imagingStatus)
		{
			this.historyAgeLimit = historyAgeLimit;
			this.fileTransferPort = fileTransferPort;
			this.remoteControlPorts = remoteControlPorts;
			this.syncNames = syncNames;
			this.useAvailableLicenses = useAvailableLicenses;
			this.retryFailed = retryFailed;
			this.primaryLookup = primaryLookup;
			this.inactiveAgeLimit = inactiveAgeLimit;
			this.forceDefaultSettings = forceDefaultSettings;
			this.forceDefaultBWSettings = forceDefaultBWSettings;
			this.imagingStatus = imagingStatus;
			return Update();
		}
		
		public bool Update()
		{
			DeploymentServerIdentity.Demand(Identity);
			if (!IsUsereAllowed())
				return false;
			string[] names = {"history_age_limit", "file_transfer_port",
								 "remote_control_ports", "sync_names",
								 "use_available_licenses", "retry_failed",
								 "primary_lookup", "inactive_age_limit", "force_default_settings",
								 "force_default_bw_settings", "imaging_status"};
			// A limit of -1 is written as DBNull, meaning no value. Booleans are written as 1 or
			// 0, and each value's position must match its name in the names array.
			object[] values = {(historyAgeLimit != -1 ) ? (object)historyAgeLimit : System.DBNull.Value,
								  fileTransferPort, remoteControlPorts, (syncNames ? 1:0),
								  (useAvailableLicenses ? 1:0), (retryFailed ? 1:0),
								  primaryLookup, inactiveAgeLimit != -1 ? (object)inactiveAgeLimit : System.DBNull.Value,
								  (forceDefaultSettings ? 1:0), (forceDefaultBWSettings ? 1:0),
								  (imagingStatus ? 1:0)};
			int rowsUpdated = Database.ExecuteNonQuery("wc_upd_global_option", names, values);
			if (rowsUpdated > 0)
				return true;
			else
				return false;
		}
		
		/// <summary>
		/// Returns true when the caller has at least one of the GlobalOptions and
		/// AgentSettingOptions rights. Each missing right clears its flag and puts the identity's
		/// name in errorMessage.
		/// </summary>
		public bool IsUsereAllowed()
		{
			//Reason: Don't want to throw Exception when the identity don't have permission. 
			//All we want to do, is show up/down arrow if the user has permission to click on.
			try
			{
				Brareza.DSSDK.Security.DeploymentServerRight.Demand(Identity, DeploymentServerRight.RightType.GlobalOptions);
			}
			catch (Exception)
			{
				this.errorMessage = Identity.Name;
				this.global = false;
			}
			try
			{
                Brareza.DSSDK.Security.DeploymentServerRight.Demand(Identity, DeploymentServerRight.RightType.AgentSettingOptions);
			}
			catch (Exception)
			{
				this.errorMessage = Identity.Name;
				this.agentSettings = false;
			}

			return (global || agentSettings);
		}
		
		public bool RestartEngine()
		{
			return Engine.RestartEngine();
		}

		/// <summary>
		/// Sends the current field values, whether loaded or set, to the engine; remote control
		/// ports and both force-default flags are not part of this call.
		/// </summary>
		public bool ChangeGlobalOptionSettings()
		{
			return Engine.ChangeGlobalOptionSettings(historyAgeLimit, inactiveAgeLimit,
				syncNames, retryFailed, fileTransferPort,
				useAvailableLicenses, imagingStatus, primaryLookup);
        }

		/// <summary>
		/// Always returns false whatever setAll is.
		/// </summary>
		public bool UpdateSettings(bool setAll)
		{
            return false;
        }
	}
}
