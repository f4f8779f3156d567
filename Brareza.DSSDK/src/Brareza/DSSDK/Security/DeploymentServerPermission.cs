using System;
using System.Collections;
using System.Data;
using System.Resources;
using System.Reflection;
using System.Threading;
using Brareza.DSSDK.PhysicalDevices;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Messaging;
using Brareza.DSSDK.Task;


namespace Brareza.DSSDK.Security
{
	internal sealed class DeploymentServerPermission
	{
		public enum PermissionType
		{
			None = 0,
			CreateComputer = 1,
			CreateComputerGroup = 2,   
			CreateJob = 3,
			CreateJobFolder = 4,
			Modify = 5,
			Delete = 6,
			RestoreComputer = 7,
			RejectConnection = 8,
			ExecuteCommand = 9,
			CopyFile = 10,
			RemoteControl = 11,
			WakeUp = 12,
			Restart = 13,
			Shutdown = 14,
			LogOff = 15,
			PromptUserForProperties = 16,
			Chat = 17,
			RiloePowerOn = 18,
			RiloePowerOff =19,
			RiloeResetServer = 20,
			RiloeInterface = 21,
			ChangeAClientSettings = 22,
			ModifyBayChangeRule = 23,
			CreateImageTask = 24,
			DeployImageTask = 25,
			ConfigureTask = 26,
			InstallTask = 27,
			PctTask = 28,
			BackupRegistryTask = 30,
			RestoreRegistryTask = 31,
			CopyTask = 32,
			ScriptTask = 33,
			ScriptedOsInstallTask = 34,
			PowerControlShutdownTask = 35,
			PowerControlRebootTask = 36,
			PowerControlLogOffTask = 37,
			PowerControlWakeUpTask = 38,
			ScheduleCreateImageTask = 39,
			ScheduleDeployImageTask = 40,
			ScheduleConfigureTask = 41,
			ScheduleInstallTask = 42,
			SchedulePctTask = 43,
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
			ResetConnection = 56,
			ClearStatus = 57,
			ApplyRegularLicense = 58,
			InstallBisCertificate = 59,
			RemoveBisCertificate = 60,
            ChangeBootWorksAgentSettings = 61,
            CreatePhysicalDevice = 62,
			GetInventoryTask = 63,
			ScheduleGetInventoryTask = 64,
			DeleteHistory = 65,
			ScheduleJob= 66,
			MoveObject= 67,
			FSCBladeResetServer = 68,
			FSCBladePowerOn = 69,
			FSCBladePowerOff = 70,
            IBMPowerOn = 71,
            IBMPowerOff = 72,
            IBMInterface = 73,
            DellPowerOn = 74,
            DellPowerOff = 75,
            DellReset = 76,
            DellInterface = 77,
			Wait = 78
        }


		/// <summary>
		/// Initializes a new instance of the <see cref="DeploymentServerPermission"/> class.
		/// </summary>
		public DeploymentServerPermission()
		{
		}

		/// <summary>
		/// Sets the specified permission.
		/// </summary>
		/// <param name="Identity">The identity requesting the change.</param>
		/// <param name="objectId">The object id.</param>
		/// <param name="accountId">The account id.</param>
		/// <param name="permission">The permission type.</param>
		/// <param name="allow">enabled.</param>
		/// <returns>true if successful, false otherwise</returns>
		public static bool Set(DeploymentServerIdentity Identity, int objectId, int accountId, PermissionType permission, bool allow)
		{
			// Make sure the caller has permissions to change permissions
			DeploymentServerRight.Demand(Identity, DeploymentServerRight.RightType.Administrative);

			ExpressDatabase dbExpress = new ExpressDatabase();

			if (dbExpress.ErrorMessage.Length > 0)
				throw new RbsSecurityException(dbExpress.ErrorMessage);

			string[] parameters = new string[]{"permission", "user", "object", "allow"};
			object[] values = new object[]{(int)permission, accountId, objectId, ((allow) ? 1 : 0)};

			bool ret = (0 == dbExpress.ExecuteNonQuery("wc_ins_upd_set_permission", parameters, values))? false : true;

            //kill any pending connections to the object being modified
            if( Computer.IsComputerId(objectId) || 
                Rack.IsRackId(objectId) ||
                Enclosure.IsEnclosureId(objectId) ||
                Bay.IsBayId(objectId))
                PermissionsChanged(objectId.ToString());
           
            return ret;
		}

		internal static bool PermissionsChanged(string objectId)
		{
			EngineMessenger messenger = new EngineMessenger();
			return messenger.SendPermissionsUpdate(objectId);
		}

