/*
 * Manages job folders kept as a tree in the database. It can load one folder into this object's
 * fields, list children one level deep or as a flattened depth-first tree, and add, rename, move,
 * copy or remove folders. Each public operation first demands an identity or a per-object
 * permission. Remove and Move also walk the whole subtree, so every subfolder and every job in it
 * is checked before anything changes. Failures that can be reported return false, 0 or a negative
 * code and leave text in errorMessage, while a refused Demand surfaces as an exception. Static id
 * helpers tell ordinary folders, protected system folders and the all-jobs id -10 apart, and depth
 * checks cap nesting at 30.
 */
using System;
using System.Runtime.InteropServices;
using Brareza.DSSDK.Database;

namespace Brareza.DSSDK {
	[GuidAttribute("3370B569-03DD-4299-BDB0-6C6A99DBD285")]
	public sealed class Folder: Brareza.DSSDK.Remoting.RemotedObject
	{
		/// <summary>
		/// Values are cast by number to DeploymentServerPermission.PermissionType in SetPermission,
		/// RemovePermission and EvaluatePermission, so each member here means the PermissionType
		/// with the same number.
		/// </summary>
		public enum FolderPermission
		{
			CreateJob = 3,
			CreateJobFolder = 4,
			Modify = 5,
			Delete = 6,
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
			GetInventoryTask = 63,
			ScheduleThisJob = 66,
			MoveObject = 67,
		}

		/// <summary>
		/// All ranges are inclusive, and the system range 1000001–1000008 lies inside the folder
		/// range 1000001–2000000, so every system folder id also passes IsFolderId.
		/// </summary>
		public enum IdRanges
		{
			AllJobsId = -10,
			MinSystemFolderId = 1000001,
			MaxSystemFolderId = 1000008,
			MinFolderId = 1000001,
			MaxFolderId = 2000000,
		}
	
        
        /// <summary>
        /// Numbers read from the task type columns returned by wc_sel_tasktype; GetPermissionType
        /// maps them to the permission needed to create that kind of task.
        /// </summary>
        public enum TaskType
        {
            Script = 10,
            PowerControl = 11,
            Copy = 12,
            Registry = 13,
            Configure = 14,
            Image = 15,
            Install = 16,
            ScriptedOSInstall = 17,
            CapturePCT = 18,
            GetInventory = 19,
        }

        /// <summary>
        /// Replaced with a new Job on every CheckPermissionsRecursively call; it is used there to
        /// list the jobs in each folder.
        /// </summary>
        private Job objJob;

		// Properties
		private int folderId;
		public int FolderId
		{
			get { return this.folderId; }
			set { this.folderId = value; }
		}

		private int parentId;
		public int ParentId
		{
			get { return this.parentId; }
			set { this.parentId = value; }
		}

        /// <summary>
        /// Written by GetChildren and GetChildRecursively; after a recursive listing it holds the
        /// level of the last recursive call made, not the deepest level seen.
        /// </summary>
        private int level;
        public int Level
        {
            get { return this.level; }
        }

		private string name = "";
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}
	

		public Folder()
		{
		}

		#region "Get Child"
		public System.Data.DataSet GetBranch(int id)
		{
			//Gets all the sibling folders and then their parents all way up to the root folder.
			Brareza.DSSDK.Security.DeploymentServerIdentity.Demand(Identity);
			string[] parameterName = {"id"};
			object[] parameterValue = {id};
			System.Data.DataSet ds = new System.Data.DataSet("Branch");
			Database.GetDataSet("wc_sel_job_branch", parameterName, parameterValue, ref ds, "Node");
			
			//OK time to remove the Node w/ the keyId = -10
			if (ds.Tables.Count == 1)
			{
				// Only the first row with id -10 is taken, and it is removed after the loop
				// because removing a row from Rows while enumerating it would break the
				// enumeration.
				System.Data.DataRow rowToRemove = null;
				foreach (System.Data.DataRow row in ds.Tables[0].Rows)
				{
					if (System.Convert.ToInt32(row["id"]) == (int) IdRanges.AllJobsId)
					{
						rowToRemove = row;
						break;
					}
				}

				//Remove the root node
				if (rowToRemove != null)
				{
					ds.Tables[0].Rows.Remove(rowToRemove);
				}
			}
			return ds;
		}


