/*
 * Wraps job-definition storage for a deployment server behind named stored procedures. Each public
 * method first runs a permission or identity demand for the caller's Identity, which can throw. It
 * then builds two parallel arrays, one of parameter names and one of values, and hands them to
 * Database. Failures come back as false, 0 or null, with the reason stored in errorMessage, taken
 * from Database.ErrorMessage or a resource string. Load assembles a job and all its task tables
 * into one nested DataSet. GetTask and GetTaskType turn the stored task-type code into a task
 * class, and GetPermissionType turns the job's task types into the rights that CopyToFolder
 * demands on the destination folder.
 */
using System;
using System.Data;
using System.Collections;
using System.Runtime.InteropServices;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Messaging;
using Brareza.DSSDK.Task;

namespace Brareza.DSSDK
{
	/// <summary>
	/// Fixed interop GUID for the class; changing it changes the identity that COM clients see.
	/// </summary>
	[Guid("9C72E557-263B-449c-BBCF-229D08A836DC")] 
    public sealed class Job : RemotedObject
	{
        /// <summary>
        /// Numeric id bounds and special ids for jobs; IsJobId tests an id against MinJobId and
        /// MaxJobId, both inclusive.
        /// </summary>
        public enum IdRanges : int
        {
            /// <summary>
            /// Id of the "All Jobs" folder row, which GetBranch removes from the branch it returns.
            /// </summary>
            AllJob = -10,
            /// <summary>
            /// Equal to MinJobId; SetInitialDeployment demands Modify on this single id instead of
            /// on the job being changed.
            /// </summary>
            InitialDeploymentId = 2000001,
            MinJobId = 2000001,
            MaxJobId = 3000000
        }
        /// <summary>
        /// Each value is cast straight to DeploymentServerPermission.PermissionType in
        /// SetPermission, RemovePermission and EvaluatePermission, so each number here must equal
        /// the matching member of that enum.
        /// </summary>
        public enum JobPermission : int
        {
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
            ScheduleJob = 66,
            MoveObject = 67
        }
        /// <summary>
        /// Task-type codes as returned by the task-type queries; GetTask, GetTaskType and
        /// GetPermissionType switch on them after converting the stored number, and any code with
        /// no case is treated as undeterminable or ignored.
        /// </summary>
        public enum TaskType : int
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
            UpdateAgent = 21,
            Wait = 22
        }

        /// <summary>
        /// Per-instance messenger; only Remove(int) uses it, to tell the engine which computers
        /// lose a schedule.
        /// </summary>
        private EngineMessenger Engine = new EngineMessenger();

        /// <summary>
        /// GetPermissionType builds Job instances through this constructor and assigns Identity
        /// before calling anything that demands permissions.
        /// </summary>
        public Job() { }

        /// <summary>
        /// Sets the initial deployment flag on a job to the specified value.
        /// </summary>
        /// <param name="jobId">Id of the job</param>
        /// <param name="initialDeployment">Flag value</param>
        /// <returns>Returns true if successful, otherwise false.</returns>
        public bool SetInitialDeployment(int jobId, bool initialDeployment)
        {
            // Because the permission object is InitialDeploymentId, a caller with Modify on one
            // job but not on that id is refused here.
            DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Modify, (int)IdRanges.InitialDeploymentId);

            string[] parameters = new string[] { "job", "initDeploy" };
            // The flag is stored as the integer 1 or 0, not as a bool.
            object[] values = new object[] { jobId, initialDeployment ? 1 : 0 };
            // Success means at least one row changed; an unknown job id updates nothing and is
            // reported as failure.
            bool success = (Database.ExecuteNonQuery("wc_upd_job_init_dep", parameters, values) > 0);