		/// <summary>
		/// Removes the specified permission.
		/// </summary>
		/// <param name="Identity">The identity requesting the change.</param>
		/// <param name="objectId">The object id.</param>
		/// <param name="accountId">The account id.</param>
		/// <param name="permission">The permission type.</param>
		/// <returns>true if no rows were affected, false otherwise</returns>
		public static bool Remove(DeploymentServerIdentity Identity, int objectId, int accountId, PermissionType permission)
		{
			// Make sure the caller has permissions to change permissions
			DeploymentServerRight.Demand(Identity, DeploymentServerRight.RightType.Administrative);

			ExpressDatabase dbExpress = new ExpressDatabase();

			if (dbExpress.ErrorMessage.Length > 0)
				throw new RbsSecurityException(dbExpress.ErrorMessage);

			string[] parameters = new string[]{"permission", "user", "object"};
			object[] values = new object[]{(int)permission, accountId, objectId};

			return (0 == dbExpress.ExecuteNonQuery("wc_del_permission", parameters, values))? true : false;
		}

		/// <summary>
		/// Removes all permssions for the specified object and account.
		/// </summary>
		/// <param name="Identity">The identity requesting the change.</param>
		/// <param name="objectId">The object id.</param>
		/// <param name="accountId">The account id.</param>
		/// <returns>true if no rows were affected, false otherwise</returns>
		public static bool RemoveAll(DeploymentServerIdentity Identity, int objectId, int accountId)
		{
			// Make sure the caller has permissions to change permissions
			DeploymentServerRight.Demand(Identity, DeploymentServerRight.RightType.Administrative);

			ExpressDatabase dbExpress = new ExpressDatabase();

			if (dbExpress.ErrorMessage.Length > 0)
				throw new RbsSecurityException(dbExpress.ErrorMessage);

			string[] parameters = new string[]{"permission", "user", "object"};
			object[] values = new object[]{0, accountId, objectId};

            return (0 == dbExpress.ExecuteNonQuery("wc_del_permission", parameters, values))? true : false;
		}