		/// <summary>
		/// Returns only the direct children of parentId in table "JobFolder", with no level column,
		/// and resets Level to 0.
		/// </summary>
		public System.Data.DataSet GetChildren(int parentId)
		{			
			Brareza.DSSDK.Security.DeploymentServerIdentity.Demand(Identity);
			//Set the level to default value as 0.
			level = 0;
			string[] parameterName = {"parent_id"};
			object[] parameterValue = {parentId};
			System.Data.DataSet ds = new System.Data.DataSet("JobFolders");
			Database.GetDataSet("wc_sel_child_folders", parameterName, parameterValue, ref ds, "JobFolder");
			return ds;
		}

        //Recursive function to retrieve sub folders like in Child scope
        public System.Data.DataSet GetChildren(int parentId, bool recursive)
        {
            // Returns all descendants of parentId (not parentId itself) as one flat table with a
            // level column; when recursive is false it falls back to the one-level listing.
            if (recursive == true)
            {
                //Initialize the level value
                Brareza.DSSDK.Security.DeploymentServerIdentity.Demand(Identity);
                level = 0;
                string[] parameterName = {"parent_id"};
                // Querying parent 0 only serves to obtain the JobFolder table with its columns;
                // its rows are cleared right after, so the table starts empty but keeps the schema
                // that GetChildRecursively fills.
                object[] parameterValue = {0};
                System.Data.DataSet ds = new System.Data.DataSet("JobFolder");
                Database.GetDataSet("wc_sel_child_folders", parameterName, parameterValue, ref ds, "JobFolder");
                ds.Tables[0].Rows.Clear();
                // Added by name only, so the column is string-typed and the integer levels are
                // stored as text.
                ds.Tables[0].Columns.Add("level");
                // Direct children get level 1. A failure anywhere in the walk is reported as
                // InvalidOperationException carrying the message that GetChildRecursively saved in
                // errorMessage.
                if (!GetChildRecursively(parentId, ref ds, 1))
                {
                    throw new InvalidOperationException(errorMessage);
                }
                return ds;
            }
            return GetChildren(parentId);
        }

