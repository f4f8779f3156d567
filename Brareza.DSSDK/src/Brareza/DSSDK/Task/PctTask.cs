/*
 * Holds the settings of a PC Transplant capture task and writes them to the job through the
 * wc_ins_pct_task and wc_upd_pct_task procedures, reading them back with wc_sel_pct_task.
 * Passwords are kept only in the form AESPassword.Encrypt returns: SetPassword, SetPackagePassword
 * and the argument overloads of Add and Update encrypt before storing, and Load keeps the database
 * text as it is. An optional PctCondition travels as three nullable parameters when saved and as
 * three int columns in clone data. GetCloneData and Clone exchange one row of the private
 * GetDataSet layout as encrypted XML, so both must agree on its column names and order.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Runtime.InteropServices;

using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;

namespace Brareza.DSSDK.Task
{
	/// <summary>
	/// Represents a PC Transplant capture task
	/// </summary>
    [Guid("88ED3222-BA7B-4673-9AA7-0EDA89B6ED39")]
    public sealed class PctTask : AxTask
	{
		private string filename = "";
		private string targetDirectory = "";
		private string commandLine = "";
		private string username = "";
		/// <summary>
		/// Holds encrypted text; there is no getter, and it is only set through SetPassword,
		/// SetPackagePassword, the argument overloads, Load and Clone.
		/// </summary>
		private string password = "";
		private string packagePassword = "";
		private bool domainUsers = false;
		private bool localUsers = false;
		private string customUsers = "";
		private string customGroups = "";
		/// <summary>
		/// Null means no capture condition; Add and Update then send DBNull for condOffset,
		/// condType and dateType.
		/// </summary>
		private PctCondition captureCondition = null;

		/// <summary>
		/// Properties
		/// </summary>
		public string Filename
		{
			get { return filename; }
			set { filename = value; }
		}

		public string TargetDirectory
		{
			get { return targetDirectory; }
			set { targetDirectory = value; }
		}

		public string CommandLine
		{
			get { return commandLine; }
			set { commandLine = value; }
		}

		public string Username
		{
			get { return username; }
			set { username = value; }
		}

		public void SetPassword(string password)
		{
			// The plain text is encrypted at once, and only the encrypted form is kept and later
			// saved.
			this.password = AESPassword.Encrypt(password);
		}

		public void SetPackagePassword(string password)
		{
			this.packagePassword = AESPassword.Encrypt(password);
		}
		
		public bool DomainUsers
		{
			get { return domainUsers; }
			set { domainUsers = value; }
		}

		public bool LocalUsers
		{
			get { return localUsers; }
			set { localUsers = value; }
		}

		public string CustomUsers
		{
			get { return customUsers; }
			set { customUsers = value; }
		}

		public string CustomGroups
		{
			get { return customGroups; }
			set { customGroups = value; }
		}

		public PctCondition CaptureCondition
		{
			get { return captureCondition; }
			set { captureCondition = value; }
		}
        /// <summary>
        /// Saved as condOffset (Value), condType (Condition) and dateType (Date), and loaded from
        /// last_value, last_accessed and last_scale.
        /// </summary>
        [System.Serializable]
        public class PctCondition 
        {
            public enum ConditionType 
            {
                Accessed = 1,
                /// <summary>
                /// Created is 0, so a Created condition with a Value of 0 is read back as no
                /// condition at all by both Load and Clone.
                /// </summary>
                Created = 0
            }
            public enum DateType 
            {
                Days = 0,
                Months = 1
            }
            public int Value;
            public ConditionType Condition;
            public DateType Date;
        }
        public PctTask() {}
        /// <summary>
        /// The two passwords arrive in plain text and are encrypted before being kept; the other
        /// arguments are copied as given, and the parameterless Add then saves them.
        /// </summary>
        public int Add(int jobId, int condition, string filename, string targetDirectory, string commandLine, string username, string password, string packagePassword, bool domainUsers, bool localUsers, string customUsers, string customGroups, PctCondition captureCondition)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.filename = filename;
			this.targetDirectory = targetDirectory;
			this.commandLine = commandLine;
			this.username = username;
			this.password = AESPassword.Encrypt(password);
			this.packagePassword = AESPassword.Encrypt(packagePassword);
			this.domainUsers = domainUsers;
			this.localUsers = localUsers;
			this.customUsers = customUsers;
			this.customGroups = customGroups;
			this.captureCondition = captureCondition;

			return Add();
		}
		
		/// <summary>
		/// Create PC Transplant capture task
		/// </summary>
		/// <returns></returns>
        public override int Add()
		{
			// The check runs before any parameter is built or sent, and it uses PctTask permission
			// on the job rather than Modify.
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.PctTask, jobId);

			string[] parameters = {"jobId", "condSeq", "filename", "directory", "commandLine", "username", "password", "pkgPassword", "domain", "local", "customUsers", "customGroups","condOffset", "condType", "dateType"};

			// The procedure takes the two flags as 1 or 0.
			int domain = ((domainUsers) ? 1 : 0);
			int local = ((localUsers) ? 1 : 0);

			// The values must line up one for one with the parameter names; when captureCondition
			// is null the last three are DBNull rather than zeros.
			object[] values = {jobId, condition, filename, targetDirectory, commandLine, username, password, packagePassword, domain, local, customUsers, customGroups
								  , (captureCondition == null)? DBNull.Value : (object) captureCondition.Value
								  , (captureCondition == null)? DBNull.Value : (object) (int) captureCondition.Condition
								  , (captureCondition == null)? DBNull.Value : (object) (int) captureCondition.Date
			};

			return Add("wc_ins_pct_task", parameters, values);
		}

		/// <summary>
		/// Load all properties for this PC Transplant capture task
		/// </summary>
		/// <returns>success</returns>
		public override bool Load()
		{
			DeploymentServerIdentity.Demand(Identity);

			bool success = false;
			DataSet dataSet = GetTaskDataSet();

			// Only exactly one table with exactly one row counts as found; any other shape fails
			// and takes the database's error message.
			if (dataSet.Tables.Count == 1 && dataSet.Tables[0].Rows.Count == 1) 
			{
				DataRow dataRow = dataSet.Tables[0].Rows[0];

				filename = ExpressDatabase.ConvertString(dataRow["template_file"]);
				targetDirectory = ExpressDatabase.ConvertString(dataRow["folder"]);
				commandLine = ExpressDatabase.ConvertString(dataRow["addl_cmd_line"]);
				username = ExpressDatabase.ConvertString(dataRow["username"]);
				// Kept in the stored, encrypted form, and Update sends this field unchanged, so
				// reloading and saving does not encrypt it twice.
				password = ExpressDatabase.ConvertString(dataRow["password"]);
				packagePassword = ExpressDatabase.ConvertString(dataRow["pkg_password"]);
				// Any stored value other than 1 reads as false.
				domainUsers = (ExpressDatabase.ConvertInt(dataRow["domain_users"]) == 1);
				localUsers = (ExpressDatabase.ConvertInt(dataRow["local_users"]) == 1);
				customUsers = ExpressDatabase.ConvertString(dataRow["custom_users"]);
				customGroups = ExpressDatabase.ConvertString(dataRow["custom_groups"]);
                // A zero last_value means no condition, whatever last_accessed and last_scale
                // hold; Clone instead checks both the type and the value.
                if (ExpressDatabase.ConvertInt(dataRow["last_value"]) != 0)
                {
                    // This local named condition hides the inherited condition field only inside
                    // this block.
                    PctCondition condition = new PctCondition();
                    condition.Condition = (PctCondition.ConditionType) ExpressDatabase.ConvertInt(dataRow["last_accessed"]);
                    condition.Date = (PctCondition.DateType) ExpressDatabase.ConvertInt(dataRow["last_scale"]);
                    condition.Value = ExpressDatabase.ConvertInt(dataRow["last_value"]);
                    captureCondition = condition;
                }
                else
                {
                    captureCondition = null;
                }
				// Return codes are loaded only once the row was found; on failure every field
				// keeps its earlier value.
				LoadReturnCodes();
				success = true;
			}
			else
                errorMessage = this.Database.ErrorMessage;

			return success;
		}

		/// <summary>
		/// Get PC Transplant capture task details as a data set
		/// </summary>
		/// <returns>PC Transplant data set</returns>
		public DataSet GetTaskDataSet()
		{
			DeploymentServerIdentity.Demand(Identity);

			string[] parameters = {"jobId", "condSeq", "taskSeq"};
			// The task is picked by job, condition sequence and task sequence, all taken from the
			// inherited fields.
			object[] values = {jobId, condition, task};

			DataSet dataSet = new DataSet("PctTask");

			if (Database.GetDataSet("wc_sel_pct_task", parameters, values, ref dataSet))
			{
				if (dataSet.Tables.Count == 1 && dataSet.Tables[0].Rows.Count == 1) 
				{
					DataRow dataRow = dataSet.Tables[0].Rows[0];

					// Only a single-row result has its username passed through ConvertString and
					// written back; any other result is returned as the query left it.
					dataRow["username"] = ExpressDatabase.ConvertString(dataRow["username"]);
				}
			}

			return dataSet;
		}

		/// <summary>
		/// Update existing PC Transplant capture task
		/// </summary>
		/// <returns>success</returns>
        public bool Update(int jobId, int condition, int task, string filename, string targetDirectory, string commandLine, string username, string password, string packagePassword, bool domainUsers, bool localUsers, string customUsers, string customGroups, PctCondition captureCondition)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;
			this.filename = filename;
			this.targetDirectory = targetDirectory;
			this.commandLine = commandLine;
			this.username = username;
			// Encrypted here just as in the matching Add overload, so callers pass plain text.
			this.password = AESPassword.Encrypt(password);
			this.packagePassword = AESPassword.Encrypt(packagePassword);
			this.domainUsers = domainUsers;
			this.localUsers = localUsers;
			this.customUsers = customUsers;
			this.customGroups = customGroups;
			this.captureCondition = captureCondition;

			return Update();
		}
		
		/// <summary>
		/// Update existing PC Transplant capture task
		/// </summary>
		/// <returns>success</returns>
        public override bool Update()
		{
			// The same PctTask permission on the job as Add, checked before anything is sent.
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.PctTask, jobId);

			string[] parameters = {"jobId", "condSeq", "taskSeq", "filename", "directory", "commandLine", "username", "password", "pkgPassword", "domain", "local", "customUsers", "customGroups","condOffset", "condType", "dateType"};

			int domain = ((domainUsers) ? 1 : 0);
			int local = ((localUsers) ? 1 : 0);

			// Same order as Add, with task inserted after condition to pick the existing row.
			object[] values = {jobId, condition, task, filename, targetDirectory, commandLine, username, password, packagePassword, domain, local, customUsers, customGroups
								  , (captureCondition == null)? DBNull.Value : (object) captureCondition.Value
                                  , (captureCondition == null) ? DBNull.Value : (object) (int) captureCondition.Condition
                                  , (captureCondition == null) ? DBNull.Value : (object) (int) captureCondition.Date
            };

			return Update("wc_upd_pct_task", parameters, values);
		}

        /// <summary>
        /// Expects text made by GetCloneData: it decrypts it, reads the XML into the GetDataSet
        /// layout and takes the first row.
        /// </summary>
        public override bool Clone(string cloneData)
		{
			bool success = true;

			try
			{
                DataSet tasksDataSet = GetDataSet();

				UTF8Encoding encoding = new UTF8Encoding();
                byte[] tasksBytes = encoding.GetBytes(AESPassword.Decrypt(cloneData));
				MemoryStream stream = new MemoryStream(tasksBytes);

				tasksDataSet.ReadXml(stream);
				// With no row in the XML this throws, and the catch below turns that into a false
				// result.
				DataRow dataRow = tasksDataSet.Tables[0].Rows[0];

				filename = Convert.ToString(dataRow["filename"]);
				targetDirectory = Convert.ToString(dataRow["targetDirectory"]);
				commandLine = Convert.ToString(dataRow["commandLine"]);
				username = Convert.ToString(dataRow["username"]);
				// Both password columns already hold encrypted text, so they are copied without
				// decrypting.
				password = Convert.ToString(dataRow["password"]);
				packagePassword = Convert.ToString(dataRow["packagePassword"]);
				domainUsers = Convert.ToBoolean(dataRow["domainUsers"]);
				localUsers = Convert.ToBoolean(dataRow["localUsers"]);
				customUsers = Convert.ToString(dataRow["customUsers"]);
				customGroups = Convert.ToString(dataRow["customGroups"]);
                int captureType = Convert.ToInt32(dataRow["last_accessed"]);
                int captureValue = Convert.ToInt32(dataRow["last_value"]);
                // A condition is rebuilt when either the type or the value is non-zero: Accessed
                // (1), Months (1), 3 comes back as that condition, while 0, 0, 0 gives null.
                if (captureType != 0 || captureValue != 0)
                {
                    PctCondition captureCondition = new PctCondition();
                    captureCondition.Condition = (PctCondition.ConditionType)Convert.ToInt32(dataRow["last_accessed"]);
                    captureCondition.Date = (PctCondition.DateType)Convert.ToInt32(dataRow["last_scale"]);
                    captureCondition.Value = Convert.ToInt32(dataRow["last_value"]);
                    this.captureCondition = captureCondition;
                }
                else
                {
                    this.captureCondition = null;
                }
				
			}
			catch (Exception e)
			{
				// Any exception, such as a missing column or bad cipher text, ends here with
				// false, and fields assigned before the failure keep their new values.
				StoreErrorMessage(ref e);
				success = false;
			}

			return success;
		}

		public override string GetCloneData()
		{
            DataSet tasksDataSet = GetDataSet();
            // The values are positional against the GetDataSet columns, so the condition goes out
            // as last_accessed, last_scale and last_value, with zeros when there is none.
            tasksDataSet.Tables[0].Rows.Add(new Object[] { filename, targetDirectory, commandLine, username, password, packagePassword, domainUsers, localUsers, customUsers, customGroups 
                                        , (captureCondition == null)? 0 :  captureCondition.Condition
                                        , (captureCondition == null)? 0 :  captureCondition.Date
                                        , (captureCondition == null)? 0 : captureCondition.Value
            });
            string xml = tasksDataSet.GetXml();
            // The whole XML is encrypted, on top of the passwords that are already encrypted
            // inside it.
            return AESPassword.Encrypt(xml);
		}
		
		private DataSet GetDataSet()
		{
            // Builds the column layout shared by GetCloneData and Clone; renaming or reordering a
            // column here changes the clone format for both.
            DataSet tasksDataSet = new DataSet("PctTask");
            DataTable dataTable = tasksDataSet.Tables.Add();
			dataTable.TableName = "PctTask";
			dataTable.Columns.Add("filename", typeof(string));	
			dataTable.Columns.Add("targetDirectory", typeof(string));	
			dataTable.Columns.Add("commandLine", typeof(string));	
			dataTable.Columns.Add("username", typeof(string));	
			dataTable.Columns.Add("password", typeof(string));	
			dataTable.Columns.Add("packagePassword", typeof(string));	
			dataTable.Columns.Add("domainUsers", typeof(bool));	
			dataTable.Columns.Add("localUsers", typeof(bool));	
			dataTable.Columns.Add("customUsers", typeof(string));	
			dataTable.Columns.Add("customGroups", typeof(string));	
            dataTable.Columns.Add("last_accessed", typeof(int));
            dataTable.Columns.Add("last_scale", typeof(int));
            dataTable.Columns.Add("last_value", typeof(int));
            return tasksDataSet;
		}
	}
}
