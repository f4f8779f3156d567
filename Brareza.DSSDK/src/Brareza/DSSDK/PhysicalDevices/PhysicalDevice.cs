using System;
using System.Runtime.InteropServices;
using System.Data;

using Brareza.DSSDK.Database;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Tools;

namespace Brareza.DSSDK.PhysicalDevices
{
    /// <summary>
    /// Reads rack, enclosure and bay data and manages permissions on those objects.
    /// </summary>
    [Guid("3E8410D7-057D-45ed-B77A-5A4029ADAFAC")]
    public class PhysicalDevice : RemotedObject
	{

		public PhysicalDevice ()
		{
		}

		/// <summary>
		/// The procedure must return five result sets in the order Rack, Enclosure, Bay, IP,
		/// SessionState; the names and relations below rely on that.
		/// </summary>
		public DataSet Load()
		{
			// State the identities required for the execution of this function
			DeploymentServerIdentity.Demand(Identity);

			// Setup the parameters
			string[] parameters = null;
			object[] values = null;

			DataSet devicesDataSet = new DataSet("PhysicalDevices");

			if (!Database.GetDataSet("wc_sel_physical_devices", parameters, values, ref devicesDataSet))
				errorMessage = Database.ErrorMessage;
			else
			{
                // Tables are renamed before the relations because the relations look tables up by
                // these names.
                devicesDataSet.Tables[0].TableName = "Rack";
                devicesDataSet.Tables[1].TableName = "Enclosure";
                devicesDataSet.Tables[2].TableName = "Bay";
                devicesDataSet.Tables[3].TableName = "IP";
                devicesDataSet.Tables[4].TableName = "SessionState";

                // Each relation requires every child key to exist in its parent table, otherwise
                // adding it throws.
                devicesDataSet.Relations.Add(devicesDataSet.Tables["Rack"].Columns["rack_id"],
                    devicesDataSet.Tables["Enclosure"].Columns["rack_id"]);
                devicesDataSet.Relations.Add(devicesDataSet.Tables["Enclosure"].Columns["enclosure_id"],
                    devicesDataSet.Tables["Bay"].Columns["enclosure_id"]);
                devicesDataSet.Relations.Add(devicesDataSet.Tables["Bay"].Columns["computer_id"],
                    devicesDataSet.Tables["IP"].Columns["computer_id"]);
			}

			return devicesDataSet;
		}

		public bool IsVirtualDeviceEnabled()
		{
			DeploymentServerIdentity.Demand(Identity);

			Registry reg = new Registry();

			string registryKey = resources.GetString("PhysicalDevicesRegistryKey");
			string registryValue = resources.GetString("PhysicalDevicesRegistryValue");

			object val = reg.GetRegistryValue(registryKey, registryValue);

			// True only when the registry value exists and matches the resource string, ignoring
			// case; a missing key returns false.
			bool isOEM = (val != null) && (string.Compare(val.ToString(), resources.GetString("CompaqOEM"), true) == 0);

			return isOEM;
		}

		public enum IdRanges
		{
			/// <summary>
			/// Reserved id of the physical devices node in the explorer tree.
			/// </summary>
			PhysicalDevicesId = -9
		}

        public static bool IsPhysicalDeviceId(int id)
        {
            return (id == (int) IdRanges.PhysicalDevicesId);
        }

        /// <summary>
        /// Get a branch of the explorer tree.
        /// </summary>
        /// <returns>data set</returns>
        public DataSet GetBranch(int id)
        {
            DeploymentServerIdentity.Demand(Identity);

            // Setup the parameters
            string[] parameters = { "id" };
            object[] values = { id };

            DataSet dataSet = new DataSet("Branch");

			// The result of the call is not checked; a failed query leaves zero tables and the
			// filtering is skipped.
			Database.GetDataSet("wc_sel_reb_branch", parameters, values, ref dataSet, "Node");

			if (dataSet.Tables.Count == 1)
			{
				DataRow row = null;
				// Only the first row with the physical devices id is removed from the branch.
				foreach (DataRow r in dataSet.Tables[0].Rows)
				{
					if (Convert.ToInt32(r["id"]) == (int)IdRanges.PhysicalDevicesId)
					{
						row = r;
						break;
					}
				}

				if (row != null)
					dataSet.Tables[0].Rows.Remove(row);
			}

			return dataSet;
        }