        /// <summary>
        /// Appends the children of parentId to dsFolders in pre-order, each child followed at once
        /// by its own subtree. For example, P with children A (which has child A1) and B gives rows
        /// A level 1, A1 level 2, B level 1.
        /// </summary>
        internal bool GetChildRecursively(int parentId, ref System.Data.DataSet dsFolders, int level)
        {
            try
            {
                Brareza.DSSDK.Security.DeploymentServerIdentity.Demand(Identity);
                //Set the level as diff b/w the root folder and folder.
			    this.level = level;
                System.Data.DataSet ds = new System.Data.DataSet();
                string[] parameterName = {"parent_id"};
                object[] parameterValue = {parentId};
                Database.GetDataSet("wc_sel_child_folders", parameterName, parameterValue, ref ds, "JobFolder");
                foreach (System.Data.DataRow current in ds.Tables["JobFolder"].Rows)
                {
                    System.Data.DataRow row = dsFolders.Tables[0].NewRow();
                    row["folder_id"] = current["folder_id"];
                    row["parent_id"] = current["parent_id"];
                    row["name"] = current["name"];
                    row["level"] = level;
                    dsFolders.Tables[0].Rows.Add(row);
                    // The walk stops at the first failing branch and returns false up the chain;
                    // rows already added stay in dsFolders.
                    if (!GetChildRecursively(ExpressDatabase.ConvertInt(current["folder_id"]), ref dsFolders, level + 1))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from the demand or the query becomes a false return with its
                // message kept for the caller.
                errorMessage = ex.Message;
                return false;
            }
        }
		#endregion
		

		/// <summary>
		/// Fills folderId, parentId and name from the database and returns true on success. For the
		/// all-jobs id -10 no query runs: only parentId and name are set and the folderId field
		/// keeps its previous value.
		/// </summary>
		public bool Load(int folderId)
		{
			Brareza.DSSDK.Security.DeploymentServerIdentity.Demand(Identity);
			bool success = false;
			if ((int)IdRanges.AllJobsId == folderId)
			{
				parentId = 0;
				name = resources.GetString("AllJobs");
				success = true;
			}
			else if (IsFolderId(folderId))
			{
				string[] parameterName = {"folder_id"};
				object[] parameterValue = {folderId};
				System.Data.DataSet ds = new System.Data.DataSet();
				// Success needs exactly one table holding exactly one row. If the query works but
				// finds no row, the method returns false and leaves errorMessage as it was.
				if (Database.GetDataSet("wc_sel_folder", parameterName, parameterValue, ref ds, "JobFolder") && ds.Tables.Count == 1)
				{
					if (ds.Tables[0].Rows.Count == 1)
					{
						System.Data.DataRow row = ds.Tables[0].Rows[0];
						this.folderId = ExpressDatabase.ConvertInt(row["folder_id"]);
						this.parentId = ExpressDatabase.ConvertInt(row["parent_id"]);
						this.name = ExpressDatabase.ConvertString(row["name"]);
						success = true;
					}
				}
				else
				{
					errorMessage = Database.ErrorMessage;
				}
			}
			else
			{
				// Ids outside 1000001–2000000 that are not -10 are refused without a query.
				errorMessage = resources.GetString("ErrorInvalidId");
			}
			return success;
		}
		
		/// <summary>
		/// Creates a folder under parentId and returns its new id, or 0 on refusal or failure; on
		/// success this object is reloaded to describe the new folder.
		/// </summary>
		public int Add(string name, int parentId)
		{
			//permission check on object
			Brareza.DSSDK.Security.DeploymentServerPermission.Demand(Identity, Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.CreateJobFolder,parentId);
			int folderId = 0;
			
			//Check if the child folders can be created if total Tree Height is less than 30.
			int treeHeight = GetFolderHierarchy(parentId);
			// GetFolderHierarchy is a stored-procedure result, and a value of 30 or more for the
			// parent refuses the insert. For example, 29 is allowed and 30 is refused.
			if (treeHeight >= 30)
			{
                //Error:You are not allowed to create more than 30 nested folders.
				errorMessage = resources.GetString("You are not allowed to create more than 30 nested folders.");
				return folderId;
			}
			string[] parameterName = {"name", "parentId"};
			object[] parameterValue = {name, parentId};
			// The stored procedure's scalar is the new folder id; null or DBNull counts as
			// failure.
			object obj = Database.ExecuteScalar("wc_ins_folder", parameterName, parameterValue);
			if (null != obj && !Convert.IsDBNull(obj))
			{
				folderId = ExpressDatabase.ConvertInt(obj);
				// The return value of Load is not checked, so folderId is returned even if the
				// reload fails.
				Load(folderId);
			}
			else
			{
				errorMessage = Database.ErrorMessage;
			}
			return folderId;
		}

		/// <summary>
		/// Same flow as the named overload, but only parentId is passed to wc_ins_folder.
		/// </summary>
		public int Add(int parentId)
		{
			//permission check on object
			Brareza.DSSDK.Security.DeploymentServerPermission.Demand(Identity, Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.CreateJobFolder, parentId);
			int folderId = 0;
			
			// evaluate folder hierarchy before insert
			int treeHeight = GetFolderHierarchy(parentId);
			if (treeHeight >= 30)
			{
                //Error:You are not allowed to create more than 30 nested folders.
				errorMessage = resources.GetString("You are not allowed to create more than 30 nested folders.");
				return folderId;
			}
			string[] parameterName = {"parentId"};
			object[] parameterValue = {parentId};
			object obj = Database.ExecuteScalar("wc_ins_folder", parameterName, parameterValue);
			if (null != obj && !Convert.IsDBNull(obj))
			{
				folderId = ExpressDatabase.ConvertInt(obj);
				Load(folderId);
			}
			else
			{
				errorMessage = Database.ErrorMessage;
			}
			return folderId;
		}

		public bool Remove(int folderId)
		{
			//permission check on object
			Brareza.DSSDK.Security.DeploymentServerPermission.Demand(Identity, Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.Delete, folderId);
			CheckPermissionsRecursively(folderId, Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.Delete);

			bool success = false;
			// System folders 1000001–1000008 and ids outside the folder range are refused with
			// different messages.
			if (IsFolderId(folderId) && !IsSystemFolderId(folderId))
			{
				string[] parameterName = {"folder_id"};
				object[] parameterValue = {folderId};
				// Success means del_event_folder reported at least one affected row.
				success = Database.ExecuteNonQuery("del_event_folder", parameterName, parameterValue) > 0;
				if (!success)
				{
					errorMessage = Database.ErrorMessage;
				}
			}
			else if (IsSystemFolderId(folderId))
			{
				errorMessage = resources.GetString("ErrorSystemFolder");
			}
			else
			{
				errorMessage = resources.GetString("ErrorInvalidId");
			}
			return success;
		}

        /// <summary>
        /// Keeps going after a folder fails and returns false if any removal failed. A non-int
        /// element throws InvalidCastException at the loop's cast, which ends the loop; folders
        /// already removed stay removed. Other exceptions, such as a refused permission, are not
        /// caught here.
        /// </summary>
        public bool Remove(System.Collections.ArrayList folderIds)
        {
            bool success = true;
		    try
		    {
                foreach (int id in folderIds)
                {
                    //If one of the folders failed, then return false
                    if (!Remove(id))
                        success = false;
                }
		    }
		    catch(System.InvalidCastException ice)
		    {
			    errorMessage = ice.Message;
                success = false;
		    }
            return success;
        }


		public bool Move(int folderId, int parentId)
		{
            //Get the Source folders permissions
            Folder folder = new Folder();
            folder.Identity = Identity;
            folder.Load(folderId);
			// MoveObject on the source and CreateJobFolder on the target are demanded before any
			// of the checks below.
			Brareza.DSSDK.Security.DeploymentServerPermission.Demand(Identity, Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.MoveObject, folderId);
			Brareza.DSSDK.Security.DeploymentServerPermission.Demand(Identity, Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.CreateJobFolder, parentId);
            bool success = false;

            //check if the source and destination are different
            if (folderId == parentId)
            {
                // Moving a folder into itself is refused before the depth and descendant checks.
                errorMessage = resources.GetString("ErrorMoveToSelfFolder");
                return false;
            }
            // The subtree depth of the source plus the hierarchy value of the target must not
            // exceed 30. For example, 5 + 25 = 30 is allowed and 5 + 26 = 31 is refused.
            int sourceTreeHt = GetChildFolderDepth(folderId);
            int destTreeHt = GetFolderHierarchy(parentId);
         
            //Check to ensure that Tree Height is not greater than 30.
            if (sourceTreeHt + destTreeHt > 30)
            {
                //Error:You are not allowed to create more than 30 nested folders.
                errorMessage = resources.GetString("You are not allowed to create more than 30 nested folders.");
                return success;
            }

            //Get the child folders (Recursively), these are the children of source folder.
            System.Data.DataSet dsFolders = GetChildren(folderId, true);
            
            //Check to ensure that Target Folder is not the Child of Source folder
            System.Data.DataRow[] dr = dsFolders.Tables[0].Select("folder_id=" + parentId);
            // A target found among the source's descendants would make the folder its own
            // ancestor, so the move is refused.
            if (dr.Length > 0)
            {
                errorMessage = resources.GetString("ErrorMoveToChildFolder");
                return false;
            }
            
            //CheckPermissions before Moving the Folders
            CheckPermissionsRecursively(folderId, Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.MoveObject);

			if (IsFolderId(folderId) && !IsSystemFolderId(folderId))
			{
				string[] parameterName = {"folderId", "parentId"};
				object[] parameterValue = {folderId, parentId};                
				success = Database.ExecuteNonQuery("wc_upd_move_folder", parameterName, parameterValue) > 0;
				if (!success)
				{
					errorMessage = Database.ErrorMessage;
				}
			}
			else if (IsSystemFolderId(folderId))
			{
				errorMessage = resources.GetString("ErrorSystemFolder");
			}
			else
			{
				errorMessage = resources.GetString("ErrorInvalidId");
			}
			return success;
		}
        
        //Check the Permissions on All the Jobs and Sub folders 
        private void CheckPermissionsRecursively(int folderId, Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType permission)
        {
            // Demands permission on every descendant folder of folderId, on folderId itself and on
            // every job in each of them, throwing at the first refusal.
            objJob = new Job();
            objJob.Identity = Identity;
            int subfolderId;
            System.Data.DataSet dsFolders = this.GetChildren(folderId, true);
            // The source folder is appended as an extra row with only folder_id set, so its own
            // jobs are checked along with the descendants'.
            System.Data.DataRow row = dsFolders.Tables[0].NewRow();
            row["folder_id"] = folderId;
            dsFolders.Tables[0].Rows.Add(row);
            // Column 0 is read as the folder id, which relies on folder_id being the first column
            // of the JobFolder table.
            foreach (System.Data.DataRow drSubFolder in dsFolders.Tables[0].Rows)
            {
                //Process the subfolders. They are already sorted
                subfolderId = ExpressDatabase.ConvertInt(drSubFolder[0]);
                //Insure that folder_id = 0 is excluded.
                if (subfolderId != 0)
                {
                    //Need to permission check the folders
					Brareza.DSSDK.Security.DeploymentServerPermission.Demand(Identity, permission, subfolderId);
                }

                //Get the list of jobs in the folder and do permission checks on those.
                System.Data.DataSet dsJobs = objJob.List(subfolderId);
                // Column 0 of each job row is taken as the job id for the demand.
                foreach (System.Data.DataRow drJob in dsJobs.Tables[0].Rows)
                {
                    ExpressDatabase.ConvertInt(drJob[0]);
					Brareza.DSSDK.Security.DeploymentServerPermission.Demand(Identity, permission, ExpressDatabase.ConvertInt(drJob[0]));
                }
            }	
        }

		/// <summary>
		/// Needs Modify on the folder and refuses system folders and ids outside the folder range;
		/// success means at least one row was updated.
		/// </summary>
		public bool Rename(int folderId, string name)
		{
			//permission check on object
			Brareza.DSSDK.Security.DeploymentServerPermission.Demand(Identity, Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.Modify, folderId);
			bool success = false;
			if (IsFolderId(folderId) && !IsSystemFolderId(folderId))
			{
				string[] parameterName = {"folderId", "name"};
				object[] parameterValue = {folderId, name};
				success = Database.ExecuteNonQuery("wc_upd_rename_folder", parameterName, parameterValue) > 0;
				if (!success)
				{
					errorMessage = Database.ErrorMessage;
				}
			}
			else if (IsSystemFolderId(folderId))
			{
				errorMessage = resources.GetString("ErrorSystemFolder");
			}
			else
			{
				errorMessage = resources.GetString("ErrorInvalidId");
			}
			return success;
		}

		//Gets the Depth of the Chosen Folder.
		public int GetFolderHierarchy(int folderId)
		{
			//Returns the Depth to which the subfolders ( including children ) are nested
			return ExpressDatabase.ConvertInt(Database.ExecuteScalar("wc_sel_folderlevel", new string[]{"folder_id"}, new object[]{folderId}));
		}

		//Gets the Child Folder Hierarchy of the Chosen Folder.
		public int GetChildFolderDepth(int folderId)
		{
			//Gets the depth to which the child folder is nested.
			return ExpressDatabase.ConvertInt(Database.ExecuteScalar("wc_sel_child_folder_depth", new string[]{"folder_id"}, new object[]{folderId}));
		}

        /// <summary>
        /// Copies the specified folder (and all subfolders) to the specified destination folder. 
        /// </summary>
        /// <param name="folderId">The folder to be copied.</param>
        /// <param name="destFolderId">The destination folder.</param>
        /// <param name="prefix">The prefix to be prepended to the new event name.</param>
        /// <returns></returns>
        public int CopyToFolder(int folderId, int destFolderId, string prefix)
        {
            // Returns the new folder id, -1 when the destination is inside the source subtree, -2
            // when the copy would nest deeper than 30, or 0 on the depth check's path... only via
            // ExecuteScalar's result otherwise.
            int insertedFolderId = 0;
			Brareza.DSSDK.Security.DeploymentServerPermission.Demand(Identity, Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.CreateJobFolder, destFolderId);
            // Verify permission to create all types of tasks
            System.Collections.ArrayList availablePermissionList = this.GetPermissionType(folderId);
            foreach ( Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType permType in availablePermissionList )
            {
		        Brareza.DSSDK.Security.DeploymentServerPermission.Demand(Identity, permType, destFolderId);
            }

            // Negative destinations become 0 only after the permission demands, so those demands
            // ran against the original negative id.
            if (destFolderId < 0)
            {
                destFolderId = 0;
            }
            //Get the child folders - required to safeguard multiple copy
            System.Data.DataSet dsFolders = this.GetChildren(folderId, true);
            // A destination among the source's descendants would copy a folder into its own
            // subtree, so -1 is returned with no errorMessage set.
            System.Data.DataRow[] dr = dsFolders.Tables[0].Select("folder_id=" + destFolderId);
            if (dr.Length > 0)
            {
                return -1;
            }

            //Check to ensure that Tree Height is not greater than 30.
            // Tree Ht is the Sum of ( Child Folder Height + Hierarchy of Folder where this would be moved)
			int folderDepth = GetChildFolderDepth(folderId);
			int destHierarchy = GetFolderHierarchy(destFolderId);

			// Same rule as Move: source subtree depth plus destination hierarchy may be at most
			// 30. For example, 10 + 21 = 31 returns -2.
			if (folderDepth + destHierarchy > 30)
			{
				//Error:You are not allowed to create more than 30 nested folders.
				errorMessage = resources.GetString("You are not allowed to create more than 30 nested folders.");
				return -2;
			}

            string[] parameterName = {"folder_id", "src_folder_id", "event_prefix"};
            object[] parameterValue = {destFolderId, folderId, prefix};
            insertedFolderId = (int) Database.ExecuteScalar("mth_copy_event_folder", parameterName, parameterValue);
            return insertedFolderId;
        }
		/// <summary>
		/// True for 1000001–2000000 inclusive and for -10. For example, 1000005 and 2000000 pass,
		/// while 2000001 and 0 do not.
		/// </summary>
		public static bool IsFolderId(int id)
		{
			return (((int)IdRanges.MinFolderId <= id) && (id <= (int)IdRanges.MaxFolderId)) || id == (int)IdRanges.AllJobsId;
		}

		/// <summary>
		/// True only for 1000001–1000008, the folders that Remove, Move and Rename refuse to
		/// change.
		/// </summary>
		public static bool IsSystemFolderId(int id)
		{
			return (((int)IdRanges.MinSystemFolderId <= id) && (id <= (int)IdRanges.MaxSystemFolderId));
		}

		public bool SetPermission(Folder.FolderPermission permission, int accountId, int folderId, bool allow)
		{
			return Brareza.DSSDK.Security.DeploymentServerPermission.Set(Identity, folderId, accountId, (Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType) permission, allow);
		}

		public bool RemovePermission (Folder.FolderPermission permission, int accountId, int folderId)
		{
			return Brareza.DSSDK.Security.DeploymentServerPermission.Remove(Identity, folderId, accountId, (Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType) permission);
		}

		/// <summary>
		/// The computerId argument is passed to RemoveAll in the object-id position.
		/// </summary>
		public bool RemoveAllPermission (int accountId, int computerId)
		{
			return Brareza.DSSDK.Security.DeploymentServerPermission.RemoveAll(Identity, computerId, accountId);
		}

		/// <summary>
		/// Turns a SecurityException from Demand into false with its message stored; other
		/// exception types still propagate.
		/// </summary>
		public bool EvaluatePermission(Folder.FolderPermission permission, int folderId)
		{
			bool success = false;
			try
			{
				Brareza.DSSDK.Security.DeploymentServerPermission.Demand(Identity, (Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType) permission, folderId);
				success = true;
			}
			catch (System.Security.SecurityException e)
			{
				errorMessage = e.Message;
			}
			return success;
		}

		public System.Data.DataSet EvaluatePermissions(int userId, int folderId)
		{
			return Brareza.DSSDK.Security.DeploymentServerPermission.EvaluatePermissions(Identity, userId, folderId);
		}

		#region CopyPermission Functions
        
        /// <summary>
        /// Builds the list of permissions needed to recreate the contents of sourceFolderID, each
        /// task permission added once. wc_sel_tasktype must return at least three tables, read by
        /// index 0, 1 and 2.
        /// </summary>
        public System.Collections.ArrayList GetPermissionType(int sourceFolderID)
        {
            System.Data.DataSet dsDetails = new System.Data.DataSet();
            string[] parameterName = {"folder_id"};
            object[] parameterValue = {sourceFolderID};
            // The result holds three tables: job/folder counts, task types,
            // and the tasks whose permission depends on their settings.
            Database.GetDataSet("wc_sel_tasktype", parameterName, parameterValue, ref dsDetails);
            
            System.Collections.ArrayList taskArray = new System.Collections.ArrayList();
            Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType perName = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.None;
            // Job/Folder Creation Permission
            if (dsDetails.Tables[0].Rows.Count > 0)
            {
                // Each row adds CreateJob when column 0 is above 0 and CreateJobFolder when column
                // 1 is above 0, with no duplicate check, so several rows can add the same value
                // twice.
                foreach (System.Data.DataRow drRow in dsDetails.Tables[0].Rows)
                {
                    //Jobs
                    if (ExpressDatabase.ConvertInt(drRow[0]) > 0)
                        taskArray.Add(Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.CreateJob);
                    //Folders
                    if (ExpressDatabase.ConvertInt(drRow[1]) > 0)
                        taskArray.Add(Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.CreateJobFolder);
                }
            }
            // Task Permissions
            if (dsDetails.Tables[1].Rows.Count > 0)
            {
                foreach (System.Data.DataRow drRow in dsDetails.Tables[1].Rows)
                {
                    // Only script, copy, configure, install, scripted OS install, PCT capture and
                    // inventory types have a case here; power control, registry and image tasks
                    // are resolved per task from table 2.
                    TaskType tType = (Folder.TaskType)ExpressDatabase.ConvertInt(drRow[0]);
                    switch (tType)
                    {
                        case Folder.TaskType.Script:
                            perName = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.ScriptTask;
                            break;
                        case Folder.TaskType.Copy:
                            perName = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.CopyTask;
                            break;
                        case Folder.TaskType.Configure:
                            perName = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.ConfigureTask;
                            break;
                        case Folder.TaskType.Install:
                            perName = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.InstallTask;
                            break;
                        case Folder.TaskType.ScriptedOSInstall:
                            perName = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.ScriptedOsInstallTask;
                            break;
                        case Folder.TaskType.CapturePCT:
                            perName = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.PctTask;
                            break;
                        case Folder.TaskType.GetInventory:
                            perName = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.GetInventoryTask;
                            break;								
                    }
                    // perName is shared across rows, so a type with no case leaves the value from
                    // the previous row, or None for the first one, and that value is what gets
                    // added if absent.
                    if (!taskArray.Contains(perName))
                        taskArray.Add(perName);
                }
            }
            // Power Control Task Permission + Image Task
            if (dsDetails.Tables[2].Rows.Count > 0)
            {
                // One PowerControlTask instance answers GetPermissionType for both power control
                // and registry rows, using the row's event_id, cond_seq and task_seq.
                Brareza.DSSDK.Task.PowerControlTask objCopy = new Brareza.DSSDK.Task.PowerControlTask();
                objCopy.Identity = Identity;
                foreach (System.Data.DataRow drRow in dsDetails.Tables[2].Rows)
                {
                    int eId = ExpressDatabase.ConvertInt(drRow["event_id"]);
                    int cond = ExpressDatabase.ConvertInt(drRow["cond_seq"]);
                    int task = ExpressDatabase.ConvertInt(drRow["task_seq"]);
                    TaskType tType = (Folder.TaskType)ExpressDatabase.ConvertInt(drRow["task_type"]);
                    switch (tType)
                    {
                        case Folder.TaskType.PowerControl:
                            perName = objCopy.GetPermissionType(eId, cond, task);
                            break;
                        case Folder.TaskType.Registry:
                            perName = objCopy.GetPermissionType(eId, cond, task);
                            break;
                        case Folder.TaskType.Image:
                            // Image rows are resolved by comparing the concrete task type from
                            // Job.GetTaskType with CreateImageTask and DeployImageTask; any other
                            // type leaves perName unchanged.
                            Job objJob = new Job();
                            objJob.Identity = Identity;
                            System.Type retType = objJob.GetTaskType(eId, cond, task);
                            if ( typeof(Brareza.DSSDK.Task.CreateImageTask) == retType)
                            {
                                perName = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.CreateImageTask;
                            }
                            else if ( typeof(Brareza.DSSDK.Task.DeployImageTask) == retType)
                            {
                                perName = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.DeployImageTask;
                            }
                            break;
                    }
                    if (!taskArray.Contains(perName))
                        taskArray.Add(perName);
                }
            }
            return taskArray;
        }

        /// <summary>
        /// Demands each listed permission on destFolderId in list order; the first refusal throws
        /// and the rest are not checked.
        /// </summary>
        public void CheckAllPermission(int destFolderId, System.Collections.ArrayList permissionList)
        {
            foreach (Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType permType in permissionList)
            {
                Brareza.DSSDK.Security.DeploymentServerPermission.Demand(Identity, permType, destFolderId);
            }
        }

		#endregion
    }
}