		/// <summary>
		/// Determines if the user has permissions to schedule the given job to run against the given computers.
		/// </summary>
		/// <param name="identity">The identity of the currently logged in user.</param>
		/// <param name="computerIds">The computer ids.</param>
		/// <param name="jobIds">The job ids.</param>
		public static void Demand(DeploymentServerIdentity identity, ArrayList computerIds, ArrayList jobIds)
		{
			// Make sure role based security has been enabled on the Engine

			ExpressDatabase dbExpress = new ExpressDatabase();

			if (dbExpress.ErrorMessage.Length > 0)
				throw dbExpress.LastException;

			object result = dbExpress.ExecuteScalar("wc_sel_security_state", null, null);

			if (result != null)
			{
				if (Convert.IsDBNull(result))
					return;

				short numResult = Convert.ToInt16(result);
				
				if (numResult == 0)
					return;
			}


			// Sort all tasks in the jobs by task type
			Hashtable tasks = new Hashtable();
			foreach (int jobId in jobIds)
			{
				Job job = new Job();
				job.Identity = identity;
				DataSet ds = job.Load(jobId);
				
				foreach (DataRow task in ds.Tables["Task"].Rows)
				{
					ScheduleData scheduleData = new ScheduleData();

					scheduleData.JobId = jobId;
					scheduleData.Condition = Convert.ToInt32(task["cond_seq"]);
					scheduleData.Task = Convert.ToInt32(task["task_seq"]);

					Type taskType = job.GetTaskType(jobId, scheduleData.Condition, scheduleData.Task);

					if (tasks[taskType] == null)
						tasks[taskType] = new ArrayList();

					((ArrayList)tasks[taskType]).Add(scheduleData);
				}
			}
				

			// For each type of task, check to make sure the user has permissions to run said task
			// on all of the selected computers
			foreach (int computerId in computerIds)
			{
				foreach (Type taskType in tasks.Keys)
				{
					// For class, is there a correspondiong permissions check
					// Pass in the computer and the current user
					// Otherwise continue

					if (taskType == typeof(ConfigureTask))
					{
						// Schedule Prepare for Imaging
						Demand(identity, PermissionType.ScheduleConfigureTask, computerId);
					}
					else if (taskType == typeof(CopyTask))
					{
						// Schedule Copy
						Demand(identity, PermissionType.ScheduleCopyTask, computerId);
					}
					else if (taskType == typeof(CreateImageTask))
					{
						// Schedule Create Image
						Demand(identity, PermissionType.ScheduleCreateImageTask, computerId);
					}
					else if (taskType == typeof(DeployImageTask))
					{
						// Schedule Deploy Image
						Demand(identity, PermissionType.ScheduleDeployImageTask, computerId);
					}
					else if (taskType == typeof(InstallTask))
					{
						// Schedule Install Application
						Demand(identity, PermissionType.ScheduleInstallTask, computerId);
					}
					else if (taskType == typeof(PctTask))
					{
						// Schedule Institute Progressive Computer Transfer
						Demand(identity, PermissionType.SchedulePctTask, computerId);
					}
					else if (taskType == typeof(PowerControlTask))
					{
						// Need to check every instance of PowerControlTask because we don't know
						// which power control type will be chosen.
						PowerControlTask task = new PowerControlTask();
						task.Identity = identity;

						foreach (ScheduleData data in (ArrayList)tasks[taskType])
						{
							task.Load(data.JobId, data.Condition, data.Task);

							switch (task.Type)
							{
								case PowerControlTask.PowerControlType.LogOff:
									Demand(identity, PermissionType.SchedulePowerControlLogOffTask, computerId);
									break;
								case PowerControlTask.PowerControlType.Reboot:
									Demand(identity, PermissionType.SchedulePowerControlRebootTask, computerId);
									break;
								case PowerControlTask.PowerControlType.Shutdown:
									Demand(identity, PermissionType.SchedulePowerControlShutdownTask, computerId);
									break;
								case PowerControlTask.PowerControlType.WakeUp:
									Demand(identity, PermissionType.SchedulePowerControlWakeUpTask, computerId);
									break;
							}
						}
					}
					else if (taskType == typeof(RegistryTask))
					{
						// Need to check every instance of RegistryTask because we don't know
						// whether it is a backup or restore.
						RegistryTask task = new RegistryTask();
						task.Identity = identity;

						foreach (ScheduleData data in (ArrayList)tasks[taskType])
						{
							task.Load(data.JobId, data.Condition, data.Task);

							switch (task.Type)
							{
								case RegistryTask.RegTaskType.BackUp:
									Demand(identity, PermissionType.ScheduleBackupRegistryTask, computerId);
									break;
								case RegistryTask.RegTaskType.Restore:
									Demand(identity, PermissionType.ScheduleRestoreRegistryTask, computerId);
									break;
							}
						}
					}
					else if (taskType == typeof(ScriptedOsInstallTask))
					{
						// Schedule Scripted OS Install
						Demand(identity, PermissionType.ScheduleScriptedOsInstallTask, computerId);
					}
					else if (taskType == typeof(ScriptTask))
					{
						// Schedule Script Task
						Demand(identity, PermissionType.ScheduleScriptTask, computerId);
					}
					else if (taskType == typeof(GetInventoryTask))
					{
						// Schedule GetInventoryTask
						Demand(identity, PermissionType.ScheduleGetInventoryTask, computerId);
					}
					else if (taskType == typeof(WaitTask))
					{
						// Perform Wait
						Demand(identity, PermissionType.Wait, computerId);
					}
				}
			}

			// To schedule the jobs, you need the ScheduleJob permissions on each job
			foreach (int jobId in jobIds)
			{
				Demand(identity, PermissionType.ScheduleJob, jobId);
			}
		}

		private class ScheduleData
		{
			public int JobId;
			public int Condition;
			public int Task;
		}
		/// <summary>
		/// Determines if the user has permission and throws an exception if not
		/// </summary>
		/// <param name="identity">The identity</param>
		/// <param name="type">The type of permission to check</param>
		/// <param name="objectId">The object ID</param>
		public static void Demand(DeploymentServerIdentity identity, PermissionType type, int objectId)
		{
			bool createdNew = false;
			Mutex dbClearerMutex = new Mutex(true, "DemandSafeMutex", out createdNew);

			try
			{
				if (!createdNew)
					dbClearerMutex.WaitOne();

				// Make sure role based security has been enabled on the Engine
				ExpressDatabase dbExpress = new ExpressDatabase();

				if (dbExpress.ErrorMessage.Length > 0)
					throw dbExpress.LastException;

				object result = dbExpress.ExecuteScalar("wc_sel_security_state", null, null);

				if (result != null)
				{
					if (Convert.IsDBNull(result))
						return;

					short numResult = Convert.ToInt16(result);

					if (numResult == 0)
						return;
				}

				int granted = 0;
				ResourceManager rm = new ResourceManager("Brareza.DSSDK.DataManager", Assembly.GetExecutingAssembly());
				string permission = type.ToString(), computer = objectId.ToString(), requestor = "";


				if (identity != null)
				{
					requestor = identity.Name;

					//the tmp table needs to be dumped for each sproc call
					//trying to check if the tmp table is already available doesn't work
					//because of permissions or the table not being dumped properly
					string tmpTable = String.Format("##Temp{0}", Guid.NewGuid().ToString()).Replace("-", "_");

					string[] names = new string[] {"userId", "permission", "objectId", "selectResults", "tableName"};
					object[] values = new object[] {identity.Id, (int)type, objectId, 1, tmpTable};
					DataSet result1 = new DataSet("Permission");

					dbExpress.GetSafeDataSet("wc_sel_security_permission", names, values, ref result1);

					if (result1.Tables.Count == 1 && result1.Tables[0].Rows.Count == 1)
					{
						DataRow row = result1.Tables[0].Rows[0];

						granted = ExpressDatabase.ConvertInt(row["granted"]);
						permission = rm.GetString(ExpressDatabase.ConvertString(row["permission"]));
						computer = ExpressDatabase.ConvertString(row["object"]);
						requestor = ExpressDatabase.ConvertString(row["user"]);

					}
					else
					{
						throw new RbsSecurityException(dbExpress.ErrorMessage);
					}
				}

				if (identity == null)
				{
					string msg = rm.GetString("ErrorNotAuthenticated");

					throw new RbsSecurityException(msg);
				}

				if (granted == 0)
				{
					string msg = "";

					if (requestor == "")
					{
						string objType = "";
						string obj = "";

						GetObjectDetails(identity, objectId, ref objType, ref obj);
						msg = string.Format(rm.GetString("ErrorNoPermissionExists"), permission, objType, obj);
					}
					else
						msg = string.Format(rm.GetString("ErrorNoPermission"), identity.Name, computer, permission, requestor);
					throw new RbsSecurityException(msg);
				}
			}
			finally
			{
				dbClearerMutex.ReleaseMutex();
			}
		}

