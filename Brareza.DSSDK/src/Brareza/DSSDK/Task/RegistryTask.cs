/*
 * Represents a registry backup or restore task within a job and moves its fields between this
 * object and the database. Add and Update first demand the permission that matches the task type,
 * then pass the fields to stored procedures as parallel name and value arrays; Load reads them
 * back for the job, condition and task numbers already set. GetCloneData writes the fields as an
 * encrypted XML row and Clone reads such a row back, with GetDataSet fixing the column layout for
 * both; the CPU architecture column is left out when TargetDSVersion is 6.1 or 6.5.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Security;

namespace Brareza.DSSDK.Task {
	[Guid("5E0B957F-4EAC-4b07-90D9-3E8BDE5FCCF8")]
	public sealed class RegistryTask: AxTask {
		#region Fields
		/// <summary>
		/// The numeric value is what gets stored: 1 for backup and 0 for restore, and Load reads it
		/// back from the upload column.
		/// </summary>
		public enum RegTaskType {
			BackUp = 1,
			Restore = 0
		}
		private RegTaskType type = RegTaskType.BackUp;
		private string directory = "";
		private string windowsDirectory = "";
		private bool copyUserKeys = true;
		#endregion
		#region Properties
		public RegTaskType Type {
			get {
				return type;
			}
			set {
				type = value;
			}
		}
		public string Directory {
			get {
				return directory;
			}
			set {
				directory = value;
			}
		}
		public string WindowsDirectory {
			get {
				return windowsDirectory;
			}
			set {
				windowsDirectory = value;
			}
		}
		public bool CopyUserKeys {
			get {
				return copyUserKeys;
			}
			set {
				copyUserKeys = value;
			}
		}
		#endregion
		#region Constructor
		public RegistryTask() {
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Each longer Add overload sets one more field and calls the next shorter one, so any
		/// field an overload does not take keeps whatever value this instance already held.
		/// </summary>
		public int Add(int jobId, int condition, RegTaskType type, string directory,
			string windowsDirectory, bool copyUserKeys) {
			this.jobId = jobId;
			this.condition = condition;
			this.type = type;
			this.directory = directory;
			this.windowsDirectory = windowsDirectory;
			this.copyUserKeys = copyUserKeys;
			return Add();
		}

		public int Add(int jobId, int condition, RegTaskType type, string directory,
			string windowsDirectory, bool copyUserKeys, int pxePreBootOption) {
			this.pxePreBootOption = pxePreBootOption;
			return Add(jobId, condition, type, directory, windowsDirectory, copyUserKeys);
		}

		public int Add(int jobId, int condition, RegTaskType type, string directory,
			string windowsDirectory, bool copyUserKeys, int pxePreBootOption, int bootImageCPUArchitecture) {
			this.bootImageCPUArchitecture = bootImageCPUArchitecture;
			return Add(jobId, condition, type, directory, windowsDirectory, copyUserKeys, pxePreBootOption);
		}

		/// <summary>
		/// Any type value other than the two defined ones maps to PermissionType.None.
		/// </summary>
		private DeploymentServerPermission.PermissionType GetPermissionType() {
			DeploymentServerPermission.PermissionType permType =
				DeploymentServerPermission.PermissionType.None;

			switch (type) {
				case RegTaskType.BackUp: {
					permType =
						DeploymentServerPermission.PermissionType.BackupRegistryTask;
				}
					break;

				case RegTaskType.Restore: {
					permType =
						DeploymentServerPermission.PermissionType.RestoreRegistryTask;
				}
					break;
			}

			return permType;
		}

		/// <summary>
		/// The permission demand runs before any database call. Names and values pair by position,
		/// so both arrays must keep the same order and length; copyUserKeys is sent as 1 or 0.
		/// </summary>
		public override int Add() {
			DeploymentServerPermission.Demand(Identity, GetPermissionType(), this.jobId);
			string[] parameters =
			{
				"jobId", "condSeq", "type", "directory", "osDir", "copyUsers",
				"bootoption_id", "bootimage_arch"
			};
			int copyUserKeysInt = copyUserKeys == true ? 1 : 0;
			object[] values =
			{
				this.jobId, this.condition, (int) type, this.directory,
				this.windowsDirectory, copyUserKeysInt, this.pxePreBootOption,
				this.bootImageCPUArchitecture
			};
			return Add("wc_ins_registry_task", parameters, values);
		}
		/// <summary>
		/// Succeeds only when the query yields exactly one table with exactly one row; otherwise it
		/// returns false and leaves every field unchanged. copyUserKeys becomes true only for a
		/// stored 1, and return codes load only after a successful read.
		/// </summary>
		public override bool Load() {
			DeploymentServerIdentity.Demand(Identity);
			bool result = false;
			DataSet dataSet = this.GetTaskDataSet();
			if (dataSet.Tables.Count == 1 &&
				dataSet.Tables[0].Rows.Count == 1) {
				DataRow row = dataSet.Tables[0].Rows[0];
				type = (RegTaskType) ExpressDatabase.ConvertInt(row["upload"]);
				directory =
					ExpressDatabase.ConvertString(row["directory"]);
				windowsDirectory =
					ExpressDatabase.ConvertString(row["local_dir"]);
				copyUserKeys =
					ExpressDatabase.ConvertInt(row["include_user"]) ==
					1;
				pxePreBootOption = ExpressDatabase.ConvertInt(row["bootoption_id"]);
				bootImageCPUArchitecture = ExpressDatabase.ConvertInt(row["boot_image_cpu_arch"]);
				LoadReturnCodes();
				result = true;
			}
			return result;
		}

		/// <summary>
		/// On a failed query the database message is copied into errorMessage and the DataSet is
		/// still returned, possibly empty, so the row check in Load turns the failure into false.
		/// </summary>
		public DataSet GetTaskDataSet() {
			DeploymentServerIdentity.Demand(Identity);
			bool success = false;
			string[] parameters = {"jobId", "condSeq", "taskSeq"};
			object[] values = {this.jobId, this.condition, this.task};
			DataSet dataSet = new DataSet("RegistryTask");
			success = this.Database.GetDataSet("wc_sel_registry_task", parameters, values, ref
				dataSet);
			if (!success) {
				errorMessage = this.Database.ErrorMessage;
			}
			return dataSet;
		}

		/// <summary>
		/// Unlike Add, these overloads also set task, which Update sends as taskSeq to select the
		/// row to change.
		/// </summary>
		public bool Update(int jobId, int condition, int task, RegTaskType type, string
			directory, string windowsDirectory, bool copyUserKeys) {
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;
			this.type = type;
			this.directory = directory;
			this.windowsDirectory = windowsDirectory;
			this.copyUserKeys = copyUserKeys;
			return Update();
		}

		public bool Update(int jobId, int condition, int task, RegTaskType type, string
			directory, string windowsDirectory, bool copyUserKeys, int pxePreBootOption) {
			this.pxePreBootOption = pxePreBootOption;
			return Update(jobId, condition, task, type, directory, windowsDirectory, copyUserKeys);
		}

		public bool Update(int jobId, int condition, int task, RegTaskType type, string
			directory, string windowsDirectory, bool copyUserKeys, int pxePreBootOption, int bootImageCPUArchitecture) {
			this.bootImageCPUArchitecture = bootImageCPUArchitecture;
			return Update(jobId, condition, task, type, directory, windowsDirectory, copyUserKeys, pxePreBootOption);
		}

		public override bool Update() {
			DeploymentServerPermission.Demand(Identity, GetPermissionType(), this.jobId);
			string[] parameters =
			{
				"jobId", "condSeq", "taskSeq", "type", "directory", "osDir", "copyUsers",
				"bootoption_id", "bootimage_arch"
			};
			int copyUserKeysInt = copyUserKeys == true ? 1 : 0;
			object[] values =
			{
				this.jobId, this.condition, this.task, (int) type, this.directory,
				this.windowsDirectory, copyUserKeysInt, this.pxePreBootOption,
				this.bootImageCPUArchitecture
			};
			return this.Update("wc_upd_registry_task", parameters, values);
		}

		/// <summary>
		/// Returns false on any exception and stores its message; fields assigned before the
		/// failure keep their new values. The XML is parsed into the typed table from GetDataSet
		/// with DTDs ignored and no resolver, and only its first row is used.
		/// </summary>
		public override bool Clone(string cloneData) {
			bool success = true;
			try {
				DataSet newSet = GetDataSet();
				UTF8Encoding encoding = new UTF8Encoding();
				byte[] arrayData = encoding.GetBytes(AESPassword.Decrypt(cloneData));
				System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(arrayData);
				XmlReaderSettings readerSettings = new XmlReaderSettings();
				readerSettings.DtdProcessing = DtdProcessing.Ignore;
				readerSettings.XmlResolver = null;
				newSet.ReadXml(XmlReader.Create(memoryStream, readerSettings));
				DataRow row = newSet.Tables[0].Rows[0];
				this.type = (RegTaskType) Convert.ToInt32(row["type"]);
				this.directory = Convert.ToString(row["directory"]);
				this.windowsDirectory = Convert.ToString(row["windowsDirectory"]);
				this.copyUserKeys = Convert.ToBoolean(row["copyUserKeys"]);
				// A nonzero source boot option id is not copied; the local option with the same
				// type and description is looked up and its id used instead, and with no match
				// pxePreBootOption keeps its current value.
				if (ExpressDatabase.ConvertInt(row["bootoptionid"]) != 0) {
					int recBootType = ExpressDatabase.ConvertInt(row["boottype"]);
					String recBootDescription = ExpressDatabase.ConvertString(row["bootDescription"]);
					String[] queryParameters = { "bootoption_type", "bootoption_desc" };
					object[] queryValues = { recBootType, recBootDescription };
					DataSet queryResult = new DataSet();
					Database.GetDataSet("wc_sel_bootoption_id", queryParameters, queryValues, ref queryResult);
					if (queryResult.Tables[0].Rows.Count != 0) {
						this.pxePreBootOption = ExpressDatabase.ConvertInt(queryResult.Tables[0].Rows[0]["bootoption_id"]);
						int associatedBootOptionCPUsSupported = ExpressDatabase.ConvertInt(queryResult.Tables[0].Rows[0]["cpus_supported"]);
						int srcBootImageCPUArch = ExpressDatabase.ConvertInt(row["bootImageCPUArch"]);
						// The CPU architecture is taken only if all of its bits are in the
						// option's supported mask. Example: supported 3 and source 2 gives 3 & 2 =
						// 2, so 2 is kept; source 4 gives 0, so the field stays unchanged.
						if ((associatedBootOptionCPUsSupported & srcBootImageCPUArch) == srcBootImageCPUArch) {
							this.bootImageCPUArchitecture = srcBootImageCPUArch;
						}
					}
				} else {
					this.pxePreBootOption = ExpressDatabase.ConvertInt(row["bootoptionid"]); // if 0, then None
					this.BootDescription = ExpressDatabase.ConvertString(row["bootDescription"]);
				}
			}
			catch (Exception ex) {
				StoreErrorMessage(ref ex);
				success = false;
			}
			return success;
		}
        
		/// <summary>
		/// Row values go into the GetDataSet columns by position, so both lists must keep the same
		/// order. The version test here must also agree with the one in GetDataSet: a 6.1 or 6.5
		/// layout has seven columns, and any other has eight.
		/// </summary>
		public override string GetCloneData() {
			DataSet serializedDataSet = GetDataSet();
			if (TargetDSVersion.Equals("6.5") || TargetDSVersion.Equals("6.1")) {
				serializedDataSet.Tables[0].Rows.Add(new object[] {this.type, this.directory,
				this.windowsDirectory, this.copyUserKeys, this.pxePreBootOption, this.BootType, 
				this.BootDescription});
			}
			else { // target is 7.x or above
				serializedDataSet.Tables[0].Rows.Add(new object[] {this.type, this.directory,
				this.windowsDirectory, this.copyUserKeys, this.pxePreBootOption, this.BootType, 
				this.BootDescription, this.bootImageCPUArchitecture});
			}
			string dataRowSerialized = serializedDataSet.GetXml();
			// The encrypted XML produced here is what Clone later decrypts with
			// AESPassword.Decrypt.
			return AESPassword.Encrypt(dataRowSerialized);
		}
        
		/// <summary>
		/// Builds an empty table whose column order GetCloneData relies on when adding its row;
		/// Clone reads the same columns by name.
		/// </summary>
		private DataSet GetDataSet() {
			DataSet dataSet = new DataSet("RegistryTask");
			DataTable table = dataSet.Tables.Add();
			table.TableName = "RegistryTask";
			table.Columns.Add("type", typeof(int));
			table.Columns.Add("directory", typeof(string));
			table.Columns.Add("windowsDirectory", typeof(string));
			table.Columns.Add("copyUserKeys", typeof(bool));
			table.Columns.Add("bootoptionid", typeof(int));
			table.Columns.Add("boottype", typeof(int));
			table.Columns.Add("bootDescription", typeof(string));
			if (!TargetDSVersion.Equals("6.1") && !TargetDSVersion.Equals("6.5")) {
				table.Columns.Add("bootImageCPUArch", typeof(int));
			}
			return dataSet;
		}
		#endregion
	}
}
