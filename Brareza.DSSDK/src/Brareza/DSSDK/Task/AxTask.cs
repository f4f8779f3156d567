/*
 * Base class for a task inside a deployment job, identified by a job id, a condition sequence and
 * a task sequence, which also keeps a table of return codes with a handler and a status for each.
 * Subclasses supply Load, Add, Update and cloning, and call the protected Add and Update helpers
 * with their own stored procedure names. The three identifying fields are set by those helpers, by
 * the Load, Remove and LoadReturnCodes overloads, or through validating properties. The return
 * code table starts with a "default" row, is edited in memory by the Set and Remove methods, and
 * is read from or written to the database by LoadReturnCodes and UpdateReturnCodes. Removing a
 * task or saving its return codes first demands a permission chosen from the concrete task type
 * stored in the database.
 */
using System;
using System.Data;

namespace Brareza.DSSDK.Task
{
	/// <summary>
	/// The fixed Guid gives the type a stable identity for COM interop, so changing it changes that
	/// identity.
	/// </summary>
	[System.Runtime.InteropServices.Guid("40EDB86A-F8CC-4b01-95A4-FC91822EA177")]
	public abstract class AxTask : Brareza.DSSDK.Remoting.RemotedObject
	{
		/// <summary>
		/// Members take implicit values counting up from PXEBIS = 0, so Unspecified is 6.
		/// </summary>
		public enum PXEOSType
		{
			PXEBIS = 0,
			DOS,
			Linux32,
			WinPE32,
			Linux64,
			WinPE64,
			Unspecified
		}

		/// <summary>
		/// BootType reports DOS (0) whenever the boot option is 0 or 1.
		/// </summary>
		public enum OSType
		{
			DOS = 0,
			Windows,
			Linux
		}

		/// <summary>
		/// Stored as an int in the status column; the four-argument SetReturnCode accepts only
		/// these two values.
		/// </summary>
		public enum ReturnCodeStatus
		{
			Failure = 0,
			Success = 1
		}

		/// <summary>
		/// Stored as an int in the handler column, where SetReturnCode also accepts any value
		/// Job.IsJobId approves.
		/// </summary>
		public enum ReturnCodeHandler
		{
			Stop = 0,
			Continue = 1
		}



		/// <summary>
		/// jobId, condition and task together are the key passed to every stored procedure here;
		/// task stays -1 until Add or an overload assigns it.
		/// </summary>
		protected int jobId = 0;
		protected int condition = 0;
		protected int task = -1;
		/// <summary>
		/// Options 0 and 1 are treated as having no database entry, so BootType and BootDescription
		/// skip the lookup for them.
		/// </summary>
		protected int pxePreBootOption = 1;
		protected int bootImageCPUArchitecture = 0;
		/// <summary>
		/// bootType and bootDescription act only as caches; their getters overwrite them on every
		/// read.
		/// </summary>
		protected int bootType = 0;
		protected string bootDescription = "";
		private string targetDSVersion = "";

		/// <summary>
		/// The code column holds either the string "default" or integer return codes, and the
		/// remaining columns hold handler, status and an optional user message.
		/// </summary>
		public DataTable ReturnCodes = new DataTable();

        /// <summary>
        /// Sets up the return code table with the default handler
        /// </summary>
        public AxTask()
        {
            // The column is typed Object so that both the "default" string and integer codes fit
            // in one key column.
            DataColumn code = ReturnCodes.Columns.Add("code", typeof(Object));
            DataColumn[] pk = new DataColumn[1];
            code.Unique = true;
            code.AllowDBNull = false;
            pk[0] = code;
            ReturnCodes.Columns.Add("handler", typeof(System.Int32));
            ReturnCodes.Columns.Add("status", typeof(System.Int32));
			ReturnCodes.Columns.Add("user_message", typeof(string));
            // With code as primary key, Rows.Find works in the setters, and adding a duplicate
            // code throws, which is why each setter deletes any existing row before adding.
            ReturnCodes.PrimaryKey = pk;
            // Only three values are given, so user_message starts null.
            ReturnCodes.Rows.Add(new Object[] { "default", ReturnCodeHandler.Stop, ReturnCodeStatus.Success });
        }

