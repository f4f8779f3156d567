using System;
using System.Data;
using System.Text;
using System.Xml;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;

namespace Brareza.DSSDK.Task
{
	/// <summary>
	/// Copies a file or a directory from the Deployment Server to the client computer.
	/// </summary>
	public sealed class CopyTask : AxTask
	{
		/// <summary>
		/// What the task copies. The task row stores it as two flags, download_directory and
		/// recurse_dir.
		/// </summary>
		public enum CopyType
		{
			SingleFile,
			DirectoryRecursively,
			DirectoryNonrecursive
		}

		private CopyType type = CopyType.SingleFile;
		private string localFile = "";
		private string remoteFile = "";
		private bool aClientDownload;
		private string username = "";
		/// <summary>
		/// The field always holds ciphertext, as in ScriptTask.
		/// </summary>
		private string password = AESPassword.Encrypt("");

		public CopyType Type
		{
			get { return type; }
			set { type = value; }
		}

		/// <summary>
		/// The source file or directory on the Deployment Server side.
		/// </summary>
		public string LocalFile
		{
			get { return localFile; }
			set { localFile = value; }
		}

		/// <summary>
		/// The destination path on the client computer.
		/// </summary>
		public string RemoteFile
		{
			get { return remoteFile; }
			set { remoteFile = value; }
		}

		/// <summary>
		/// True when the client agent downloads the files itself.
		/// </summary>
		public bool AClientDownload
		{
			get { return aClientDownload; }
			set { aClientDownload = value; }
		}

		public string Username
		{
			get { return username; }
			set { username = value; }
		}

		public void SetPassword(string password)
		{
			this.password = AESPassword.Encrypt(password);
		}

		public CopyTask()
		{
		}

		public override int Add()
		{
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.CopyTask, jobId);

			// Names and values match by position.
			string[] fields = { "jobId", "condSeq", "localFile", "remoteFile", "aclient",
								  "downloadDir", "recurseDir", "username", "password" };
			object[] val = { jobId, condition, localFile, remoteFile, aClientDownload ? 1 : 0,
							   (type != CopyType.SingleFile) ? 1 : 0,
							   (type == CopyType.DirectoryRecursively) ? 1 : 0,
							   username, password };

			return Add("wc_ins_copy_task", fields, val);
		}

		public override bool Load()
		{
			DeploymentServerIdentity.Demand(Identity);

			bool ret = false;
			DataSet ds = GetTaskDataSet();

			if (ds.Tables.Count == 1 && ds.Tables[0].Rows.Count == 1)
			{
				DataRow row = ds.Tables[0].Rows[0];

				localFile = ExpressDatabase.ConvertString(row["local_file"]);
				remoteFile = ExpressDatabase.ConvertString(row["remote_file"]);
				aClientDownload = ExpressDatabase.ConvertInt(row["aclient_to_download"]) == 1;
				// download_directory 0 is a single file; otherwise recurse_dir picks the kind.
				if (ExpressDatabase.ConvertInt(row["download_directory"]) == 0)
					type = CopyType.SingleFile;
				else if (ExpressDatabase.ConvertInt(row["recurse_dir"]) == 1)
					type = CopyType.DirectoryRecursively;
				else
					type = CopyType.DirectoryNonrecursive;
				username = ExpressDatabase.ConvertString(row["username"]);
				// The stored value is already encrypted and is not decrypted here.
				password = ExpressDatabase.ConvertString(row["password"]);

				LoadReturnCodes();
				ret = true;
			}

			return ret;
		}

		public DataSet GetTaskDataSet()
		{
			DeploymentServerIdentity.Demand(Identity);

			string[] fields = { "jobId", "condSeq", "taskSeq" };
			object[] vals = { jobId, condition, task };

			DataSet ds = new DataSet("CopyTask");

			if (!Database.GetDataSet("wc_sel_copy_task", fields, vals, ref ds))
				errorMessage = Database.ErrorMessage;

			return ds;
		}

		public override bool Update()
		{
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.CopyTask, jobId);

			// The same fields as in Add, plus taskSeq to identify the row.
			string[] fields = { "jobId", "condSeq", "taskSeq", "localFile", "remoteFile", "aclient",
								  "downloadDir", "recurseDir", "username", "password" };
			object[] val = { jobId, condition, task, localFile, remoteFile, aClientDownload ? 1 : 0,
							   (type != CopyType.SingleFile) ? 1 : 0,
							   (type == CopyType.DirectoryRecursively) ? 1 : 0,
							   username, password };

			return Update("wc_upd_copy_task", fields, val);
		}

		/// <summary>
		/// Reverses GetCloneData. Any exception is stored and returns false.
		/// </summary>
		public override bool Clone(string cloneData)
		{
			bool ret = true;
			try
			{
				DataSet ds = GetDataSet();
				byte[] bytes = new UTF8Encoding().GetBytes(AESPassword.Decrypt(cloneData));
				System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(bytes);
				XmlReaderSettings readerSettings = new XmlReaderSettings();
				readerSettings.DtdProcessing = DtdProcessing.Prohibit;
				readerSettings.XmlResolver = null;
				ds.ReadXml(XmlReader.Create(memoryStream, readerSettings));

				DataRow row = ds.Tables[0].Rows[0];
				type = (CopyType) Convert.ToInt32(row["type"]);
				localFile = Convert.ToString(row["localFile"]);
				remoteFile = Convert.ToString(row["remoteFile"]);
				aClientDownload = Convert.ToBoolean(row["aclientDownload"]);
				username = Convert.ToString(row["username"]);
				password = Convert.ToString(row["password"]);
			}
			catch (Exception x)
			{
				StoreErrorMessage(ref x);
				ret = false;
			}
			return ret;
		}

		public override string GetCloneData()
		{
			DataSet ds = GetDataSet();
			ds.Tables[0].Rows.Add(new object[] { (int) type, localFile, remoteFile, aClientDownload, username, password });
			// The whole XML document is encrypted, password included.
			return AESPassword.Encrypt(ds.GetXml());
		}

		private DataSet GetDataSet()
		{
			DataSet ds = new DataSet("CopyTask");
			DataTable table = ds.Tables.Add();
			table.TableName = "CopyTask";
			table.Columns.Add("type", typeof(int));
			table.Columns.Add("localFile", typeof(string));
			table.Columns.Add("remoteFile", typeof(string));
			table.Columns.Add("aclientDownload", typeof(bool));
			table.Columns.Add("username", typeof(string));
			table.Columns.Add("password", typeof(string));
			return ds;
		}
	}
}
