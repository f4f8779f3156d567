/*
 * Builds text requests made of newline-ended Key=Value lines and hands them to the delivery
 * routines. SendEngineRequest sends to each distinct engine read from the engines table through
 * the inherited SendRequest, and SendMMRequest does the same for the mmsettings table. Most
 * LiveEvent senders first call GetSystemLoggedOnUserId, which looks up or inserts the Windows
 * account named by DomainUserName and stores the result in windowsUserId. The caller-set userID
 * then goes out beside it. Failures are kept in the inherited errorMessage field rather than
 * thrown, and most public senders report them as false.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Management;
using System.Net.Sockets;

using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Tools;

namespace Brareza.DSSDK.Messaging
{
	/// <summary>
	/// Used to send requests to the Engine.
	/// </summary>
	public class EngineMessenger : Messenger
	{
		/// <summary>
		/// Values are sent only through SendReboot's switch, which turns each of the three named
		/// members into a Type word; any other value leaves Type empty.
		/// </summary>
		public enum RebootMethod
		{
			Restart = 0x01,
			Shutdown = 0x02,
			LogOff = 0x08
		}

		/// <summary>
		/// Each member is a separate bit, so SendPromptName adds the chosen members into one
		/// Options number, e.g. Site, Email and Phone give 1 + 2 + 32 = 35.
		/// </summary>
		public enum PromptOption
		{
			Site = 0x01,
			Email = 0x02,
			MailStop = 0x04,
			Department = 0x08,
			Contact = 0x10,
			Phone = 0x20,
			ComputerName = 0x40
		}


		private const int MaxEngineMessageLength = 1400;
		private const int Dos = 0x10;
		private const int Windows = 0x20;

		/// <summary>
		/// Sent as User-ID in most LiveEvent and power requests; only the caller sets it, and it
		/// stays 0 until then.
		/// </summary>
		private int userID = 0;
		/// <summary>
		/// Overwritten by GetSystemLoggedOnUserId at the start of most LiveEvent senders and sent
		/// as SystemUser-ID.
		/// </summary>
		private int windowsUserId = 0;
		private string domainUserName = "";
		/// <summary>
		/// Filled in from the directory by GetSystemLoggedOnUserId when the account is not yet
		/// registered.
		/// </summary>
		private string windowsUserFullName = "";

		#region Constructor
		/// <summary>
		/// Class constructor.
		/// </summary>
		public EngineMessenger()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// Must be set before calling the senders that include User-ID, since none of them fill it.
		/// </summary>
		public int UserID
		{
			set
			{
				userID = value;
			}
			get
			{
				return userID;
			}
		}

		public int WindowsUserId
		{
			set
			{
				windowsUserId = value;
			}
			get
			{
				return windowsUserId;
			}
		}

		/// <summary>
		/// Setting this changes which account every later GetSystemLoggedOnUserId call looks up or
		/// registers.
		/// </summary>
		public string DomainUserName
		{
			set
			{
				domainUserName = value;
			}
			get
			{
				return domainUserName;
			}
		}

		public string WindowsUserFullName
		{
			set
			{
				windowsUserFullName = value;
			}
			get
			{
				return windowsUserFullName;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Sends Check-All as Yes or No and returns SendEngineRequest's result.
		/// </summary>
		public bool CheckSchedules(bool checkAll)
		{
			string message = "Request=CheckSchedules\n"
				+ "Check-All="
				+ (checkAll? "Yes" : "No")
				+ '\n';

			return SendEngineRequest(message);
		}

        /// <summary>
        /// Kills any session that is running on the specified machines
        /// </summary>
        /// <param name="computerIds">Computer Ids of the machines</param>
        /// <returns>Success of killing session</returns>
        public bool KillSession(ref ArrayList computerIds)
        {
            // If the id list conversion throws InvalidCastException, the message goes in
            // errorMessage and nothing is sent.
            string message = "Request=KillSession\n";
            try
            {
                message +=  "ID="
                        + ExpressDatabase.ConvertToCommaSeperated(computerIds)
                        + '\n';
            }
            catch (InvalidCastException ie)
            {
                this.errorMessage = ie.Message;
                return false;
            }

			return SendEngineRequest(message);
        }

		/// <summary>
		/// Applies regular licenses to devices with no licences or temporary (timed-out) licenses. 
		/// </summary>
		public bool SendApplyRegularLicense(ref ArrayList computerIds)
		{
			// Refreshes windowsUserId before building the message so SystemUser-ID reflects the
			// current account. Unlike KillSession, the id conversion below has no catch, so an
			// exception from it reaches the caller.
			this.windowsUserId = this.GetSystemLoggedOnUserId();

			string message = "Request=LiveEvent\n"
                + "Event=ApplyRegularLicense\n"
				+ "User-ID=" + this.userID + '\n'
				+ "SystemUser-ID=" + windowsUserId + '\n'
				+ "ID="
				+ ExpressDatabase.ConvertToCommaSeperated(computerIds)
				+ '\n';

			return SendEngineRequest(message);
		}

		/// <summary>
		/// Same layout as SendApplyRegularLicense with Event=WakeUp; the computer ids go out on one
		/// comma-separated ID line.
		/// </summary>
		public bool SendWakeUp(ref ArrayList computerIds)
		{
			this.windowsUserId = this.GetSystemLoggedOnUserId();

			string message = "Request=LiveEvent\n"
				+ "Event=WakeUp\n"
				+ "User-ID=" + userID + '\n'
				+ "SystemUser-ID=" + windowsUserId + '\n'
				+ "ID="
				+ ExpressDatabase.ConvertToCommaSeperated(computerIds)
				+ '\n';

			return SendEngineRequest(message);
		}

		/// <summary>
		/// Same layout as SendWakeUp with Event=GetInventory.
		/// </summary>
		public bool SendGetInventory(ref ArrayList computerIds)
		{
			this.windowsUserId = this.GetSystemLoggedOnUserId();

			string message = "Request=LiveEvent\n"
				+ "Event=GetInventory\n"
				+ "User-ID=" + userID + '\n'
				+ "SystemUser-ID=" + windowsUserId + '\n'
				+ "ID="
				+ ExpressDatabase.ConvertToCommaSeperated(computerIds)
				+ '\n';

			return SendEngineRequest(message);
		}

		/// <summary>
		/// Builds a PowerControl LiveEvent whose Type comes from the method and whose Force flag is
		/// Yes or No.
		/// </summary>
		public bool SendReboot(RebootMethod method, ref ArrayList computerIds, bool forceApps)
		{
			this.windowsUserId = this.GetSystemLoggedOnUserId();
			
			string methodString = "";
			switch(method)
			{
				case RebootMethod.Restart:
					methodString = "Reboot";
					break;
				case RebootMethod.Shutdown:
					methodString = "Shutdown";
					break;
				case RebootMethod.LogOff:
					methodString = "LogOff";
					break;
			}

			string message = "Request=LiveEvent\n"
				+ "Event=PowerControl\n"
				+ "Type=" + methodString + '\n'
				+ "Force=" + (forceApps?"Yes":"No") + '\n';
			// The user and id lines follow Type and Force, so the field order matches the other
			// LiveEvent messages after their event-specific lines.
			message+= "User-ID=" + this.userID + '\n'
				+ "SystemUser-ID=" + windowsUserId + '\n'
				+ "ID="
				+ ExpressDatabase.ConvertToCommaSeperated(computerIds)
				+ '\n';

			return SendEngineRequest(message);
		}

		/// <summary>
		/// A bare request with no fields beyond the request name.
		/// </summary>
		public bool AnnounceAvailability()
		{
			string message = "Request=AnnounceAvailability\n";

			return SendEngineRequest(message);
		}

		public bool RestartEngine()
		{
			string message = "Request=RestartEngine\n";

			return SendEngineRequest(message);
		}

		/// <summary>
		/// Booleans are sent as 1 or 0 and integers as their decimal text; the values are not
		/// range-checked here.
		/// </summary>
		public bool ChangeGlobalOptionSettings(int historyagelimit, int inactivecomputers, bool syndisplayname, bool retryfailedimagejob, int filetransferport, bool licenses, bool imagingstatus, int primarylookupkey)
		{
			string message = "Request=ChangeGlobalOptionSettings\n"
				+ "HistoryAgeLimit=" + historyagelimit + "\n"
				+ "RemoveInactiveComputer=" + inactivecomputers + "\n"
				+ "SynchronizeDisplayNames=" + (syndisplayname ? 1 : 0) + "\n"
				+ "RescheduleFailedImageJobs=" + (retryfailedimagejob ? 1 : 0) + "\n"
				+ "FileTransferPort=" + filetransferport + "\n"
				+ "UseAvailableLicenses=" + (licenses ? 1 : 0) + "\n"
				+ "DisplayImagingStatus=" + (imagingstatus ? 1 : 0) + "\n"
				+ "PrimaryLookupKey=" + primarylookupkey + "\n"
				;
			
			return SendEngineRequest(message);
		}

		/// <summary>
		/// Key and Server are inserted as given, with no escaping of newlines or '=' characters.
		/// </summary>
		public bool AddSecurityKey(string securityKey, string ip)
		{
			string message = "Request=AddSecurityKey\n" 
				+ "Key=" + securityKey + "\n" 
				+ "Server=" + ip + "\n";

			return SendEngineRequest(message);
		}

		/// <summary>
		/// Sends a message to all of the engines listed in the engines table.
		/// </summary>
		/// <param name="message">The message to send to the engine</param>
		/// <returns>true = engines table was read and the message was sent.
		/// false = a database error occurred.</returns>
		private bool SendEngineRequest(string message)
		{
			// Stays false unless the whole engines table was read without a SqlException.
			bool success = false;
			try
			{
				// A new connection is opened on each call and assigned to the inherited
				// Connection, which the finally block closes.
				Connection = new SqlConnection(ExpressDatabase.ConnectionString);
				Connection.Open();

				string sql = "select engine_id, address, port from engines";
				SqlCommand cmd = new SqlCommand(sql, Connection);
				SqlDataReader reader = cmd.ExecuteReader();

				// Holds the ids of engines that accepted the message, so an engine listed in
				// several rows is sent the message once. An id is recorded only after a successful
				// send, so a later row for the same engine is tried again after a failure.
				ArrayList engineIds = new ArrayList();
				while (reader.Read())
				{
					string ipAddress = ExpressDatabase.ConvertString(reader["address"]);
					int port = ExpressDatabase.ConvertInt(reader["port"]);
					int engineId = ExpressDatabase.ConvertInt(reader["engine_id"]);
					
					if (!engineIds.Contains(engineId))
					{
						if (SendRequest(ipAddress, port, message))
						{
							engineIds.Add(engineId);
						}
					}
				}
				// Per-engine send results do not affect the return value: true means the table was
				// read, even if no engine accepted the message or the table was empty.
				reader.Close();

				success = true;
			}
			catch (SqlException exception)
			{
				// Only SqlException is caught; other exceptions still pass through the finally and
				// reach the caller.
				this.StoreErrorMessage(ref exception);
			}
			finally
			{
				Connection.Close();
			}

			return success;
		}

		// Sends the message to all entries listed in the mmsettings table.
		protected bool SendMMRequest(string message)
		{
			// Mirrors SendEngineRequest, but reads mm_id, address and port from mmsettings and
			// delivers through SendRequestToMM.
			bool success = false;
			try
			{
				Connection = new SqlConnection(ExpressDatabase.ConnectionString);
				Connection.Open();

				string sql = "select mm_id, address, port from mmsettings";
				SqlCommand cmd = new SqlCommand(sql, Connection);
				SqlDataReader reader = cmd.ExecuteReader();

				// An mm_id is recorded only once its send succeeds, so duplicate rows are retried
				// only after a failure.
				ArrayList mmIds = new ArrayList();
				while (reader.Read())
				{
					string ipAddress = ExpressDatabase.ConvertString(reader["address"]);
					int port = ExpressDatabase.ConvertInt(reader["port"]);
					int mmId = ExpressDatabase.ConvertInt(reader["mm_id"]);
					
					if (!mmIds.Contains(mmId))
					{
						if (SendRequestToMM(ipAddress, port, message))
						{
							mmIds.Add(mmId);
						}
					}
				}
				reader.Close();

				success = true;
			}
			catch (SqlException exception)
			{
				this.StoreErrorMessage(ref exception);
			}
			finally
			{
				Connection.Close();
			}
			return success;
		}

		/// <summary>
		/// Each MAC address gets its own MAC-Address line, e.g. two addresses produce two such
		/// lines after the request line.
		/// </summary>
		public bool PXEServerAcceptComputer(ArrayList MacArray)
		{
			try
			{
				string message = "Request=PXEServerAcceptComputer\n";
				// The foreach casts each element to string; a non-string element throws
				// InvalidCastException, which the catch below turns into a false result.
				foreach(string mac in MacArray)
				{					
					message += "MAC-Address=" + mac + "\n";
				}

				return SendEngineRequest(message);
			}
			catch(Exception e)
			{
				StoreErrorMessage(ref e);
				return false;
			}
		}

		/// <summary>
		/// Same form as PXEServerAcceptComputer with the reject request name.
		/// </summary>
		public bool PXEServerRejectComputer(ArrayList MacArray)
		{
			try
			{
				string message = "Request=PXEServerRejectComputer\n";
				foreach(string mac in MacArray)				
				{
					message += "MAC-Address=" + mac + "\n";
				}

				return SendEngineRequest(message);
			}
			catch(Exception e)
			{
				StoreErrorMessage(ref e);
				return false;
			}
		}

		/// <summary>
		/// Unlike the accept and reject variants, elements are written with ToString, so any
		/// non-null element type is accepted.
		/// </summary>
		public bool PXEServerDeleteComputer(ArrayList macAddresses)
		{
			try
			{
				string message = "Request=PXEServerDeleteComputer\n";
				foreach(object mac in macAddresses)
				{
                    string temp = "MAC-Address="+mac.ToString();
					message += temp + '\n';
				}

				return SendEngineRequest(message);
			}
			catch(Exception e)
			{
				StoreErrorMessage(ref e);
				return false;
			}
		}

		/// <summary>
		/// Numbers each id line from zero, e.g. ids 5 and 9 give "ID0=5\nID1=9\n".
		/// </summary>
		public bool SendDeletedSchedule(ArrayList arrCompIds)
		{
			try
			{
				string message = "Request=DeletedSchedule\n";
				string str = "";
				int i = 0;
				foreach(object compId in arrCompIds)
				{
					// ConvertInt is applied to each element before formatting.
					str += string.Format( "ID{0}={1}\n", i, ExpressDatabase.ConvertInt(compId));
					++i;
				}

				message +=str;
				return SendEngineRequest(message);
			}
			catch(Exception e)
			{
				StoreErrorMessage(ref e);
				return false;
			}
		}


        ///<summary>
        /// Sends the engine Execute Request with the following syntax:
		/// Request=LiveEvent\nEvent=Execute\nCommand=&lt;command&gt;\nUser-ID=&lt;user-id&gt;\nID=&lt;computer-ids separated with commas&gt;\n
		/// where &lt;command&gt; might be something like "ipconfig /all" to execute ipconfig with the /all switch,
		/// and &lt;user-id&gt; is the user id of the administrator logged on to the console.
        ///</summary>
		/// <param name="computerIds"></param>
        /// <param name="command"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public bool SendExecute( ArrayList computerIds, string command, string username, string password )
        {
			// The command text is inserted as given; a newline inside it would begin a new
			// Key=Value line.
			this.windowsUserId = this.GetSystemLoggedOnUserId();
			
			string message = "Request=LiveEvent\n" +
				"Event=Execute\n" +
				"Command="+command+"\n";
			// Credentials are added only when a username is given and is not blank after trimming;
			// the trimmed name is sent, and the password is sent unchanged, null included.
			if(username != null)
			{
				username = username.Trim();
				if(username.Length > 0 )
				{
					message += "Username="+username+"\n"+
						"Password="+password+"\n";
				}
			}			
			message +=	"User-ID=" + this.userID + '\n'
				+ "SystemUser-ID=" + windowsUserId + '\n'
				+ "ID="
				+ ExpressDatabase.ConvertToCommaSeperated(computerIds)
				+ '\n';

			return SendEngineRequest(message);

		}

        public bool SendPromptName(ArrayList computerIds, ArrayList promptOptions)
        {
			// Starts at 0, so an empty option list sends Options=0.
			int options = 0;

			try
			{
				// Each element is cast to PromptOption and added; a duplicate is added again, so
				// Site listed twice gives 2, which equals Email.
				foreach (PromptOption promptOption in promptOptions)
				{
					options += (int)promptOption;
				}
			}
			catch (InvalidCastException ie)
			{
				this.errorMessage = ie.Message;
				return false;
			}

			// windowsUserId is not refreshed in this method, so SystemUser-ID carries whatever
			// value an earlier call left, 0 if none.
			string message = "Request=LiveEvent\n"
				+ "Event=PromptUser\n"
				+ "Options=" + options.ToString() + '\n'
				+ "User-ID=" + userID + '\n'
				+ "SystemUser-ID=" + windowsUserId + '\n'
				+ "ID="
				+ ExpressDatabase.ConvertToCommaSeperated(computerIds)
				+ '\n';

			return SendEngineRequest(message);
		}

		/// <summary>
		/// OS-Type carries the numeric value of the enum, and the ID line comes before the user
		/// lines in this message.
		/// </summary>
		public bool SendInstallBootWorks(ArrayList computerIds, Computer.BootWorksOSType bootWorksOSType)
		{
			this.windowsUserId = this.GetSystemLoggedOnUserId();

			string message = "Request=LiveEvent\n"
				+ "Event=InstallBootWorks\n"
				+ "ID=" + ExpressDatabase.ConvertToCommaSeperated(computerIds) + '\n'
				+ "OS-Type=" + ((int)bootWorksOSType).ToString() + '\n'
				+ "User-ID=" + userID + '\n'
				+ "SystemUser-ID=" + windowsUserId + '\n';

			return SendEngineRequest(message);
		}

		/// <summary>
		/// Adds OS-Architecture from the processor type's numeric value to the same
		/// InstallBootWorks event.
		/// </summary>
		public bool SendInstallBootWorks(ArrayList computerIds, Computer.InstallAutomationOStype automationOSType, Computer.ProcessorType procType)
		{
			this.windowsUserId = this.GetSystemLoggedOnUserId();

			string message = "Request=LiveEvent\n"
				+ "Event=InstallBootWorks\n"
				+ "ID=" + ExpressDatabase.ConvertToCommaSeperated(computerIds) + '\n'
				+ "OS-Type=" + ((int)automationOSType).ToString() + '\n'
				+ "OS-Architecture=" + ((int)procType).ToString() + '\n'
				+ "User-ID=" + userID + '\n'
				+ "SystemUser-ID=" + windowsUserId + '\n';

			return SendEngineRequest(message);
		}

		/// <summary>
		/// Unlike the LiveEvent senders, each id goes on its own ID line instead of one
		/// comma-separated line.
		/// </summary>
		public bool SendUpdateSettingsHideIcon(ArrayList computerIds, bool hide)
		{
			string message = "Request=SendUpdateSettings\n";
				
			message +="Hide-Icon=" + (hide?"Yes":"No") + '\n';

			try
			{
				// Elements must be boxed ints; any other type throws InvalidCastException, which
				// is caught below.
				foreach (int computerId in computerIds)
				{
					message += "ID=" + computerId.ToString() + '\n';
				}
			}
			catch (InvalidCastException ie)
			{
				this.errorMessage = ie.Message;
				return false;
			}

			return SendEngineRequest(message);
		}

		/// <summary>
		/// This function sends a notification to the Engine to update its SNMP settings.
		/// </summary>
		/// <returns>True if the request was sent, false otherwise.</returns>
		public bool SendSNMPUpdate()
		{
			string message = "Request=SNMPUpdate\n";
				
			return SendEngineRequest(message);
		}

		/// <summary>
		/// Goes to the mmsettings entries through SendMMRequest rather than to the engines, as a
		/// Broadcast to the engines group with SetAll or ResetAll.
		/// </summary>
		public bool UpdateSettings(bool setAll)
		{
			string message = "";

			if(setAll)
			{
				message = "Broadcast=UpdateSettings\nGroup=engines\n"+
					"Items=SetAll\n";
			}
			else
			{
				message = "Broadcast=UpdateSettings\nGroup=engines\n"+
					"Items=ResetAll\n";
			}
			return SendMMRequest(message);			
		}

		/// <summary>
		/// The id text is inserted exactly as passed, so the caller supplies the comma-separated
		/// form itself.
		/// </summary>
		public bool SendUpdateSettings(string computerIds)
		{
			this.windowsUserId = this.GetSystemLoggedOnUserId();
			
			string message = "Request=LiveEvent\nEvent=UpdateSettings\n"
				+ "User-ID=" + userID + '\n'
				+ "SystemUser-ID=" + windowsUserId + '\n'
				+ "ID=" + computerIds + '\n';

			return SendEngineRequest(message);
		}

		/// <summary>
		/// Runs wc_sel_riloe for one computer and fills a DataSet. On a SqlException the set is
		/// returned with no tables, which the RILOE senders treat as no data.
		/// </summary>
		private DataSet GetRiloeData(int computerId)
		{
			DataSet ds = new DataSet();
			try
			{
				Connection = new SqlConnection(ExpressDatabase.ConnectionString);
				Connection.Open();

				SqlCommand cmd = new SqlCommand("wc_sel_riloe", Connection);
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Parameters.Add("@computer", SqlDbType.Int);
				cmd.Parameters["@computer"].Value = computerId;

				SqlDataAdapter adapter = new SqlDataAdapter(cmd);
				adapter.Fill(ds);
			}
			catch (SqlException exception)
			{
				this.StoreErrorMessage(ref exception);
			}
			finally
			{
				Connection.Close();
			}

			return ds;
		}

		/// <summary>
		/// Same pattern as GetRiloeData using wc_sel_service_processor.
		/// </summary>
		private DataSet GetServiceProcessorData(int computerId)
		{
			DataSet ds = new DataSet();
			try
			{
				Connection = new SqlConnection(ExpressDatabase.ConnectionString);
				Connection.Open();

				SqlCommand cmd = new SqlCommand("wc_sel_service_processor", Connection);
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Parameters.Add("@computer", SqlDbType.Int);
				cmd.Parameters["@computer"].Value = computerId;

				SqlDataAdapter adapter = new SqlDataAdapter(cmd);
				adapter.Fill(ds);
			}
			catch (SqlException exception)
			{
				this.StoreErrorMessage(ref exception);
			}
			finally
			{
				Connection.Close();
			}

			return ds;
		}

		/// <summary>
		/// Same pattern as GetRiloeData using wc_sel_uuid.
		/// </summary>
		private DataSet GetUUID(int computerId)
		{
			DataSet ds = new DataSet();
			try
			{
				Connection = new SqlConnection(ExpressDatabase.ConnectionString);
				Connection.Open();

				SqlCommand cmd = new SqlCommand("wc_sel_uuid", Connection);
				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Parameters.Add("@computer", SqlDbType.Int);
				cmd.Parameters["@computer"].Value = computerId;

				SqlDataAdapter adapter = new SqlDataAdapter(cmd);
				adapter.Fill(ds);
			}
			catch (SqlException exception)
			{
				this.StoreErrorMessage(ref exception);
			}
			finally
			{
				Connection.Close();
			}

			return ds;
		}

		/// <summary>
		/// The Dell and IBM power methods send only the type, state and computer id; no credentials
		/// or user lines are added.
		/// </summary>
		public bool SendDellPowerOn(int computerId)
		{
			string message = string.Format("Request=PowerMngmt\nType=Dell-RAC\nState=PowerOn\nID={0}\n", computerId);
			return SendEngineRequest(message);
		}

		public bool SendDellPowerOff(int computerId)
		{
			string message = string.Format("Request=PowerMngmt\nType=Dell-RAC\nState=PowerOff\nID={0}\n", computerId);
			return SendEngineRequest(message);
		}

		public bool SendDellReset(int computerId)
		{
			string message = string.Format("Request=PowerMngmt\nType=Dell-RAC\nState=ResetServer\nID={0}\n", computerId);
			return SendEngineRequest(message);
		}

		public bool SendIBMCommandPowerOn(int computerId)
		{
			string message = string.Format("Request=PowerMngmt\nType=IBM-SP\nState=PowerOn\nID={0}\n", computerId);
			return SendEngineRequest(message);
		}

		public bool SendIBMCommandPowerOff(int computerId)
		{
			string message = string.Format("Request=PowerMngmt\nType=IBM-SP\nState=PowerOff\nID={0}\n", computerId);
			return SendEngineRequest(message);
		}

		/// <summary>
		/// Passes a null password, so the stored password from the RILOE row is used.
		/// </summary>
		public bool SendRiloeCommandPowerOn(int computerId)
		{
			return SendRiloeCommandPowerOn(computerId, null);
		}

		public bool SendRiloeCommandPowerOn(int computerId, string password)
		{
			// Credentials and the target address come from the first row of wc_sel_riloe for this
			// computer.
			string message = "Request=PowerMngmt\nType=RILOE\nState=PowerOn\n";
			DataSet ds = GetRiloeData(computerId);
			// With no table or no row, false is returned and nothing is sent; errorMessage is set
			// only when the lookup itself raised a SqlException.
			if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				DataRow row = ds.Tables[0].Rows[0];
				int id = ExpressDatabase.ConvertInt(row["computer_id"]);
				string user = ExpressDatabase.ConvertString(row["username"]);
				// A non-null password overrides the stored one, including an empty string.
				if (password == null)
				{
					password = ExpressDatabase.ConvertString(row["password"]);
				}
				string ip = ExpressDatabase.ConvertString(row["ip_address"]);
				int port = ExpressDatabase.ConvertInt(row["https_port"]);

				// ID comes from the row's computer_id rather than the argument, e.g.
				// "ID=12\nUsername=...\nPassword=...\nIP=...\nPort=443\n".
				string s = string.Format("ID={0}\nUsername={1}\nPassword={2}\nIP={3}\nPort={4}\n",
					id, user, password, ip, port);

				message = message + s;
				return SendEngineRequest(message);
			}
			return false;
		}

		public bool SendRiloeCommandPowerOff(int computerId)
		{
			return SendRiloeCommandPowerOff(computerId, null);
		}

		/// <summary>
		/// Same lookup and field layout as SendRiloeCommandPowerOn with State=PowerOff.
		/// </summary>
		public bool SendRiloeCommandPowerOff(int computerId, string password)
		{
			string message = "Request=PowerMngmt\nType=RILOE\nState=PowerOff\n";
			DataSet ds = GetRiloeData(computerId);
			if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				DataRow row = ds.Tables[0].Rows[0];
				int id = ExpressDatabase.ConvertInt(row["computer_id"]);
				string user = ExpressDatabase.ConvertString(row["username"]);
				if (password == null)
				{
					password = ExpressDatabase.ConvertString(row["password"]);
				}
				string ip = ExpressDatabase.ConvertString(row["ip_address"]);
				int port = ExpressDatabase.ConvertInt(row["https_port"]);

				string s = string.Format("ID={0}\nUsername={1}\nPassword={2}\nIP={3}\nPort={4}\n",
					id, user, password, ip, port);

				message = message + s;
				return SendEngineRequest(message);
			}
			return false;
		}

		public bool SendRiloeCommandResetServer(int computerId)
		{
			return SendRiloeCommandResetServer(computerId, null);
		}

		/// <summary>
		/// Unlike the power on and off variants, this one refreshes windowsUserId and places
		/// User-ID and SystemUser-ID before the RILOE fields.
		/// </summary>
		public bool SendRiloeCommandResetServer(int computerId, string password)
		{
			this.windowsUserId = this.GetSystemLoggedOnUserId();

			string message = "Request=PowerMngmt\nType=RILOE\nState=ResetServer\n"
				+ "User-ID=" + userID + '\n'
				+ "SystemUser-ID=" + windowsUserId + '\n';

			DataSet ds = GetRiloeData(computerId);
			if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				DataRow row = ds.Tables[0].Rows[0];
				int id = ExpressDatabase.ConvertInt(row["computer_id"]);
				string user = ExpressDatabase.ConvertString(row["username"]);
				if (password == null)
				{
					password = ExpressDatabase.ConvertString(row["password"]);
				}
				string ip = ExpressDatabase.ConvertString(row["ip_address"]);
				int port = ExpressDatabase.ConvertInt(row["https_port"]);

				string s = string.Format("ID={0}\nUsername={1}\nPassword={2}\nIP={3}\nPort={4}\n",
					id, user, password, ip, port);

				message = message + s;
				return SendEngineRequest(message);
			}
			return false;
		}

		/// <summary>
		/// Uses a Broadcast header but is still delivered through SendEngineRequest, and carries no
		/// user lines.
		/// </summary>
		public bool SendFSCBladeResetServer(int computerId)
		{
			string message = "Broadcast=PowerMngmt\nGroup=engines\nState=ResetServer\nType=FSC-Blades\nID=" + 
				computerId.ToString() + '\n';
			return SendEngineRequest(message);
		}

		/// <summary>
		/// Same as SendFSCBladeResetServer with State=PowerOn, plus User-ID and SystemUser-ID
		/// before the ID line.
		/// </summary>
		public bool SendFSCBladePowerOn(int computerId)
		{
			this.windowsUserId = this.GetSystemLoggedOnUserId();

			string message = "Broadcast=PowerMngmt\nGroup=engines\nState=PowerOn\nType=FSC-Blades\n"
				+ "User-ID=" + userID + '\n'
				+ "SystemUser-ID=" + windowsUserId + '\n'
				+ "ID=" + computerId.ToString() + '\n';

			return SendEngineRequest(message);
		}

		public bool SendFSCBladePowerOff(int computerId)
		{
			this.windowsUserId = this.GetSystemLoggedOnUserId();
			
			string message = "Broadcast=PowerMngmt\nGroup=engines\nState=PowerOff\nType=FSC-Blades\n"
				+ "User-ID=" + userID + '\n'
				+ "SystemUser-ID=" + windowsUserId + '\n'
				+ "ID=" + computerId.ToString() + '\n';

			return SendEngineRequest(message);
		}
		/// <summary>
		/// Same form as PXEServerAcceptComputer with the add request name; a non-string element
		/// causes a false result.
		/// </summary>
		public bool PXEServerAddComputer(ArrayList MacArray)
		{
			try
			{
				string message = "Request=PXEServerAddComputer\n";
				foreach(string mac in MacArray)
				{					
					message += "MAC-Address=" + mac + "\n";
				}

				return SendEngineRequest(message);
			}
			catch(Exception e)
			{
				StoreErrorMessage(ref e);
				return false;
			}
		}
		#endregion

		#region Support Methods
		/// <summary>
		/// Method stores the error message for retrieval by the calling program.
		/// </summary>
		/// <param name="exception">The exception whose message is stored.</param>
		protected void StoreErrorMessage (ref Exception exception)
		{
			this.errorMessage = exception.Message;
			this.dmlog.LogEvent(DMLogLevel.Error, "DataManager", this.errorMessage);
		}

		/// <summary>
		/// Looks up the account first with wc_sel_loggedon_users. Only when no id comes back does
		/// it fetch the full name and register the account. It returns 0 when DomainUserName is
		/// empty and not found, or when the insert yields no id.
		/// </summary>
		public int GetSystemLoggedOnUserId()
		{
			// Check if user already logged
			ExpressDatabase database = new ExpressDatabase();
			string[] keys = { "user_name" };
			string[] parameters = { this.domainUserName };
			object oUserId = database.ExecuteScalar("wc_sel_loggedon_users", keys, parameters);

			int userId = 0;
			if (oUserId != null && !Convert.IsDBNull(oUserId))
			{
				// The scalar must be a boxed int, since the cast is a direct unboxing.
				userId = (int)oUserId;
			}
			else
			{
				if (this.domainUserName != "")
				{
					string[] arrDomainUserName = this.domainUserName.Split(new char[]{'\\'}); 
					// The looked-up full name is kept in windowsUserFullName, which
					// SetSystemLoggedOnUser also stores with the account.
					this.windowsUserFullName = GetUserFullName(arrDomainUserName[0], arrDomainUserName[1]);
					userId = this.SetSystemLoggedOnUser(this.domainUserName, this.windowsUserFullName);
				}
			}

			return userId;
		}

		/// <summary>
		/// Replaces both stored account fields before inserting, so later lookups use the new
		/// DomainUserName.
		/// </summary>
		public int SetSystemLoggedOnUser(string domainUserName, string windowsUserFullName)
		{
			this.domainUserName = domainUserName;
			this.windowsUserFullName = windowsUserFullName;
			return this.SetSystemLoggedOnUser();
		}

		/// <summary>
		/// Inserts the stored name pair through wc_ins_loggedon_users and returns the id it yields,
		/// or 0 for null or DBNull.
		/// </summary>
		public int SetSystemLoggedOnUser()
		{
			ExpressDatabase database = new ExpressDatabase();
			string [] keys = {"user_name", "full_name"};
			object [] parameters = {this.domainUserName, this.windowsUserFullName};
			object oUserId = database.ExecuteScalar("wc_ins_loggedon_users", keys, parameters);
			int userId = 0;
			if (oUserId != null && !Convert.IsDBNull(oUserId))
			{
				userId = (int)oUserId;
			}
			return userId;
		}

		/// <summary>
		/// Creates an LdapAuthentication for the domain and returns the full name it reports for
		/// the user.
		/// </summary>
		public string GetUserFullName(string domain, string userName)
		{
			string fullUserName = "";
			LdapAuthentication lda =new LdapAuthentication(domain);
			fullUserName = lda.GetFullUserName(userName, domain);
			return fullUserName;
		}

		#endregion


		/// <summary>
		/// Same layout as SendWakeUp with Event=ClearStatus.
		/// </summary>
		public bool SendClearStatus(ArrayList computerId)
		{
			this.windowsUserId = this.GetSystemLoggedOnUserId();

			string message = "Request=LiveEvent\n"
				+ "Event=ClearStatus\n"
				+ "User-ID=" + userID + '\n'
				+ "SystemUser-ID=" + windowsUserId + '\n'
				+ "ID="
				+ ExpressDatabase.ConvertToCommaSeperated(computerId)
				+ '\n';

			return SendEngineRequest(message);
		}

		/// <summary>
		/// Sends a ChangedPermissions LiveEvent whose id text is inserted as passed, so it may
		/// already hold several comma-separated ids.
		/// </summary>
		public bool SendPermissionsUpdate(string computerId)
		{
			this.windowsUserId = this.GetSystemLoggedOnUserId();

			string message = "Request=LiveEvent\n"
				+ "Event=ChangedPermissions\n"
				+ "User-ID=" + userID + '\n'
				+ "SystemUser-ID=" + windowsUserId + '\n'	
				+ "ID=" + computerId													
				+ '\n';

			return SendEngineRequest(message);
		}
	}
}