		public abstract bool Load();

		/// <summary>
		/// Add the Ax Task to the database.
		/// </summary>
		/// <returns></returns>
		public abstract int Add();

		/// <summary>
		/// Update the Ax Task that currently is stored in the database.
		/// </summary>
		/// <returns></returns>
		public abstract bool Update();
		public abstract string GetCloneData();
		public abstract bool Clone(String cloneData);

		/// <summary>
		/// Returns the new task sequence from Database.AddTask; a negative result copies the
		/// database error into errorMessage and leaves Task unchanged, otherwise Task takes the new
		/// sequence.
		/// </summary>
		protected int Add(string sqlStoredProc, string[] sqlParamNames, object [] sqlParamValues)
		{
			int taskSeq = -1;
			taskSeq = this.Database.AddTask(sqlStoredProc, sqlParamNames, sqlParamValues);
			if (taskSeq < 0)
			{
				errorMessage = Database.ErrorMessage;
			}
			else
			{
				Task = taskSeq;
			}
			return taskSeq;
		}

		/// <summary>
		/// True only when the procedure reports at least one affected row; exactly zero rows also
		/// copies the database error into errorMessage.
		/// </summary>
		protected bool Update(string sqlStoredProc, string[] sqlParamNames, object [] sqlParamValues)
		{
			int r;
			r = Database.ExecuteNonQuery(sqlStoredProc, sqlParamNames, sqlParamValues);
			if (r == 0)
			{
				errorMessage = Database.ErrorMessage;
			}
			return (r>0);
		}

		/// <summary>
		/// Writes the fields directly rather than through the properties, so values the property
		/// setters would reject are accepted here before the subclass Load runs.
		/// </summary>
		public bool Load(int jobId, int condition, int task)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;
			return Load();
		}

		/// <summary>
		/// A value Job.IsJobId rejects is silently ignored and the previous job id is kept.
		/// </summary>
		public int JobId
		{
			get
			{
				return this.jobId;
			}
			set
			{
				if (Job.IsJobId(value))
					jobId = value;
			}
		}

		public int Condition
		{
			get
			{
				return this.condition;
			}
			// Negative values are ignored, so Condition = -1 leaves the current condition in
			// place.
			set
			{
				if (value > -1)
					condition = value;
			}
		}

		public int Task
		{
			get
			{
				return task;
			}
			// Negative values are ignored, keeping the earlier sequence; only Load, Remove and
			// LoadReturnCodes overloads can set -1 again.
			set
			{
				if (value > -1)
					task = value;
			}
		}

		/// <summary>
		/// No validation here; the value decides whether BootType and BootDescription query the
		/// database.
		/// </summary>
		public int PXEPreBootOption
		{
			get
			{
				return this.pxePreBootOption;
			}
			set
			{
				this.pxePreBootOption = value;
			}
		}

		public int BootImageCPUArchitecture
		{
			get
			{
				return this.bootImageCPUArchitecture;
			}
			set
			{
				this.bootImageCPUArchitecture = value;
			}
		}

		///<summary>Get the Pxe Boot or iScsi Boot File Type based upon the boot option
		///</summary>
		public int BootType
		{
			// Each read queries wc_sel_bootoption_type for options other than 0 and 1; for example
			// option 5 runs the query, while option 1 yields DOS (0) without one.
			get
			{
				if ((pxePreBootOption != 1) && (pxePreBootOption != 0))
				{
					string[] paramNames = {"bootoption_id"};
					object[] paramVals = {this.pxePreBootOption};
					object tType = Database.ExecuteScalar(
						"wc_sel_bootoption_type", paramNames, paramVals);
					this.bootType = Brareza.DSSDK.Database.ExpressDatabase.ConvertInt(tType);
				}
				else
					this.bootType = (int)OSType.DOS;
				return bootType;
			}
		}

