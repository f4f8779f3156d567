/*
 * Models a job's script task and stores it through stored procedures: Add writes with
 * wc_ins_script_task, Update with wc_upd_script_task and Load reads with wc_sel_script_task, each
 * after a permission or identity demand on Identity. The long Add and Update overloads set their
 * extra fields and then delegate to shorter ones, ending in the parameterless override, which
 * sends two parallel arrays of parameter names and values. Script text and script file exclude
 * each other, and whichever is empty is written as DBNull. GetCloneData and Clone move the task as
 * encrypted XML of a one-row DataSet whose columns depend on TargetDSVersion.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;

namespace Brareza.DSSDK.Task
{
	[Guid("837A0797-6DF2-48d5-8A31-29FA43E1D568")]
	public sealed class ScriptTask : AxTask
	{
		/// <summary>
		/// Stored as its int value in the window column and cast back on Load and Clone, so the
		/// numbers have to stay as they are for saved tasks to read back correctly.
		/// </summary>
		public enum WindowState : int
		{
			Minimized = 0,
			Normal	  = 1,
			Maximized = 2,
            Hidden = 3
		}
		
		private string scriptFile = "";
		private string script = "";
		private string description = "";
		private AxTask.OSType platform = AxTask.OSType.Windows;
		private WindowState window;
		private string username = "";
		/// <summary>
		/// Holds the password in AESPassword-encrypted form; the default is the encrypted empty
		/// string, and SetPassword encrypts before storing.
		/// </summary>
		private string password = AESPassword.Encrypt("");
		/// <summary>
		/// When true, Add and Update write runWhenClientConnected as the location value instead of
		/// 0.
		/// </summary>
		private bool runAtServer;
		private string commandLine = "";
		private int executionMode = 1;
        /// <summary>
        /// Defaults to 1; it reaches the database only as the location value while runAtServer is
        /// true, and Load refreshes it only when the stored location is at least 1.
        /// </summary>
        private int runWhenClientConnected = 1;

		public string ScriptFile
		{
			get { return scriptFile; }
			// Null or empty values are ignored, so this setter cannot clear the file; a non-empty
			// value clears script, so at most one of the two is set through the properties.
			set 
			{ 
				if( value != null && value.Length > 0 )
				{
					script = "";
					scriptFile = value;
				}
			}
		}

		public string Script		
		{
			get { return script; }
			// Mirrors ScriptFile: a non-empty value clears scriptFile, and null or empty input
			// leaves both fields as they were.
			set 
			{ 
				if( value != null && value.Length > 0 )
				{
					scriptFile = "";
					script = value;
				}
			}
		}

		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		public AxTask.OSType Platform
		{
			get { return platform; }
			set { platform = value; }
		}

		public WindowState Window
		{
			get { return window; }
			set { window = value; }
		}

		public bool RunAtServer
		{
			get { return runAtServer; }
			set { runAtServer = value; }
		}

		public string Username
		{
			get { return username; }
			set { username = value; }
		}

		/// <summary>
		/// There is no getter; the plain value is encrypted here, and only the encrypted form is
		/// sent by Add and Update.
		/// </summary>
		public void SetPassword( string password )
		{
			this.password = AESPassword.Encrypt( password );
		}

		public string CommandLine
		{
			get { return commandLine; }
			set { commandLine = value; }
		}

		public int ExecutionMode
		{
			get { return executionMode; }
			set { executionMode = value; }
		}
        public int RunWhenClientConnected
        {
            get { return runWhenClientConnected; }
            set { runWhenClientConnected = value; }
        }

        public ScriptTask() { }

        /// <summary>
        /// Both scriptFile and script must be non-null because they are trimmed. Since Script is
        /// assigned second, passing both non-empty keeps only the script text, and passing both
        /// empty keeps whatever the fields held before. The result is whatever the parameterless
        /// Add returns.
        /// </summary>
        public int Add(int jobId, int condition, string scriptFile, string script, string description,
            AxTask.OSType platform, bool runAtServer, WindowState window, string username,
            string password)
		{
            this.jobId = jobId;
			this.condition = condition;
			ScriptFile = scriptFile.Trim();
			Script = script.Trim();
			this.description = description;
			this.platform = platform;
			this.runAtServer = runAtServer;
			this.window = window;
			Username = username;
			SetPassword( password );

			return Add();
		}

        /// <summary>
        /// Sets command line, PXE boot option and execution mode, then delegates;
        /// runWhenClientConnected and the boot image architecture keep their current values.
        /// </summary>
        public int Add(int jobId, int condition, string scriptFile, string script, string description, AxTask.OSType platform, bool runAtServer, WindowState window, string username, string password, string commandline, int pxePreBootOption, int executionMode)
        {
            this.commandLine = commandline;
            this.pxePreBootOption = pxePreBootOption;
            this.executionMode = executionMode;

            return Add(jobId, condition, scriptFile, script, description, platform, runAtServer, window, username, password);
        }

        /// <summary>
        /// Same as the previous overload, but also sets runWhenClientConnected, which the
        /// parameterless Add writes as the location value only when runAtServer is true.
        /// </summary>
        public int Add(int jobId, int condition, string scriptFile, string script, string description, AxTask.OSType platform, bool runAtServer, WindowState window, string username, string password, string commandline, int pxePreBootOption, int executionMode, int runWhenClientConnected)
        {
            this.commandLine = commandline;
            this.pxePreBootOption = pxePreBootOption;
            this.executionMode = executionMode;
            this.runWhenClientConnected = runWhenClientConnected;
            return Add(jobId, condition, scriptFile, script, description, platform, runAtServer, window, username, password);
        }

        /// <summary>
        /// Outermost overload: sets the boot image architecture, then passes down the chain to the
        /// parameterless Add.
        /// </summary>
        public int Add(int jobId, int condition, string scriptFile, string script, string description, AxTask.OSType platform, bool runAtServer, WindowState window, string username, string password, string commandline, int pxePreBootOption, int executionMode, int runWhenClientConnected, int bootImageCPUArchitecture)
        {
            this.bootImageCPUArchitecture = bootImageCPUArchitecture;
            return Add(jobId, condition, scriptFile, script, description, platform, runAtServer, window, username, password, commandline, pxePreBootOption, executionMode, runWhenClientConnected);
        }

		/// <summary>
		/// Demands script-task permission for jobId before any database call, then inserts through
		/// wc_ins_script_task and returns the result of the base Add.
		/// </summary>
		public override int Add()
		{
			DeploymentServerPermission.Demand( Identity, DeploymentServerPermission.PermissionType.ScriptTask, jobId );

			// Names are matched to the values in val by position, so a change to one array has to
			// be made in the other at the same index.
			string[] fields = { "jobId", 
								  "condSeq",
								  "scriptFile",
								  "script",
								  "description",
								  "platform",
								  "runAtServer",
								  "window",
								  "username",
								  "password",
								  "addlcmdline",
								  "bootoption_id",
                                  "execution_mode",
                                  "bootimage_arch"
							  };

			// Folds two properties into one value: runAtServer true with runWhenClientConnected 1
			// writes 1, while runAtServer false writes 0 whatever runWhenClientConnected holds.
			int runAtServerValue = ( runAtServer ) ? runWhenClientConnected : 0;
            // An empty scriptFile or script is sent as DBNull rather than an empty string, so the
            // unused one of the pair is stored as null.
            object[] val = {
							   jobId,
							   condition,
			                   scriptFile.Length == 0 ? (object)DBNull.Value : scriptFile,
							   script.Length == 0 ? (object)DBNull.Value : script,
							   description,
							   (int)platform,
							   runAtServerValue,
							   (int)window,
							   username,
							   password,
							   commandLine,
							   pxePreBootOption,
                               executionMode,
                               bootImageCPUArchitecture
						   };

            return Add("wc_ins_script_task", fields, val);
		}

		/// <summary>
		/// Fills the fields from the row that GetTaskDataSet finds by jobId, condition and task, so
		/// those keys have to be set first. It returns false and changes nothing unless exactly one
		/// table with exactly one row comes back.
		/// </summary>
		public override bool Load()
		{
            DeploymentServerIdentity.Demand(Identity);

			bool ret = false;
			
			DataSet ds = GetTaskDataSet();

			if( ds.Tables.Count == 1 && ds.Tables[0].Rows.Count == 1 )
			{
				DataRow row = ds.Tables[0].Rows[0];

				scriptFile = ExpressDatabase.ConvertString(row["script_file"]);
				script = ExpressDatabase.ConvertString(row["script"]);
				description = ExpressDatabase.ConvertString(row["description"]);
				platform = (AxTask.OSType)ExpressDatabase.ConvertInt(row["os_reqd"]);
				window = (WindowState)ExpressDatabase.ConvertInt(row["window"]);
				// Any location of 1 or more means run at server, and that same number becomes
				// runWhenClientConnected; a location of 0 leaves runWhenClientConnected at its
				// previous value. Traced with Add, a task saved with runAtServer true and
				// runWhenClientConnected 0 is written with location 0 and reads back with
				// runAtServer false.
				runAtServer = (ExpressDatabase.ConvertInt(row["location"]) >= 1) ? true : false;
                if(runAtServer)
                    runWhenClientConnected = ExpressDatabase.ConvertInt(row["location"]);
				username = ExpressDatabase.ConvertString(row["username"]);
				// The column is copied as is rather than through SetPassword, so it is not
				// encrypted a second time.
				password = ExpressDatabase.ConvertString(row["password"]);
				commandLine = ExpressDatabase.ConvertString(row["addl_cmdline"]);
                pxePreBootOption = ExpressDatabase.ConvertInt(row["bootoption_id"]);
                bootImageCPUArchitecture = ExpressDatabase.ConvertInt(row["boot_image_cpu_arch"]);
				executionMode = ExpressDatabase.ConvertInt(row["execution_mode"]);

                // Return codes are loaded only when the task row was found.
                LoadReturnCodes();
				ret = true;
			}

			return ret;
		}

        /// <summary>
        /// Returns the DataSet even when the stored procedure call fails; in that case the database
        /// error text is copied into errorMessage, and Load's table and row count check decides
        /// whether anything was found.
        /// </summary>
        public DataSet GetTaskDataSet()
        {
            DeploymentServerIdentity.Demand(Identity);

            bool ret = false;

            string[] fields = { "jobId", "condSeq", "taskSeq" };
            object[] vals = { jobId, condition, task };

            DataSet ds = new DataSet("ScriptTask");

            ret = Database.GetDataSet("wc_sel_script_task", fields, vals, ref ds);
            if (!ret)
                errorMessage = Database.ErrorMessage;

            return ds;
        }

        #region Update() methods

        /// <summary>
        /// Like Add, but also takes task, the third key. The password is encrypted here directly,
        /// which has the same effect as SetPassword, and the same null and empty rules for
        /// scriptFile and script apply.
        /// </summary>
        public bool Update(int jobId, int condition, int task, string scriptFile, string script,
            string description, AxTask.OSType platform, bool runAtServer, WindowState window,
            string username, string password)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;
			ScriptFile = scriptFile.Trim();
			Script = script.Trim();
			this.description = description;
			this.platform = platform;
			this.runAtServer = runAtServer;
			this.window = window;
			Username = username;
			this.password = AESPassword.Encrypt( password );

			return Update();
		}

        /// <summary>
        /// Sets command line, boot option and execution mode, then delegates to the basic Update.
        /// </summary>
        public bool Update(int jobId, int condition, int task, string scriptFile, string script, string description, AxTask.OSType platform, bool runAtServer, WindowState window, string username, string password, string commandline, int pxePreBootOption, int executionMode)
        {
            this.commandLine = commandline;
            this.pxePreBootOption = pxePreBootOption;
            this.executionMode = executionMode;

            return Update(jobId, condition, task, scriptFile, script, description, platform, runAtServer, window, username, password);
        }

        /// <summary>
        /// Also sets runWhenClientConnected before delegating, so a run-at-server task is written
        /// with that location value.
        /// </summary>
        public bool Update(int jobId, int condition, int task, string scriptFile, string script, string description, AxTask.OSType platform, bool runAtServer, WindowState window, string username, string password, string commandline, int pxePreBootOption, int executionMode, int runWhenClientConnected)
        {
            this.commandLine = commandline;
            this.pxePreBootOption = pxePreBootOption;
            this.executionMode = executionMode;
            this.runWhenClientConnected = runWhenClientConnected;
            return Update(jobId, condition, task, scriptFile, script, description, platform, runAtServer, window, username, password);
        }

        /// <summary>
        /// Sets the boot image architecture, then passes down the chain to the parameterless
        /// Update.
        /// </summary>
        public bool Update(int jobId, int condition, int task, string scriptFile, string script, string description, AxTask.OSType platform, bool runAtServer, WindowState window, string username, string password, string commandline, int pxePreBootOption, int executionMode, int runWhenClientConnected, int bootImageCPUArchitecture)
        {
            this.bootImageCPUArchitecture = bootImageCPUArchitecture;
            return Update(jobId, condition, task, scriptFile, script, description, platform, runAtServer, window, username, password, commandline, pxePreBootOption, executionMode, runWhenClientConnected);
        }

        /// <summary>
        /// Demands script-task permission for jobId and updates through wc_upd_script_task. The
        /// arrays match Add's, with taskSeq added at the third position, and location and DBNull
        /// are handled the same way.
        /// </summary>
        public override bool Update()
		{
			DeploymentServerPermission.Demand( Identity, DeploymentServerPermission.PermissionType.ScriptTask, jobId );

			string[] fields = { "jobId", 
								  "condSeq",
								  "taskSeq",
								  "scriptFile", 
								  "script",
								  "description",
								  "platform",
								  "runAtServer",
								  "window",
								  "username",
								  "password",
								  "addlcmdline",
								  "bootoption_id",
                                  "execution_mode",
                                  "bootimage_arch"
							  };

            int runAtServerValue = (runAtServer) ? runWhenClientConnected : 0;
			object[] val = { 

							   jobId,
							   condition,
							   task,
			                   scriptFile.Length == 0 ? (object)DBNull.Value : scriptFile,
							   script.Length == 0 ? (object)DBNull.Value : script,
							   description,
							   (int)platform,
							   runAtServerValue,
							   (int)window,
							   username,
							   password,
							   commandLine,
							   pxePreBootOption,
                               executionMode,
                               bootImageCPUArchitecture
						   };

            return Update("wc_upd_script_task", fields, val);
		}

        #endregion

        /// <summary>
        /// Reads a task from GetCloneData output: the argument is AES-decrypted, read as UTF-8 XML
        /// into the GetDataSet schema, and the first row is copied into the fields. Any exception,
        /// such as a missing row or column, is stored through StoreErrorMessage and gives a false
        /// result; fields assigned before the failure keep their new values.
        /// </summary>
        public override bool Clone(string cloneData)
        {
            bool ret = true;
            try
            {
                DataSet ds = this.GetDataSet();

				UTF8Encoding encoding		= new UTF8Encoding();
				byte[] cloneDataBytes		= encoding.GetBytes(AESPassword.Decrypt(cloneData));

				MemoryStream memoryStream	= new MemoryStream(cloneDataBytes);

				ds.ReadXml(memoryStream);

                DataRow row = ds.Tables[0].Rows[0];

                // Unlike the property setters, these assignments can leave a field null when the
                // XML holds DBNull, and they do not clear the other field of the pair.
                scriptFile = System.Convert.IsDBNull(row["scriptFile"]) ? null : System.Convert.ToString(row["scriptFile"]);
                script = System.Convert.IsDBNull(row["script"]) ? null : System.Convert.ToString(row["script"]);
				description = System.Convert.ToString(row["description"]);
				platform = (AxTask.OSType)System.Convert.ToInt32(row["platform"]);
				runAtServer = System.Convert.ToBoolean(row["runAtServer"]);
				window = (WindowState)System.Convert.ToInt32(row["window"]);
				username = System.Convert.ToString(row["username"]);
				password = System.Convert.ToString(row["password"]);
                commandLine = System.Convert.ToString(row["addl_cmdline"]);
                // A non-zero boot option is not copied by id; its type and description are looked
                // up with wc_sel_bootoption_id to find the matching local id.
                if (ExpressDatabase.ConvertInt(row["bootoption_id"]) != 0)
                {
                    int bType = ExpressDatabase.ConvertInt(row["boottype"]);
                    string bDesc = ExpressDatabase.ConvertString(row["bootDescription"]);
                    string[] fields = { "bootoption_type", "bootoption_desc" };
                    object[] vals = { bType, bDesc };
                    DataSet result = new DataSet();
                    this.Database.GetDataSet("wc_sel_bootoption_id", fields, vals, ref result);
                    if (result.Tables[0].Rows.Count != 0)
                    {
                        this.pxePreBootOption = ExpressDatabase.ConvertInt(result.Tables[0].Rows[0]["bootoption_id"]);
                        int cpusSupported = ExpressDatabase.ConvertInt(result.Tables[0].Rows[0]["cpus_supported"]);
                        int cloneCPU = ExpressDatabase.ConvertInt(row["bootImageCPUArch"]);
                        // Takes the cloned architecture only when all of its bits are in
                        // cpus_supported: with cpus_supported 3 and a cloned value of 2, 3 & 2 is
                        // 2, so it is taken; with 4, 3 & 4 is 0, so the previous value stays.
                        if ((cpusSupported & cloneCPU) == cloneCPU)
                        {
                            this.bootImageCPUArchitecture = cloneCPU;
                        }
                    }
                }
                else
                {
                    // With a zero boot option, the id stays 0 and only the boot description is
                    // carried over.
                    pxePreBootOption = ExpressDatabase.ConvertInt(row["bootoption_id"]);
                    this.BootDescription = ExpressDatabase.ConvertString(row["bootDescription"]);
                }
                ExecutionMode = ExpressDatabase.ConvertInt(row["execution_mode"]);
                // Guards against clone data read without this column; in that case
                // runWhenClientConnected keeps its current value.
                if(row.Table.Columns.Contains("runWhenClientConnected") && row["runWhenClientConnected"] != null)
                    runWhenClientConnected = ExpressDatabase.ConvertInt(row["runWhenClientConnected"]);


            }
            catch (System.Exception x)
            {
                this.StoreErrorMessage(ref x);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Writes the fields as one row in the GetDataSet schema, converts the set to XML, and
        /// returns it AES-encrypted, which is the form Clone expects. The row values have to follow
        /// GetDataSet's column order; for targets 6.1 and 6.5 that schema has no
        /// runWhenClientConnected column, so the value is left out of the row.
        /// </summary>
        public override string GetCloneData()
        {
            DataSet ds = this.GetDataSet();
            if (TargetDSVersion.Equals("6.5") || TargetDSVersion.Equals("6.1"))
            {
                ds.Tables[0].Rows.Add(new object[] { this.scriptFile, this.script, this.description, this.platform, this.runAtServer, this.window, this.username, this.password, this.commandLine, this.pxePreBootOption, this.BootType, this.BootDescription, this.bootImageCPUArchitecture, this.executionMode });
            }
            else
            {
                ds.Tables[0].Rows.Add(new object[] { this.scriptFile, this.script, this.description, this.platform, this.runAtServer, this.runWhenClientConnected, this.window, this.username, this.password, this.commandLine, this.pxePreBootOption, this.BootType, this.BootDescription, this.bootImageCPUArchitecture, this.executionMode });
            }				

            string clmsg = ds.GetXml();

            return AESPassword.Encrypt( clmsg );
        }

        /// <summary>
        /// Builds the empty one-table schema shared by GetCloneData and Clone. Its column order
        /// fixes the positional rows in GetCloneData, and runWhenClientConnected sits after
        /// runAtServer only for targets other than 6.1 and 6.5.
        /// </summary>
        private DataSet GetDataSet()
        {
            DataSet ds = new DataSet("ScriptTask");
            DataTable table = ds.Tables.Add();
            table.TableName = "ScriptTask";
            table.Columns.Add("scriptFile", typeof(System.String));
            table.Columns.Add("script", typeof(System.String));
            table.Columns.Add("description", typeof(System.String));
            table.Columns.Add("platform", typeof(System.Int32));
            table.Columns.Add("runAtServer", typeof(System.Boolean));
            if (!TargetDSVersion.Equals("6.1") && !TargetDSVersion.Equals("6.5"))
                table.Columns.Add("runWhenClientConnected", typeof(System.Int32));
            table.Columns.Add("window", typeof(System.Int32));
            table.Columns.Add("username", typeof(System.String));
            table.Columns.Add("password", typeof(System.String));
            table.Columns.Add("addl_cmdline", typeof(System.String));
            table.Columns.Add("bootoption_id",typeof(System.Int32));
            table.Columns.Add("boottype", typeof(System.Int32));
            table.Columns.Add("bootDescription", typeof(System.String));
            table.Columns.Add("bootImageCPUArch", typeof(System.Int32));
            table.Columns.Add("execution_mode", typeof(System.Int32));

            return ds;
        }
	}
}