        /// <summary>
        /// Values are cast straight to DeploymentServerPermission.PermissionType in SetPermission,
        /// so each number must match that type.
        /// </summary>
        public enum PhysicalDevicePermission
		{
			Modify					= 5,
			Delete					= 6,
			Restore					= 7,
			RejectConnection		= 8,
			ExecuteCommand			= 9,
			CopyFile				= 10,
			RemoteControl			= 11,
			WakeUp					= 12,
			Restart					= 13,
			Shutdown				= 14,
			LogOff					= 15,
			PromptUserForProperties = 16,
			Chat					= 17,
			RiloePowerOn			= 18,
			RiloePowerOff			= 19,
			RiloeResetServer		= 20,
			RiloeInterface			= 21,
			ChangeAClientSettings	= 22,
			ManagePhysicalDevice	= 23,
			ScheduleCreateImageTask = 39,
			ScheduleDeployImageTask = 40,
			ScheduleConfigureTask   = 41,
			ScheduleInstallTask     = 42,
			SchedulePctTask         = 43,
			ScheduleDistributePersonality = 44,
			ScheduleBackupRegistryTask = 45,
			ScheduleRestoreRegistryTask = 46,
			ScheduleCopyTask = 47,
			ScheduleScriptTask = 48,
			ScheduleScriptedOsInstallTask = 49,
			SchedulePowerControlShutdownTask = 50,
			SchedulePowerControlRebootTask = 51,
			SchedulePowerControlLogOffTask = 52,
			SchedulePowerControlWakeUpTask = 53,
			InstallBootWorks = 54,
			RequestInventory = 55,
			ResetConnection	= 56,
			ClearStatus	= 57,
			ApplyRegularLicense	= 58,
			InstallBisCertificate	= 59,
			RemoveBisCertificate	= 60,
			ChangeBootWorksAgentSettings	= 61,
			CreatePhysicalDevcice	= 62,
			GetInventory	= 63,
			ScheduleGetInventory	= 64,
			DeleteHistory	= 65, 
			MoveObject	= 67 

		}

		/// <summary>
		/// Sets the permission on a specific object or group of objects (eg Global).
		/// </summary>
		/// <param name="permission">The permission that you want to apply.</param>
		/// <param name="accountId">The accountId of the user or groups that you want to apply the permission to.</param>
		/// <param name="groupId">The id of the object you want to apply the permission to.</param>
		/// <param name="allow">True if you want to allow the permission; false if you want to deny it.</param>
        public bool SetPermission(PhysicalDevice.PhysicalDevicePermission permission, int accountId, int groupId, bool allow)
		{
            // The cast keeps the numeric value, so a value with no counterpart passes through
            // unchanged.
            return DeploymentServerPermission.Set(Identity, groupId, accountId, (DeploymentServerPermission.PermissionType)permission, allow);
		}

		
        public DataSet GetChildren()
		{
			// State the identities required for the execution of this function
			DeploymentServerIdentity.Demand(Identity);

			DataSet ds = new DataSet("Rack");
            
			Database.GetDataSet("wc_sel_physicaldevice_children_rack", null, null, ref ds, "Rack");

			return ds;
		}

		/// <summary>
		/// Remove all permissions for a specific object or group of objects (eg Global).
		/// </summary>
		/// <param name="accountId">The accountId of the user or groups that you want to remove the permission from.</param>
		/// <param name="computerId">The physicalDeviceId of the object you want to apply the permission to.</param>
        public bool RemoveAllPermission(int accountId, int computerId)
		{
			return DeploymentServerPermission.RemoveAll(Identity, computerId, accountId);
		}

        public DataSet EvaluatePermissions(int userId, int groupId)
		{
			return DeploymentServerPermission.EvaluatePermissions(Identity, userId, groupId);
		}


	}

}