		///<summary>Get or set the Pxe Boot or iScsi Boot description of the boot option
		///</summary>
		public String BootDescription
		{
			// Each read re-queries the description for options other than 0 and 1 and returns an
			// empty string for those two.
			get
			{
				if ((pxePreBootOption != 1) && (pxePreBootOption != 0))
				{
					string[] paramNames = {"bootoption_id"};
					object[] paramVals = {this.pxePreBootOption};
					object tType = Database.ExecuteScalar(
						"wc_sel_bootoption_description", paramNames, paramVals);
					this.bootDescription = Brareza.DSSDK.Database.ExpressDatabase.ConvertString(tType);
				}
				else
					this.bootDescription = "";
				return bootDescription;
			}

			set
			{
				// For database-backed options the description is turned back into an option id, so
				// setting a description can change PXEPreBootOption as well.
				if ((pxePreBootOption != 1) && (pxePreBootOption != 0))
				{
					string[] paramNames = {"description"};
					object[] paramVals = {value};
					object tType = Database.ExecuteScalar(
						"wc_sel_bootoption_description_id", paramNames, paramVals);
					if (tType != null)
					{
						this.pxePreBootOption = Convert.ToInt32(tType);
						this.bootDescription = value;
					}
					else
					{
						// An unknown description resets the option to 1 and clears the
						// description.
						this.pxePreBootOption = 1;
						this.bootDescription = "";
					}
				}
				else
				{
					// Only the cache is set here; while the option stays 0 or 1 the getter still
					// returns an empty string.
					this.bootDescription = value;
				}
			}
		}

		public string TargetDSVersion
		{
			get
			{
				return this.targetDSVersion;
			}
			set
			{
				this.targetDSVersion = value;
			} // set
		}

        /// <summary>
        /// Remove the specified task from a job.
        /// </summary>
        /// <param name="jobId"></param>
        /// <param name="condition"></param>
        /// <param name="task"></param>
        public bool Remove(int jobId, int condition, int task)
        {
            this.jobId = jobId;
            this.condition = condition;
            this.task = task;
            return Remove();
        }

        /// <summary>
        /// Tries every task even after one fails and returns false if any removal failed; an empty
        /// list returns true, and afterwards the fields hold the last task tried.
        /// </summary>
        public bool Remove(int jobId, int condition, System.Collections.ArrayList tasks)
        {
            bool bSuccess = true;
            // foreach casts each ArrayList element to int, so an element that is not a boxed int
            // throws InvalidCastException.
            foreach (int task in tasks)
            {
                if (!Remove(jobId, condition, task))
                {
                    bSuccess = false;
                }
            }
            return bSuccess;
        }