		private static void GetObjectDetails(DeploymentServerIdentity identity, int objectId, ref string objType, ref string obj)
		{
			ResourceManager rm = new ResourceManager("Brareza.DSSDK.DataManager", Assembly.GetExecutingAssembly());

			// Determine the type of object
			if (Computer.IsComputerId(objectId))
			{
				objType = rm.GetString("Computer");
				Computer computer = new Computer();
				computer.Identity = identity;
				DataSet result = computer.Load(objectId);
				obj = ExpressDatabase.ConvertString(result.Tables["Computer"].Rows[0]["name"]);
			}
			else if (Group.IsGroupId(objectId))
			{
				objType = rm.GetString("Group");
				Group group = new Group();
				group.Identity = identity;
				group.Load(objectId);
				obj = group.Name;
			}
			else if (Job.IsJobId(objectId))
			{
				objType = rm.GetString("Job");
				Job job = new Job();
				job.Identity = identity;
				DataSet result = job.Load(objectId);
				obj = ExpressDatabase.ConvertString(result.Tables["Job"].Rows[0]["name"]);
			}
			else if (Folder.IsFolderId(objectId))
			{
				objType = rm.GetString("Folder");
				Folder folder = new Folder();
				folder.Identity = identity;
				folder.Load(objectId);
				obj = folder.Name;
			}
			else if (PhysicalDevice.IsPhysicalDeviceId(objectId))
			{
				objType = "";
				obj = rm.GetString("Physical Device");
			}
			else if (Rack.IsRackId(objectId))
			{
				objType = rm.GetString("Rack");
				Rack rack = new Rack();
				rack.Identity = identity;
				rack.Load(objectId);
				obj = rack.Name;
			}
			else if (Enclosure.IsEnclosureId(objectId))
			{
				objType = rm.GetString("Enclosure");
				Enclosure encl = new Enclosure();
				encl.Identity = identity;
				encl.Load(objectId);
				obj = encl.Name;
			}
			else if (Bay.IsBayId(objectId))
			{
				objType = rm.GetString("Bay");
				Bay bay = new Bay();
				bay.Identity = identity;
				bay.Load(objectId);
				obj = bay.Name;
			}
		}

        /// <summary>
        /// Evaluates the effective permissions for a user / object combination
        /// </summary>
        /// <param name="requestorIdent"></param>
        /// <param name="userId">The user.</param>
        /// <param name="objectId">The object.</param>
        /// <returns>The permissions</returns>
		public static DataSet EvaluatePermissions(DeploymentServerIdentity requestorIdent, int userId, int objectId)
		{
			DeploymentServerRight.Demand(requestorIdent, DeploymentServerRight.RightType.Administrative);


			ExpressDatabase dbExpress = new ExpressDatabase();

			if (dbExpress.ErrorMessage.Length > 0)
				throw new RbsSecurityException(dbExpress.ErrorMessage);

			SecurityUser su = new SecurityUser();
			su.Identity = requestorIdent;
			su.UpdateADMembersip(userId);


			string[] names = new string[]{"userId", "objectId"};
			object[] values = new object[]{userId, objectId};
			DataSet result = new DataSet("Permissions");

			dbExpress.GetDataSet("wc_sel_effective_permissions", names, values, ref result);

			result.Tables[0].TableName = "Permissions";
            
			return result;
		}
	}
}