            if (!success)
            {
                // The database layer's message is copied so callers can read it from this object
                // after a false return.
                errorMessage = Database.ErrorMessage;
            }
            return success;
        }

        /// <summary>
        /// Reorder tasks for a previously existing job.
        /// </summary>
        /// <param name="jobId">The job id for the task.</param>
        /// <param name="conditionId">The id for the task condition.</param>
        /// <param name="orderedTaskIds">An arraylist of ints which represents the desired ordering of tasks.</param>
        public bool ReorderTasks(int jobId, int conditionId, ArrayList orderedTaskIds)
        {
            // Modify is demanded on the job itself; a refusal throws out of the method rather than
            // returning false.
            DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Modify, jobId);
            string[] parameters = new string[] { "jobId", "conditionId" };
            object[] values = new object[] { jobId, conditionId };
            bool success;
            DataSet taskSeqs = new DataSet();
            // The query returns the job's current task sequence numbers for the condition, in
            // their present order, in the first table.
            success = Database.GetDataSet("wc_sel_ordered_tasks",
                                            parameters,
                                            values,
                                            ref taskSeqs);

            if (!success)
            {
                errorMessage = Database.ErrorMessage;
                return false;
            }
            // currentTaskIds is the working order and is mutated by swaps below; sequenceTable
            // keeps the original position-to-sequence map and is never changed, so it names the
            // fixed slots.
            ArrayList currentTaskIds = new ArrayList();
            Hashtable sequenceTable = new Hashtable();
            int currentTaskSeq = 0;
            foreach (DataRow row in taskSeqs.Tables[0].Rows)
            {
                // The values compared are task_seq numbers, so orderedTaskIds must hold those same
                // sequence numbers in the wanted order.
                int currentTaskId = Convert.ToInt32(row["task_seq"]);
                currentTaskIds.Add(currentTaskId);
                sequenceTable[currentTaskSeq++] = currentTaskId;
            }
            // Only the count is compared here; the requested list is expected to hold exactly the
            // current sequence numbers, just rearranged.
            if (orderedTaskIds.Count != currentTaskIds.Count)
            {
                errorMessage = resources.GetString("ErrorInvalidTaskCount");
                return false;
            }
            try
            {
                // Selection by swapping: at each position, if the wrong task sits there, it is
                // swapped with the wanted one, both in the database and in the working list.
                // Example: current [1,2,3], wanted [3,1,2]. At i=0, slots 1 and 3 are swapped,
                // giving [3,2,1]. At i=1, slots 2 and 3 are swapped, giving [3,1,2]. At i=2
                // nothing changes.
                for (int i = 0; i < orderedTaskIds.Count; i++)
                {
                    int orderedTask = Convert.ToInt32(currentTaskIds[i]);
                    int orderingTask = Convert.ToInt32(orderedTaskIds[i]);
                    if (orderedTask != orderingTask)
                    {
                        string[] taskParameters = new string[] { "jobId", "conditionId", "taskId1", "taskId2" };
                        // Both values come from sequenceTable by current position, so the
                        // procedure receives slot numbers (positions in the original order), not
                        // the ids that happen to be in them.
                        object[] taskValues = new object[] { jobId, conditionId, sequenceTable[currentTaskIds.IndexOf(orderedTask)], sequenceTable[currentTaskIds.IndexOf(orderingTask)] };
                        // On the first swap that affects no rows the method returns; swaps already
                        // sent are not undone here.
                        if (Database.ExecuteNonQuery("wc_upd_task_order", taskParameters, taskValues) == 0)
                        {
                            success = false;
                            errorMessage = Database.ErrorMessage;
                            return false;
                        }
                        // Mirrors the database swap in memory so that later IndexOf lookups see
                        // the new positions.
                        int orderedTaskIndex = currentTaskIds.IndexOf(orderingTask);
                        currentTaskIds[i] = orderingTask;
                        currentTaskIds[orderedTaskIndex] = orderedTask;
                    }
                }
            }
            catch (InvalidCastException e)
            {
                // Raised by Convert.ToInt32 when an element of the requested list cannot be
                // converted.
                errorMessage = e.Message;
                return false;
            }
            return success;
        }

        /// <summary>
        /// Reorder conditions for a previously existing job.
        /// </summary>
        public bool ReorderConditions(int jobId, ArrayList orderedConditions)
        {
            // Same algorithm as ReorderTasks, applied to a job's conditions: cond_seq numbers are
            // rearranged by pairwise slot swaps, without a condition id.
            DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Modify, jobId);
            string[] parameters = new string[] { "jobId" };
            object[] values = new object[] { jobId };
            bool success;
            DataSet conditionSeqs = new DataSet();
            success = Database.GetDataSet("wc_sel_ordered_conditions",
                                            parameters,
                                            values,
                                            ref conditionSeqs);

            if (!success)
            {
                errorMessage = Database.ErrorMessage;
                return false;
            }
            ArrayList currentConditionIds = new ArrayList();
            Hashtable sequenceTable = new Hashtable();
            int currentConditionSeq = 0;
            foreach (DataRow row in conditionSeqs.Tables[0].Rows)
            {
                // orderedConditions must therefore hold cond_seq values, matched in count with the
                // current ones.
                int currentConditionId = Convert.ToInt32(row["cond_seq"]);
                currentConditionIds.Add(currentConditionId);
                sequenceTable[currentConditionSeq++] = currentConditionId;
            }
            if (orderedConditions.Count != currentConditionIds.Count)
            {
                errorMessage = resources.GetString("ErrorInvalidConditionCount");
                return false;
            }
            try
            {
                for (int i = 0; i < orderedConditions.Count; i++)
                {
                    int orderedCondition = Convert.ToInt32(currentConditionIds[i]);
                    int orderingCondition = Convert.ToInt32(orderedConditions[i]);
                    if (orderedCondition != orderingCondition)
                    {
                        string[] taskParameters = new string[] { "jobId", "conditionId1", "conditionId2" };
                        // Slot numbers come from the unchanged position map, as in ReorderTasks,
                        // and are passed to the swap procedure as the two condition ids.
                        object[] taskValues = new object[] { jobId, sequenceTable[currentConditionIds.IndexOf(orderedCondition)], sequenceTable[currentConditionIds.IndexOf(orderingCondition)] };
                        if (Database.ExecuteNonQuery("wc_upd_condition_order", taskParameters, taskValues) == 0)
                        {
                            success = false;
                            errorMessage = Database.ErrorMessage;
                            return false;
                        }
                        // Keeps the in-memory order in step with the swap just made in the
                        // database.
                        int orderedConditionIndex = currentConditionIds.IndexOf(orderingCondition);
                        currentConditionIds[i] = orderingCondition;
                        currentConditionIds[orderedConditionIndex] = orderedCondition;
                    }
                }
            }
            catch (InvalidCastException e)
            {
                errorMessage = e.Message;
                return false;
            }
            return success;
        }

        /// <summary>
        /// Adds a job definition record to the database and sets its ACL up with the calling user as owner.
        /// </summary>
        /// <param name="name">Name of the job definition.</param>
        /// <param name="description">Description of the job definition.</param>
        /// <param name="folderId">The folder in which the definition will live.</param>
        /// <returns>If successful, returns the ID of the new Job definition. Otherwise, throws an exception.</returns>
        public int Add(string name, string description, int folderId)
        {
            // The create right is checked on the target folder, since the job does not exist yet.
            DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.CreateJob, folderId);
            string[] parameters = new string[] { "name", "folder_id", "description" };
            object[] values = new object[] { name, folderId, description };

            // The scalar is the new job id; Convert.ToInt32 turns a null result into 0, while a
            // DBNull throws.
            int result = Convert.ToInt32(Database.ExecuteScalar("wc_ins_job", parameters, values));

            return result;
        }

        /// <summary>
        /// Creates a job in the folder through the same procedure, passing only the folder and
        /// add_number set to 1, with no name or description.
        /// </summary>
        public int Add(int folderId)
        {
            DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.CreateJob, folderId);
            string[] parameters = new string[] { "folder_id", "add_number" };
            object[] values = new object[] { folderId, 1 };
            int result = Convert.ToInt32(Database.ExecuteScalar("wc_ins_job", parameters, values));

            return result;
        }

        /// <summary>
        /// Removes a job definition record from the database.
        /// </summary>
        /// <param name="jobIds">ArrayList of integers representing job definition IDs.</param>
        /// <returns>True if successful, otherwise false.</returns>
        public bool Remove(ArrayList jobIds)
        {
            // An empty list performs no deletes and returns true.
            bool success = true;

            try
            {
                // The foreach unboxes each element to int; a non-int element throws
                // InvalidCastException, which is caught below after any earlier ids have already
                // been removed.
                foreach (int jobId in jobIds)
                {
                    // Each iteration overwrites success, so the value returned is the result for
                    // the last id in the list.
                    success = Remove(jobId);
                }
            }
            catch (InvalidCastException e)
            {
                // Only cast failures are turned into false; permission refusals from Remove(int)
                // propagate to the caller.
                errorMessage = e.Message;
                return false;
            }
            return success;
        }

        /// <summary>
        /// Remove job
        /// </summary>
        public bool Remove(int jobId)
        {
            bool success = true;
            try
            {
                // Delete is demanded inside the try, but only InvalidCastException is caught, so a
                // refusal still throws.
                DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Delete, jobId);
                string[] parameters = new string[] { "event_id" };
                object[] values = new object[] { jobId };
                DataSet dsComputerList = new DataSet();
                // Collects the computers that have this job scheduled before the job row
                // disappears; the return value is not checked, and the table count is tested
                // instead.
                Database.GetDataSet("wc_sel_scheduled_computer_ids", parameters, values, ref dsComputerList);
                ArrayList computerList = new ArrayList();                
                // When the query does not yield exactly one table, the list stays empty and the
                // engine is still notified with no computers.
                if (dsComputerList.Tables.Count == 1)
                {
                    foreach (DataRow row in dsComputerList.Tables[0].Rows)
                    {
                        computerList.Add(ExpressDatabase.ConvertInt(row["computer_id"]));
                    }
                }
                // The engine is told about the deleted schedule before the delete runs, and the
                // message is not recalled if the delete then affects no rows.
                Engine.SendDeletedSchedule(computerList);
                // Zero affected rows returns false without setting errorMessage.
                if (Database.ExecuteNonQuery("del_event", parameters, values) == 0)
                {
                    success = false;
                }
            }
            catch (InvalidCastException e)
            {
                errorMessage = e.Message;
                return false;
            }
            return success;
        }

        /// <summary>
        /// Remove schedule job
        /// </summary>
        public bool RemoveScheduleCancel(ArrayList jobIds)
        {
            bool success = true;

            try
            {
                foreach (int jobId in jobIds)
                {
                    // Unlike Remove(int), this path demands ScheduleJob instead of Delete and
                    // sends no engine notification.
                    DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.ScheduleJob, jobId);
                    string[] parameters = new string[] { "event_id" };
                    object[] values = new object[] { jobId };

                    // success only ever moves to false, so one failed delete makes the whole call
                    // false while the remaining ids are still processed.
                    if (Database.ExecuteNonQuery("del_event", parameters, values) == 0)
                    {
                        success = false;
                    }
                }
            }
            catch (InvalidCastException e)
            {
                errorMessage = e.Message;
                return false;
            }
            return success;
        }

        /// <summary>
        /// Cancel previously scheduled copy action
        /// </summary>
        public bool CancelCopyTask(string jobId)
        {
            bool success = true;

            try
            {
                // The string id is converted only for the permission check; the CreateJob right is
                // demanded on the job id.
                DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.CreateJob, ExpressDatabase.ConvertInt(jobId));

                string[] parameters = new string[] { "event_id" };
                // The raw string, not the converted number, is what the procedure receives.
                object[] values = new object[] { jobId };

                if (Database.ExecuteNonQuery("del_event", parameters, values) == 0)
                {
                    success = false;
                }
            }
            catch (InvalidCastException e)
            {
                errorMessage = e.Message;
                return false;
            }
            return success;
        }

        /// <summary>
        /// Rename job
        /// </summary>
        public bool Rename(int jobId, string name)
        {
            // Returns true only when a row changed; errorMessage is not set on failure.
            DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Modify, jobId);
            string[] parameters = new string[] { "jobId", "name" };
            object[] values = new object[] { jobId, name };
            int rowsAffected = Database.ExecuteNonQuery("wc_upd_job_name", parameters, values);

            return (rowsAffected > 0);
        }

        /// <summary>
        /// Copy a job to another folder.
        /// </summary>
        /// <param name="jobId">The identifier for the job to be copied.</param>
        /// <param name="destFolderId">The folder to which the job is being copied.</param>
        /// <param name="prefix">An optional job name prefix.</param>
        /// <returns>The identifier for the copied job.</returns>
        public int CopyToFolder(int jobId, int destFolderId, string prefix)
        {
            // The destination folder must allow creating jobs before any task rights are checked.
            DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.CreateJob, destFolderId);

            // GetPermissionType lists CreateJob plus one right per task kind found in the source
            // job.
            ArrayList permisionType = GetPermissionType(jobId);

            // Each right the source job needs is demanded on the destination folder, so a job
            // containing, say, a script task can only be copied where the caller holds ScriptTask.
            foreach (DeploymentServerPermission.PermissionType permission in permisionType)
            {
                DeploymentServerPermission.Demand(Identity, permission, destFolderId);
            }

            int newJobId = 0;
            // A negative folder id is stored as 0, but the demands above were made against the
            // original negative id.
            if (destFolderId < 0)
            {
                destFolderId = 0;
            }

            string[] parameters = new string[] { "folder_id", "src_event_id", "event_prefix" };
            object[] values = new object[] { destFolderId, jobId, prefix };
            // Direct unboxing, so the procedure's scalar must be a boxed int; null or another
            // numeric type throws.
            newJobId = (int)Database.ExecuteScalar("mth_copy_event", parameters, values);
            return newJobId;
        }

        /// <summary>
        /// Set description of the job
        /// </summary>
        public bool SetDescription(int jobId, string description)
        {
            DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Modify, jobId);
            string[] parameters = new string[] { "jobId", "description" };
            object[] values = new object[] { jobId, description };
            int rowsAffected = Database.ExecuteNonQuery("wc_upd_job_desc", parameters, values);
            return rowsAffected > 0;
        }

        /// <summary>
        /// Set master server string of the job
        /// </summary>
        public bool SetMasterServer(int jobId, string master_server)
        {
            DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Modify, jobId);
            string[] parameters = new string[] { "jobId", "master_server" };
            // An empty string is stored as a database null; a null argument throws on Length.
            object[] values = new object[] { jobId, (master_server.Length == 0) ? Convert.DBNull : master_server };
            int rowsAffected = Database.ExecuteNonQuery("wc_upd_job_master_server", parameters, values);

            return rowsAffected > 0;
        }

        /// <summary>
        /// Removes the link of a get/put job overriding the enterprise job
        /// </summary>
        /// <param name="jobId"></param>
        /// <returns>bool</returns>
        public bool RemoveLink(int jobId)
        {
            // Clears the master server, then the master GUID, then resets the version to 1. It
            // stops at the first step that changes no row, leaving the earlier steps applied, and
            // each step makes its own Modify demand.
            bool success = SetMasterServer(jobId, "");
            if (success)
                success = SetMasterGuid(jobId, Guid.Empty);
            if (success)
                success = SetVersion(jobId, 1);
            return success;
        }

        public bool SetVersion(int jobId, int version)
        {
            // Returns true only when the version row was updated.
            DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Modify, jobId);
            string[] parameters = new string[] { "jobId", "version" };
            object[] values = new object[] { jobId, version };
            int rowsAffected = Database.ExecuteNonQuery("wc_upd_job_ver", parameters, values);
            return rowsAffected > 0;
        }

        /// <summary>
        /// Set master guid of the job
        /// </summary>
        public bool SetMasterGuid(int jobId, Guid guid)
        {
            DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Modify, jobId);
            string[] parameters = new string[] { "jobId", "guid" };
            // Guid.Empty is stored as a database null, which is how RemoveLink clears the GUID.
            object[] values = new object[] { jobId, (guid == Guid.Empty) ? Convert.DBNull : guid };
            int rowsAffected = Database.ExecuteNonQuery("wc_upd_job_guid", parameters, values);

            return rowsAffected > 0;
        }

        /// <summary>
        /// Move job
        /// </summary>
        public bool Move(ref ArrayList jobIds, int targetFolderId)
        {
            bool success = true;
            try
            {
                // The list is only read; it is passed by reference but never reassigned here.
                foreach (int jobId in jobIds)
                {
                    // Load demands identity and names the first table "Job", which the row check
                    // below depends on.
                    DataSet jobDataSet = Load(jobId);
                    // A missing job is recorded and skipped, and the others are still moved;
                    // errorMessage then holds the message for the last missing id.
                    if (jobDataSet.Tables["Job"].Rows.Count == 0)
                    {
                        errorMessage = string.Format(resources.GetString("ErrorJobNotFound"), jobId);
                        success = false;
                        continue;
                    }
                    ExpressDatabase.ConvertInt(jobDataSet.Tables["Job"].Rows[0]["folder_id"]);
                    // MoveObject is checked on the job, not on the target folder.
                    DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.MoveObject, jobId);
                    string[] parameters = new string[] { "jobId", "folderId" };
                    object[] values = new object[] { jobId, targetFolderId };

                    // A move that changes no row marks the call as failed without stopping the
                    // loop or setting errorMessage.
                    int success_rows = Database.ExecuteNonQuery("wc_upd_move_job", parameters, values);

                    if (success_rows == 0)
                    {
                        success = false;
                    }
                }
            }
            catch (InvalidCastException e)
            {
                errorMessage = e.Message;
                return false;
            }
            return success;
        }

        /// <summary>
        /// Get branch information for given job
        /// </summary>
        /// <param name="id">The id of the job</param>
        public DataSet GetBranch(int id)
        {
            // Only an authenticated identity is required to read a branch; no per-object right is
            // checked.
            DeploymentServerIdentity.Demand(Identity);
            string[] parameters = new string[] { "id" };
            object[] values = new object[] { id };
            DataSet ds = new DataSet("Branch");
            // Rows land in a table named "Node" inside a DataSet named "Branch", which gives the
            // shape of its XML.
            Database.GetDataSet("wc_sel_job_branch", parameters, values, ref ds, "Node");

            // Filtering runs only when the query produced exactly one table; otherwise the DataSet
            // is returned as is.
            if (ds.Tables.Count == 1)
            {
                // Remove the "All Jobs" folder
                DataRow deleteRow = null;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // Only the first row with id -10 is removed; the loop breaks before a second
                    // match would be seen.
                    if (Convert.ToInt32(row["id"]) == (int)IdRanges.AllJob)
                    {
                        deleteRow = row;
                        break;
                    }
                }
                if (deleteRow != null)
                {
                    ds.Tables[0].Rows.Remove(deleteRow);
                }
            }

            return ds;
        }

        /// <summary>
        /// Load job from db
        /// </summary>
        public DataSet Load(int jobId)
        {
            // Only an authenticated identity is needed to load a job.
            DeploymentServerIdentity.Demand(Identity);
            string[] parameters = new string[] { "job_id" };
            object[] values = new object[] { jobId };
            DataSet ds = new DataSet();
            // The procedure must return 17 result sets in the order renamed below, or indexing a
            // missing table throws.
            Database.GetDataSet("wc_sel_job", parameters, values, ref ds);

            // Tables are named by position, so the order of result sets from the procedure defines
            // which data each name holds.
            ds.Tables[0].TableName = "Job";
            ds.Tables[1].TableName = "Condition";
            ds.Tables[2].TableName = "ConditionItem";
            ds.Tables[3].TableName = "Task";
            ds.Tables[4].TableName = "InstallTask";
            ds.Tables[5].TableName = "ImageTask";
            ds.Tables[6].TableName = "ImagePartitions";
            ds.Tables[7].TableName = "UnattendedInstallTask";
            ds.Tables[8].TableName = "UnattendedOSFiles";
            ds.Tables[9].TableName = "UnattendedServicePackFiles";
            ds.Tables[10].TableName = "ConfigTask";
            ds.Tables[11].TableName = "ConfigSet";
            ds.Tables[12].TableName = "CapturePCTTask";
            ds.Tables[13].TableName = "ScriptTask";
            ds.Tables[14].TableName = "RebootTask";
            ds.Tables[15].TableName = "CopyFileTask";
            ds.Tables[16].TableName = "RegistryTask";

            // Links Job to Condition by event_id, each Condition to its ConditionItem and Task
            // rows by cond_seq, and UnattendedInstallTask to its OS files and service-pack files.
            // Adding a relation this way also adds a unique constraint on the parent column and a
            // foreign key on the child, so duplicate parent values or orphan child rows in the
            // results throw here.
            ds.Relations.Add(ds.Tables["Job"].Columns["event_id"],
                ds.Tables["Condition"].Columns["event_id"]);
            ds.Relations.Add(ds.Tables["Condition"].Columns["cond_seq"],
                ds.Tables["ConditionItem"].Columns["cond_seq"]);
            ds.Relations.Add(ds.Tables["Condition"].Columns["cond_seq"],
                ds.Tables["Task"].Columns["cond_seq"]);
            ds.Relations.Add(ds.Tables["UnattendedInstallTask"].Columns["unattend_setup_files_id"],
                ds.Tables["UnattendedOSFiles"].Columns["unattend_setup_files_id"]);
            ds.Relations.Add(ds.Tables["UnattendedInstallTask"].Columns["unattend_setup_files_id_1"],
                ds.Tables["UnattendedServicePackFiles"].Columns["unattend_setup_files_id"]);

            // Nesting makes the XML form of the DataSet place child rows inside their parent
            // element; each child table here has a single nested parent, which nesting requires.
            foreach (DataRelation relation in ds.Relations)
                relation.Nested = true;

            return ds;
        }

        /// <summary>
        /// Loads a job definition record from the database based on Job GUID.
        /// </summary>
        /// <param name="jobGUID">The job GUID.</param>
        /// <returns>Data set holding the loaded job.</returns>
        public DataSet Load(string jobGUID)
        {
            // Same as Load(int) but looks the job up by its GUID string; both overloads must be
            // kept in step.
            DeploymentServerIdentity.Demand(Identity);
            string[] parameters = new string[] { "job_guid" };
            object[] values = new object[] { jobGUID };
            DataSet ds = new DataSet();
            // This procedure must return the same 17 result sets, in the same order, as the one
            // used by Load(int).
            Database.GetDataSet("wc_sel_job_guid", parameters, values, ref ds);

            // Positional renaming, identical to Load(int), so later code can refer to tables by
            // name.
            ds.Tables[0].TableName = "Job";
            ds.Tables[1].TableName = "Condition";
            ds.Tables[2].TableName = "ConditionItem";
            ds.Tables[3].TableName = "Task";
            ds.Tables[4].TableName = "InstallTask";
            ds.Tables[5].TableName = "ImageTask";
            ds.Tables[6].TableName = "ImagePartitions";
            ds.Tables[7].TableName = "UnattendedInstallTask";
            ds.Tables[8].TableName = "UnattendedOSFiles";
            ds.Tables[9].TableName = "UnattendedServicePackFiles";
            ds.Tables[10].TableName = "ConfigTask";
            ds.Tables[11].TableName = "ConfigSet";
            ds.Tables[12].TableName = "CapturePCTTask";
            ds.Tables[13].TableName = "ScriptTask";
            ds.Tables[14].TableName = "RebootTask";
            ds.Tables[15].TableName = "CopyFileTask";
            ds.Tables[16].TableName = "RegistryTask";

            //Create nested relationships
            ds.Relations.Add(ds.Tables["Job"].Columns["event_id"],
                ds.Tables["Condition"].Columns["event_id"]);
            ds.Relations.Add(ds.Tables["Condition"].Columns["cond_seq"],
                ds.Tables["ConditionItem"].Columns["cond_seq"]);
            ds.Relations.Add(ds.Tables["Condition"].Columns["cond_seq"],
                ds.Tables["Task"].Columns["cond_seq"]);
            ds.Relations.Add(ds.Tables["UnattendedInstallTask"].Columns["unattend_setup_files_id"],
                ds.Tables["UnattendedOSFiles"].Columns["unattend_setup_files_id"]);
            ds.Relations.Add(ds.Tables["UnattendedInstallTask"].Columns["unattend_setup_files_id_1"],
                ds.Tables["UnattendedServicePackFiles"].Columns["unattend_setup_files_id"]);

            foreach (DataRelation relation in ds.Relations)
                relation.Nested = true;

            return ds;
        }

        /// <summary>
        /// List the jobs of a folder
        /// </summary>
        public DataSet List(long folderId)
        {
            // Lists the jobs of one folder as rows of a "Job" table inside a DataSet named
            // "JobList".
            DeploymentServerIdentity.Demand(Identity);
            string[] parameters = new string[] { "folder_id" };
            object[] values = new object[] { folderId };
            DataSet ds = new DataSet("JobList");
            Database.GetDataSet("wc_sel_job_listview", parameters, values, ref ds, "Job");

            return ds;
        }

        /// <summary>
        /// Get schedule data
        /// </summary>
        public DataSet GetSchedules(int jobId)
        {
            // Returns the job's schedules as "Schedule" rows inside a DataSet named "Schedules",
            // after an identity check only.
            DeploymentServerIdentity.Demand(Identity);
            string[] parameters = new string[] { "job_id" };
            object[] values = new object[] { jobId };
            DataSet ds = new DataSet("Schedules");
            Database.GetDataSet("wc_sel_job_schedules", parameters, values, ref ds, "Schedule");

            return ds;
        }

        /// <summary>
        /// Get job info
        /// </summary>
        public DataSet GetJobInfo(int jobId)
        {
            // Reads summary data for one job into a "JobInfo" table; only identity is demanded.
            DeploymentServerIdentity.Demand(Identity);
            string[] parameters = new string[] { "job_id" };
            object[] values = new object[] { jobId };
            DataSet ds = new DataSet("JobInfo");
            Database.GetDataSet("wc_sel_job1", parameters, values, ref ds, "JobInfo");

            return ds;
        }

        /// <summary>
        /// Get task information
        /// </summary>
        /// <param name="jobId">Unique number of the tasks parent job</param>
        /// <param name="condition">Unique number of the parent condition</param>
        /// <param name="task">Unique number of the task</param>
        public AxTask GetTask(int jobId, int condition, int task)
        {
            // Stays null for unknown or unhandled task types, and when the chosen task fails to
            // load.
            AxTask result = null;

            string[] parameters = new string[] { "jobId", "condSeq", "taskSeq" };
            object[] values = new object[] { jobId, condition, task };
            // Runs the same task-type query as GetTaskType; a null or DBNull result means no such
            // task, and the database message is kept.
            object taskTypeObj = Database.ExecuteScalar("wc_sel_task_type", parameters, values);

            if (taskTypeObj != null && !Convert.IsDBNull(taskTypeObj))
            {
                // The stored code is narrowed to short and cast to TaskType; codes with no case
                // below, including Wait, leave result null and errorMessage unchanged.
                switch ((TaskType)Convert.ToInt16(taskTypeObj))
                {
                    case TaskType.Script:
                        ScriptTask scriptTask = new ScriptTask();
                        scriptTask.Identity = Identity;
                        if (scriptTask.Load(jobId, condition, task))
                        {
                            result = scriptTask;
                        }
                        else
                        {
                            errorMessage = Database.ErrorMessage;
                        }
                        break;
                    case TaskType.PowerControl:
                        PowerControlTask powerControlTask = new PowerControlTask();
                        powerControlTask.Identity = Identity;
                        if (powerControlTask.Load(jobId, condition, task))
                        {
                            result = powerControlTask;
                        }
                        else
                        {
                            errorMessage = Database.ErrorMessage;
                        }
                        break;
                    case TaskType.Copy:
                        CopyTask copyTask = new CopyTask();
                        copyTask.Identity = Identity;
                        if (copyTask.Load(jobId, condition, task))
                        {
                            result = copyTask;
                        }
                        else
                        {
                            errorMessage = Database.ErrorMessage;
                        }
                        break;
                    case TaskType.Registry:
                        RegistryTask registryTask = new RegistryTask();
                        registryTask.Identity = Identity;
                        if (registryTask.Load(jobId, condition, task))
                        {
                            result = registryTask;
                        }
                        else
                        {
                            errorMessage = Database.ErrorMessage;
                        }
                        break;
                    case TaskType.Image:
                        // Image tasks need a second query to tell capture from restore, which
                        // GetTaskType performs; an undeterminable subtype yields null with a
                        // resource message.
                        Type taskType = GetTaskType(jobId, condition, task);
                        if (taskType == typeof(CreateImageTask))
                        {
                            CreateImageTask createImageTask = new CreateImageTask();
                            createImageTask.Identity = Identity;
                            if (createImageTask.Load(jobId, condition, task))
                            {
                                result = createImageTask;
                            }
                            else
                            {
                                errorMessage = Database.ErrorMessage;
                            }
                        }
                        else if (taskType == typeof(DeployImageTask))
                        {
                            DeployImageTask deployImageTask = new DeployImageTask();
                            deployImageTask.Identity = Identity;
                            if (deployImageTask.Load(jobId, condition, task))
                            {
                                result = deployImageTask;
                            }
                            else
                            {
                                errorMessage = Database.ErrorMessage;
                            }
                        }
                        else
                        {
                            errorMessage = resources.GetString("ERROR_UNDETERMINABLE_TASK_TYPE");
                        }
                        break;
                    case TaskType.Install:
                        InstallTask installTask = new InstallTask();
                        installTask.Identity = Identity;
                        if (installTask.Load(jobId, condition, task))
                        {
                            result = installTask;
                        }
                        else
                        {
                            errorMessage = Database.ErrorMessage;
                        }
                        break;
                    case TaskType.CapturePCT:
                        PctTask pctTask = new PctTask();
                        pctTask.Identity = Identity;
                        if (pctTask.Load(jobId, condition, task))
                        {
                            result = pctTask;
                        }
                        else
                        {
                            errorMessage = Database.ErrorMessage;
                        }
                        break;
                    case TaskType.Configure:
                        ConfigureTask configureTask = new ConfigureTask();
                        configureTask.Identity = Identity;
                        if (configureTask.Load(jobId, condition, task))
                        {
                            result = configureTask;
                        }
                        else
                        {
                            errorMessage = Database.ErrorMessage;
                        }
                        break;
                    case TaskType.ScriptedOSInstall:
                        ScriptedOsInstallTask osInstallTask = new ScriptedOsInstallTask();
                        osInstallTask.Identity = Identity;
                        if (osInstallTask.Load(jobId, condition, task))
                        {
                            result = osInstallTask;
                        }
                        else
                        {
                            errorMessage = Database.ErrorMessage;
                        }
                        break;
                    case TaskType.GetInventory:
                        GetInventoryTask inventoryTask = new GetInventoryTask();
                        inventoryTask.Identity = Identity;
                        if (inventoryTask.Load(jobId, condition, task))
                        {
                            result = inventoryTask;
                        }
                        else
                        {
                            errorMessage = Database.ErrorMessage;
                        }
                        break;
                    // Unlike the other cases, no Identity is assigned before Load on this branch.
                    case TaskType.UpdateAgent:
                        UpdateAgentTask updateAgentTask = new UpdateAgentTask();
                        if (updateAgentTask.Load(jobId, condition, task))
                        {
                            result = updateAgentTask;
                        }
                        else
                        {
                            errorMessage = Database.ErrorMessage;
                        }
                        break;
                }
            }
            else
            {
                // Reached when the type query returns null or DBNull.
                errorMessage = Database.ErrorMessage;
            }
            return result;
        }

        /// <summary>
        /// Find job
        /// </summary>
        /// <param name="phrase"></param>
        public DataSet Find(string phrase)
        {
            // Turns the user phrase into a pattern: empty becomes "%", a phrase containing "*" has
            // each "*" replaced by "%" and is not wrapped, and any other phrase is wrapped.
            // Example: "web*" becomes "web%", while "web" becomes "%web%". A null phrase throws on
            // Length.
            DeploymentServerIdentity.Demand(Identity);
            DataSet ds = new DataSet("JobsFound");
            if (phrase.Length == 0)
            {
                phrase = "%";
            }
            else
            {
                // When the caller supplies "*", only those positions become wildcards, so "web*"
                // matches names that start with web.
                if (phrase.IndexOf("*") != -1)
                {
                    phrase = phrase.Replace('*', '%');
                }
                else
                {
                    // Plain text is wrapped in "%" so it can match anywhere in the name.
                    phrase = "%" + phrase + "%";
                }
            }

            string[] parameters = new string[] { "search_phrase" };
            object[] values = new object[] { phrase };

            Database.GetDataSet("wc_sel_find_jobs", parameters, values, ref ds, "Job");

            return ds;
        }

        /// <summary>
        /// Find job by specific task
        /// </summary>
        public DataSet Find(TaskType taskType, string phrase, int folderid)
        {
            // Uses the same phrase conversion as Find(string), then also filters by task type and
            // folder.
            DeploymentServerIdentity.Demand(Identity);
            DataSet ds = new DataSet("JobsFound");
            if (phrase.Length == 0)
            {
                phrase = "%";
            }
            else
            {
                if (phrase.IndexOf("*") != -1)
                {
                    phrase = phrase.Replace('*', '%');
                }
                else
                {
                    phrase = "%" + phrase + "%";
                }
            }


            string[] parameters = new string[] { "phrase", "task", "folderid" };
            // The TaskType is passed as the boxed enum, not as a number; the procedure receives it
            // through the database layer's conversion.
            object[] values = new object[] { phrase, taskType, folderid };

            Database.GetDataSet("wc_sel_find_jobs_by_task", parameters, values, ref ds, "Job");

            return ds;
        }

        /// <summary>
        /// Evaluates and returns the type of the specified task.
        /// </summary>
        /// <param name="jobId">Unique number of the tasks parent job.</param>
        /// <param name="condition">Unique number of the tasks parent condition.</param>
        /// <param name="task">Unique number of the task which type is to be determined.</param>
        /// <returns>Type containing the run-time type of the specified task.</returns>
        public Type GetTaskType(int jobId, int condition, int task)
        {
            // Unlike GetTask, this method demands identity, and GetTask reaches it for image
            // tasks.
            DeploymentServerIdentity.Demand(Identity);
            string[] parameters = new string[] { "jobId", "condSeq", "taskSeq" };
            object[] values = new object[] { jobId, condition, task };
            // First query: the task's general type code. A null or DBNull result falls through to
            // the database error at the end.
            object taskTypeObj = Database.ExecuteScalar("wc_sel_task_type", parameters, values);

            if (taskTypeObj != null && !Convert.IsDBNull(taskTypeObj))
            {
                short dbTaskType = Convert.ToInt16(taskTypeObj);
                TaskType taskType = (TaskType)dbTaskType;
                object imageTaskTypeObj;
                switch (taskType)
                {
                    case TaskType.Script:
                        return typeof(ScriptTask);
                    case TaskType.PowerControl:
                        return typeof(PowerControlTask);
                    case TaskType.Copy:
                        return typeof(CopyTask);
                    case TaskType.Registry:
                        return typeof(RegistryTask);
                    case TaskType.Image:
                        parameters = new string[] { "jobId", "condSeq", "taskSeq" };
                        values = new object[] { jobId, condition, task };
                        // Second query, only for image tasks, that reads whether the image task
                        // creates or restores an image.
                        imageTaskTypeObj = Database.ExecuteScalar("wc_sel_inage_task_type", parameters, values);

                        if (imageTaskTypeObj != null && !Convert.IsDBNull(imageTaskTypeObj))
                        {
                            // Create maps to CreateImageTask and Restore to DeployImageTask; any
                            // other value, or a null or DBNull, falls through to the error below.
                            int imageTaskType = Convert.ToInt16(imageTaskTypeObj);
                            switch (imageTaskType)
                            {
                                case (int)ImageTaskType.Create:
                                    return typeof(CreateImageTask);
                                case (int)ImageTaskType.Restore:
                                    return typeof(DeployImageTask);
                            }
                        }
                        // An image task whose subtype cannot be read returns null with a resource
                        // message, not the database one.
                        errorMessage = resources.GetString("ERROR_UNDETERMINABLE_TASK_TYPE");
                        return null;
                    case TaskType.Install:
                        return typeof(InstallTask);
                    case TaskType.CapturePCT:
                        return typeof(PctTask);
                    case TaskType.Configure:
                        return typeof(ConfigureTask);
                    case TaskType.ScriptedOSInstall:
                        return typeof(ScriptedOsInstallTask);
                    case TaskType.GetInventory:
                        return typeof(GetInventoryTask);
                    case TaskType.UpdateAgent:
                        return typeof(UpdateAgentTask);
                    case TaskType.Wait:
                        return typeof(WaitTask);
                    // Any code not listed, for example the unused 20, returns null with the
                    // undeterminable-type message.
                    default:
                        errorMessage = resources.GetString("ERROR_UNDETERMINABLE_TASK_TYPE");
                        return null;
                }
            }
            errorMessage = Database.ErrorMessage;
            return null;
        }

        /// <summary>
        /// Check whether a job contains any tasks, tasks are not condition items.
        /// </summary>
        /// <param name="jobId">Unique id of the job to check</param>
        /// <returns>True if task exists</returns>
        public bool IsContainTask(int jobId)
        {
            // Only identity is demanded; the query returns task rows only, not condition items.
            DeploymentServerIdentity.Demand(Identity);
            string[] parameters = new string[] { "job_id" };
            object[] values = new object[] { jobId };
            DataSet result = new DataSet();
            Database.GetDataSet("wc_sel_job4", parameters, values, ref result);
            // True when the first result table has any row; a job with conditions but no tasks
            // returns false.
            return result.Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// Check whether a number is job id or not
        /// </summary>
        public static bool IsJobId(int id)
        {
            // Inclusive range check: 2000001 and 3000000 are job ids, 2000000 and 3000001 are not.
            return id >= (long)IdRanges.MinJobId && id <= (long)IdRanges.MaxJobId;
        }

        /// <summary>
        /// Grants or denies one job right for an account by casting the JobPermission number to the
        /// shared permission type.
        /// </summary>
        public bool SetPermission(JobPermission permission, int accountId, int jobId, bool allow)
        {
            // The argument order of Set is object id, then account id, which differs from this
            // method's parameter order.
            return DeploymentServerPermission.Set(Identity, jobId, accountId, (DeploymentServerPermission.PermissionType)permission, allow);
        }

        public bool RemovePermission(JobPermission permission, int accountId, int jobId)
        {
            return DeploymentServerPermission.Remove(Identity, jobId, accountId, (DeploymentServerPermission.PermissionType)permission);
        }

        /// <summary>
        /// Clears every right the account holds on the object whose id is passed second.
        /// </summary>
        public bool RemoveAllPermission(int accountId, int computerId)
        {
            return DeploymentServerPermission.RemoveAll(Identity, computerId, accountId);
        }

        /// <summary>
        /// A non-throwing form of Demand: true when the right is held; a refusal gives false with
        /// the exception message.
        /// </summary>
        public bool EvaluatePermission(JobPermission permission, int jobId)
        {
            bool result = false;
            try
            {
                // Any exception other than RbsSecurityException still propagates to the caller.
                DeploymentServerPermission.Demand(Identity, (DeploymentServerPermission.PermissionType)permission, jobId);
                result = true;
            }
            catch (RbsSecurityException e)
            {
                // The refusal text is kept so callers can show why the check failed.
                errorMessage = e.Message;
            }
            return result;
        }

        /// <summary>
        /// Returns the permission evaluation for a user on a job as produced by the shared
        /// permission code.
        /// </summary>
        public DataSet EvaluatePermissions(int userId, int jobId)
        {
            return DeploymentServerPermission.EvaluatePermissions(Identity, userId, jobId);
        }

        /// <summary>
        /// Local time of the machine running this object, not of the caller.
        /// </summary>
        public DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Builds the list of rights needed to recreate the job's tasks elsewhere; CopyToFolder
        /// demands each on the destination. No identity or permission demand is made here.
        /// </summary>
        public ArrayList GetPermissionType(int JobID)
        {
            DataSet ds = new DataSet();
            string[] parameters = new string[] { "job_id" };
            object[] values = new object[] { JobID };

            //permission types
            Database.GetDataSet("wc_sel_tasktype_for_job", parameters, values, ref ds);
            // Accumulates distinct permission types; order is CreateJob first, then the order in
            // which task kinds are first met.
            ArrayList permisionType = new ArrayList();
            DeploymentServerPermission.PermissionType type = DeploymentServerPermission.PermissionType.None;

            // CreateJob is always required, even for a job with no tasks.
            permisionType.Add(DeploymentServerPermission.PermissionType.CreateJob);
            // The first table holds task-type codes that map to one right each; the procedure must
            // return at least two tables or the second check throws.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // Codes with no case here do not assign type in this iteration.
                    TaskType taskType = (TaskType)ExpressDatabase.ConvertInt(row[0]);
                    switch (taskType)
                    {
                        case TaskType.Script:
                            type = DeploymentServerPermission.PermissionType.ScriptTask;
                            break;
                        case TaskType.Copy:
                            type = DeploymentServerPermission.PermissionType.CopyTask;
                            break;
                        case TaskType.Configure:
                            type = DeploymentServerPermission.PermissionType.ConfigureTask;
                            break;
                        case TaskType.Install:
                            type = DeploymentServerPermission.PermissionType.InstallTask;
                            break;
                        case TaskType.ScriptedOSInstall:
                            type = DeploymentServerPermission.PermissionType.ScriptedOsInstallTask;
                            break;
                        case TaskType.CapturePCT:
                            type = DeploymentServerPermission.PermissionType.PctTask;
                            break;
                        case TaskType.GetInventory:
                            type = DeploymentServerPermission.PermissionType.GetInventoryTask;
                            break;
                    }
                    // Contains keeps each right once even when several tasks share a kind.
                    if (!permisionType.Contains(type))
                    {
                        permisionType.Add(type);
                    }
                }
            }

            // The second table lists individual tasks whose right depends on their own details, so
            // each is looked up by job, condition and task sequence.
            if (ds.Tables[1].Rows.Count > 0)
            {
                PowerControlTask powerControlTask = new PowerControlTask();
                powerControlTask.Identity = Identity;
                foreach (DataRow row in ds.Tables[1].Rows)
                {
                    int jobId = ExpressDatabase.ConvertInt(row["event_id"]);
                    int condition = ExpressDatabase.ConvertInt(row["cond_seq"]);
                    int task = ExpressDatabase.ConvertInt(row["task_seq"]);
                    // The row's task_type column selects how the right is found for that task.
                    switch ((TaskType)ExpressDatabase.ConvertInt(row["task_type"]))
                    {
                        case TaskType.PowerControl:
                            // Power-control and registry rows both ask PowerControlTask for the
                            // right, passing the task's own keys.
                            type = powerControlTask.GetPermissionType(jobId, condition, task);
                            break;
                        case TaskType.Registry:
                            type = powerControlTask.GetPermissionType(jobId, condition, task);
                            break;
                        case TaskType.Image:
                            // A separate Job with the same Identity resolves whether the image
                            // task creates or deploys; a subtype it cannot resolve leaves type
                            // unchanged.
                            Job job = new Job();
                            job.Identity = Identity;
                            Type taskType = job.GetTaskType(jobId, condition, task);
                            if (typeof(CreateImageTask) == taskType)
                            {
                                type = DeploymentServerPermission.PermissionType.CreateImageTask;
                            }
                            else if (typeof(DeployImageTask) == taskType)
                            {
                                type = DeploymentServerPermission.PermissionType.DeployImageTask;
                            }
                            break;
                    }
                    // As in the first table, a right already listed is not added again.
                    if (!permisionType.Contains(type))
                    {
                        permisionType.Add(type);
                    }
                }
            }
            // The caller receives a list of boxed PermissionType values, which CopyToFolder
            // unboxes in its foreach.
            return permisionType;
        }
    }

}