		/// <summary>
		/// Given the identity of the created stored, determine the task registry value permission to demand.
		/// </summary>
		/// <param name="jobId"></param>
		/// <param name="condition"></param>
		/// <param name="task"></param>
		/// <returns></returns>
		internal Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType GetPermissionType(int jobId, int condition, int task)
		{
			// The Job shares this object's Identity so the type lookup runs under the same caller.
			Job j = new Job {Identity = this.Identity};
			Type taskType = j.GetTaskType(jobId, condition, task);
			Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType pt = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.None;

			if (typeof (ConfigureTask) == taskType)
			{
				pt = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.ConfigureTask;
			}
				else if (typeof (CopyTask) == taskType)
			{
				pt = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.CopyTask;
			}
				else if (typeof (CreateImageTask) == taskType)
			{
				pt = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.CreateImageTask;
			}
				else if (typeof (DeployImageTask) == taskType)
			{
				pt = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.DeployImageTask;
			}
				else if (typeof (InstallTask) == taskType)
			{
				pt = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.InstallTask;
			}
				else if (typeof (PctTask) == taskType)
			{
				pt = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.PctTask;
			}
				else if (typeof (PowerControlTask) == taskType)
			{
				// Power control tasks need a second load because the permission depends on their
				// subtype; a subtype with no case leaves None.
				PowerControlTask t = new PowerControlTask();
				t.Identity = this.Identity;
				t.Load(jobId, condition, task);
				switch (t.Type)
				{
					case PowerControlTask.PowerControlType.LogOff:
						pt = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.PowerControlLogOffTask;
						break;
					case PowerControlTask.PowerControlType.Reboot:
						pt = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.PowerControlRebootTask;
						break;
					case PowerControlTask.PowerControlType.Shutdown:
						pt = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.PowerControlShutdownTask;
						break;
					case PowerControlTask.PowerControlType.WakeUp:
						pt = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.PowerControlWakeUpTask;
						break;
				}
			}
				else if (typeof (RegistryTask) == taskType)
			{
				// Registry tasks are loaded the same way; only BackUp and Restore map to a
				// permission.
				RegistryTask t = new RegistryTask();
				t.Identity = this.Identity;
				t.Load(jobId, condition, task);
				switch (t.Type)
				{
					case RegistryTask.RegTaskType.BackUp:
						pt = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.BackupRegistryTask;
						break;
					case RegistryTask.RegTaskType.Restore:
						pt = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.RestoreRegistryTask;
					break;
				}

			}
				else if (typeof (ScriptedOsInstallTask) == taskType)
			{
				pt = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.ScriptedOsInstallTask;
			}
				else if (typeof (ScriptTask) == taskType)
			{
				pt = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.ScriptTask;
			} 
				else if (typeof (GetInventoryTask) == taskType)
			{
				pt = Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.GetInventoryTask;
			}
			// None is returned for any type not listed above.
			return pt;
		}

		public int GetTaskPermissionType(int jobId, int condition, int task)
		{
			return (int) GetPermissionType(jobId, condition, task);
		}

        /// <summary>
        /// Returns true whenever Demand returns; the integer is cast straight to PermissionType
        /// without a range check.
        /// </summary>
        public bool CheckPermission(int destFolderId, Int32 permission)
        {
            Brareza.DSSDK.Security.DeploymentServerPermission.Demand(this.Identity, (Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType) permission, destFolderId);
            return true;
        }

		/// <summary>
		/// Remove the task from the current condition based on the Job Id, Condition Id and Task Id.
		///  This method calls the remove stored procedure
		/// </summary>
		/// <returns></returns>
		public bool Remove()
		{
			// The permission for this task's type is demanded against the job id before the delete
			// runs.
			Brareza.DSSDK.Security.DeploymentServerPermission.Demand(this.Identity, GetPermissionType(this.jobId, this.condition, this.task), this.jobId);
			string[] paramNames = {"event_id", "cond_seq", "task_seq"};
			object[] paramValues = {jobId, condition, task};
			int r;
			// Returns true only when del_task reports affected rows; zero rows copies the database
			// error.
			r = this.Database.ExecuteNonQuery("del_task", paramNames, paramValues);
			if (r == 0)
			{
				errorMessage = Database.ErrorMessage;
			}
			return (r>0);
		}

		// Function returns the return code information

		public DataTable GetReturnCodes()
		{
			return this.ReturnCodes;
		}

		/// <summary>
		/// Scans for the row whose code is the string "default" and returns its handler, or -1 when
		/// no such row exists, which UpdateReturnCodes treats as missing.
		/// </summary>
		public int GetDefaultHandler()
		{
			foreach(DataRow r in this.ReturnCodes.Rows)
			{
				if ((r["code"].GetType()== typeof(String))
					&&(r["code"].ToString() == "default"))
				{
					return Brareza.DSSDK.Database.ExpressDatabase.ConvertInt(r["handler"]);
				}
			}
			return -1;
		}

		public bool SetDefaultHandler(ReturnCodeHandler code)
		{
			// The existing row is dropped first because adding a second "default" would break the
			// primary key.
			DataRow r = this.ReturnCodes.Rows.Find("default");
			if (r != null)
				r.Delete();
			// Only code and handler are given, so status and user_message of the new default row
			// are null; the method returns false on every path.
			this.ReturnCodes.Rows.Add(new object[] {"default", (int)code});
			return false;
		}
		public int GetDefaultSuccessHandler()
		{
			DataRow [] r;
			// Returns the handler of the first row the "code='0'" filter matches, or -1 when none
			// match.
			r = ReturnCodes.Select("code='0'");
			if (r.Length > 0)
					return Brareza.DSSDK.Database.ExpressDatabase.ConvertInt(r[0]["handler"]);
			return -1;
		}

		public bool SetDefaultSuccessHandler(ReturnCodeHandler handler)
		{
			// Looks up the integer key 0, so a string "0" code would not be found here.
			DataRow r = this.ReturnCodes.Rows.Find(0);
			if (r != null)
				r.Delete();
			// The replacement row has status Success and no user message; false is returned on
			// every path.
			this.ReturnCodes.Rows.Add(new object[] {0, handler, ReturnCodeStatus.Success});

			return false;
		}

		/// <summary>
		/// Calling this with a null code throws, since GetType is called on it before any other
		/// check.
		/// </summary>
		public bool SetReturnCode(object code, int handler)
		{
			// Any string code other than "default" is rejected and logged; non-string codes pass
			// this check.
			if ((code.GetType() == typeof(String)) && 
				((String) code).CompareTo("default") !=0)
			{
				this.errorMessage = String.Format(this.resources.GetString("ErrorInvalidReturnCode"), code);
				dmlog.LogEvent(Brareza.DSSDK.Tools.DMLogLevel.Error, "ReturnCode", errorMessage);
				return false;
			}
			// The handler must be Stop (0), Continue (1) or a value Job.IsJobId accepts; for
			// example 1 passes without the job check.
			if ((handler != (int)ReturnCodeHandler.Continue) 
				&& (handler != (int)ReturnCodeHandler.Stop)
				&& !Job.IsJobId(handler)
				)
			{
				this.errorMessage = String.Format(this.resources.GetString("ErrorInvalidReturnCodeHandler"), code, handler);
				dmlog.LogEvent(Brareza.DSSDK.Tools.DMLogLevel.Error, "ReturnCode", errorMessage);
				return false;
			}

			DataRow r = this.ReturnCodes.Rows.Find(code);
			if (r != null)
				r.Delete();
			// Only code and handler are set, so status and user_message stay null for this row.
			object [] c = { code, handler};
			this.ReturnCodes.Rows.Add(c);
			return true;
		}

		public bool SetReturnCode(object code, int handler, int status, string message)
		{
			if ((code.GetType() == typeof(String)) && 
				((string) code).CompareTo("default") !=0)
			{
				this.errorMessage = String.Format(this.resources.GetString("ErrorInvalidReturnCode"), code);
				dmlog.LogEvent(Brareza.DSSDK.Tools.DMLogLevel.Error, "ReturnCode", errorMessage);
				return false;
			}
			if ((handler != (int)ReturnCodeHandler.Continue) 
				&& (handler != (int)ReturnCodeHandler.Stop)
				&& !Job.IsJobId(handler)
				)
			{
				this.errorMessage = String.Format(this.resources.GetString("ErrorInvalidReturnCodeHandler"), code, handler);
				dmlog.LogEvent(Brareza.DSSDK.Tools.DMLogLevel.Error, "ReturnCode", errorMessage);
				return false;
			}
			// Status must be Failure (0) or Success (1); for example 2 is rejected and logged.
			if ((status != (int)ReturnCodeStatus.Success) 
				&& (status != (int)ReturnCodeStatus.Failure)
				)
			{
				this.errorMessage = String.Format(this.resources.GetString("ErrorInvalidReturnCodeHandler"), code, handler);
				dmlog.LogEvent(Brareza.DSSDK.Tools.DMLogLevel.Error, "ReturnCode", errorMessage);
				return false;
			}

			DataRow r = this.ReturnCodes.Rows.Find(code);
			if (r != null)
				r.Delete();
			object [] c = { code, handler, status, message};
			this.ReturnCodes.Rows.Add(c);
			return true;
		}

		/// <summary>
		/// Only integer codes can be removed this way; false is returned whether or not a row was
		/// found.
		/// </summary>
		public bool RemoveReturnCode(int code)
		{
			bool success = false;
			DataRow r = this.ReturnCodes.Rows.Find(code);
			if (r != null)
				r.Delete();
			return success;
		}

		/// <summary>
		/// Clearing also drops the default row, so one is re-added with Stop to keep a default
		/// present.
		/// </summary>
		public void ClearReturnCodes()
		{
			this.ReturnCodes.Rows.Clear();
			this.SetDefaultHandler(ReturnCodeHandler.Stop);
		}

		public bool LoadReturnCodes(int jobId, int condition, int task)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;
			return LoadReturnCodes();
		}

		public bool LoadReturnCodes()
		{
			// Reading needs only a valid deployment identity, not the task-type permission that
			// Remove and UpdateReturnCodes demand.
			Brareza.DSSDK.Security.DeploymentServerIdentity.Demand(this.Identity);
			bool loaded = false;
			string[] paramNames = {"jobId", "condSeq", "taskSeq"};
			object[] paramVals = {jobId, condition, task};
			DataSet ds = new DataSet("ReturnCodes");

			if (Database.GetDataSet("wc_sel_return_codes", paramNames, paramVals, ref ds))
			{
				// The table, including any default row, is emptied only after the query succeeds;
				// if the result has no "default" row, GetDefaultHandler later returns -1.
				this.ReturnCodes.Rows.Clear();
				foreach(DataRow r in ds.Tables[0].Rows)
				{
					object code;
					// String codes such as "default" stay strings; every other code goes through
					// ConvertInt so that Find and the int checks in UpdateReturnCodes match it.
					if (r["code"].GetType()== typeof(string))
					{
						code = Brareza.DSSDK.Database.ExpressDatabase.ConvertString(r["code"]);
					}
					else
					{
						code = Brareza.DSSDK.Database.ExpressDatabase.ConvertInt(r["code"]);
					}
					// Values are added by position: the database "result" column fills status and
					// the database "status" column fills user_message.
					object [] addRow = { code, 
										   Brareza.DSSDK.Database.ExpressDatabase.ConvertInt(r["handler"]),
										   Brareza.DSSDK.Database.ExpressDatabase.ConvertInt(r["result"]),
										   Brareza.DSSDK.Database.ExpressDatabase.ConvertString(r["status"])};
					this.ReturnCodes.Rows.Add(addRow);
				}
				loaded = true;
			}
			else
			{
				// On failure the in-memory table is left as it was and the error is logged.
				this.errorMessage = Database.ErrorMessage;
				dmlog.LogEvent(Brareza.DSSDK.Tools.DMLogLevel.Error, "ReturnCode", this.Database.ErrorMessage);
				loaded = false;
			}
			return loaded;
		}

		public bool UpdateReturnCodes()
		{
			// Demands the task-type permission for this job, then replaces every stored code for
			// the task with the current table.
			Brareza.DSSDK.Security.DeploymentServerPermission.Demand(this.Identity, GetPermissionType(this.jobId, this.condition, this.task), this.jobId);
			int succeeded = 0;
			string[] paramNames = {"jobId", "condSeq", "taskSeq"};
			object[] paramVals = {jobId, condition, task};
			// All stored codes for the task are deleted first and the result is not checked, so a
			// later failure leaves only the codes inserted before it.
			this.Database.ExecuteNonQuery("wc_del_return_codes", paramNames, paramVals);
			// Remove all non int type of codes except for default
			for (int i = ReturnCodes.Rows.Count-1; i > -1; i--)
			{
				// Walking from the last index down means removing a row doesn't shift rows still
				// to be visited; string codes other than "default" are removed from the table
				// itself, not just skipped.
				DataRow d = ReturnCodes.Rows[i];
				if ((d["code"].GetType() != typeof(int))
					&& String.Compare((string) d["code"], "default", false) !=0)
				{
					ReturnCodes.Rows.Remove(d);
				}
			}
			// A missing default row is added with Continue here, unlike the Stop that the
			// constructor and ClearReturnCodes use.
			int defaultHandler = GetDefaultHandler();
			if (defaultHandler == -1 )
			{
				SetDefaultHandler(ReturnCodeHandler.Continue);
				defaultHandler = (int) ReturnCodeHandler.Continue;
			}
			paramNames = new string[] {"jobId", "condSeq", "taskSeq", "handler"};
			paramVals = new Object[] {jobId, condition, task,defaultHandler};
			// The default handler is saved with its own procedure, and the per-code inserts run
			// only if this reports affected rows.
			succeeded = this.Database.ExecuteNonQuery("wc_upd_default_task_handler",paramNames, paramVals);

			if (succeeded > 0)
			{
				paramNames = new string[] {"jobId", "condSeq", "taskSeq", "code", "handler", "result", "status"};
				foreach (DataRow r in ReturnCodes.Rows)
				{
					// Only integer codes are inserted, so the "default" row is never written
					// through wc_ins_return_codes.
					if (r["code"].GetType() == typeof(int))
					{

						paramVals = new Object[] {jobId, condition, task, 
													 Brareza.DSSDK.Database.ExpressDatabase.ConvertInt(r["code"]),
													 Brareza.DSSDK.Database.ExpressDatabase.ConvertInt(r["handler"]),
													 Brareza.DSSDK.Database.ExpressDatabase.ConvertInt(r["status"]),
													 Brareza.DSSDK.Database.ExpressDatabase.ConvertString(r["user_message"])};
						succeeded = this.Database.ExecuteNonQuery("wc_ins_return_codes",paramNames, paramVals);
                        
						// The first insert that affects no rows stops the loop, and the method
						// then returns false.
						if (succeeded == 0)
						{
                            this.errorMessage = Database.ErrorMessage;
							break;
						}
					}
				}

			}
			else
			{
                this.errorMessage = Database.ErrorMessage;
				dmlog.LogEvent(Brareza.DSSDK.Tools.DMLogLevel.Error, "ReturnCode", this.Database.ErrorMessage);
			}
			// The result reflects only the last database call made: the default update or the
			// final insert.
			return (succeeded>0);
		}

		#region ListFunctions

		/// <summary>
		/// This function returns a dataset with the following collections of table data:
		/// BootOption
		/// </summary>
		/// <returns>the dataset</returns>
		public DataSet GetBootOptionList()
		{
			DataSet ds = new DataSet();
			// The flag returned by GetDataSet is ignored, so the dataset is returned either way,
			// with its table named BootOption.
			Database.GetDataSet("wc_sel_boot_options", null, null, ref ds, "BootOption");
			return ds;
		}

		/// <summary>
		/// This function will return information for any listed entity.
		///
		/// The following table will be returned:
		///			"eventId"		- the event Id of the item in this condition
		///			"seq"			- the task sequence number of the item
		///			"path"			- the path/name of the item
		///			"target"		- the target of the configure task
		///			"workingFolder"	- the working folder of the script
		///			"description"	- the description for the script
		///			"args"			- the arugments to this item
		///			"returnCode"	- the return code value to look for
		///			"highestReturn"	- the highest value that will be accepted as a return code
		///			"processType"	- BlockingProcess, NonBlockingProcess, ScriptBlockingProcess,
		///								S-BProcess
		/// </summary>
		/// <param name="jobId">the eventID for the conditional item</param>
		/// <param name="condition">the sequence number for the expected conditional set</param>
		/// <returns></returns>
		public DataSet GetConditionItemData(int jobId, int condition)
		{
			string[] paramNames = { "event_id", "seq_id" };
			object[] paramVals = { jobId, condition };
			DataSet ds = new DataSet();
			// Rows for the job and condition are read into a table named ProcType, and the dataset
			// is returned without checking the GetDataSet result.
			Database.GetDataSet("wc_sel_condition_items_data", paramNames, paramVals, ref ds, "ProcType");
			return ds;
		}
		#endregion
	}
}
