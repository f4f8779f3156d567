/*
 * Models a job task that deploys a disk image. It holds the image path, the deployment options and
 * a table of per-partition sizes, and mirrors them to stored procedures in the job database.
 * Setting Filename opens the image through PartitionInfo, wipes the task's stored partition rows
 * and inserts one default row per image partition. Load rebuilds the same table from database rows
 * plus the image's own size limits. Add and Update write the task row, then the partitions, then
 * the sysprep settings when PrepareUsingSysprep is set. GetCloneData and Clone move the task as
 * encrypted XML whose columns depend on TargetDSVersion; jobId, condition and task must be set
 * before Filename, Load or the parameterless Add and Update are used.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Brareza.DSSDK;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;
using System.IO;
using System.Text;
using System.Xml;
using Brareza.DSSDK.FileSystem;
using Brareza.DSSDK.Tools;
using System.Collections;
namespace Brareza.DSSDK.Task
{
	/// <summary>
	/// The fixed GUID gives the class a stable COM identity; changing it changes the identity that
	/// remote callers see.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("E0C53D80-100C-47f0-9262-A1EC57993BFB")]	//Needed for remote objects
	public sealed class DeployImageTask : AxTask
	{//Required fields to add task
		/// <summary>
		/// Combined minimum size of the image's partitions, as reported by PartitionInfo; it is
		/// refreshed only when the image opens, otherwise it keeps its earlier value.
		/// </summary>
		internal ulong minimumDriveSize;
		/// <summary>
		/// Original size of disk 0 in the image; it is refreshed under the same condition as
		/// minimumDriveSize.
		/// </summary>
		internal ulong originalDriveSize;
		/// <summary>
		/// A leading '.' marks a path relative to the local data store; the setter and Load expand
		/// it only for reading, and the raw value is what gets stored and cloned.
		/// </summary>
		string filename = ""; //can be either a file it will copy or a UNC file live server/share/filename.ext like "Brareza Database Task Images/10_113_01.ccd";
		/// <summary>
		/// Derived only from the OpenImage result: true when that call returned -11 for a valid job
		/// id.
		/// </summary>
		bool isPasswordProtected = false;
		string answerfilepath ="";
		string commandLine = "";
		//local filestore indicates that the option the user selected is to have the image file transferred to his
		//client these files are generally only transferred once and only when changed.
		bool localFileStore = false;
		/// <summary>
		/// When true, Add, Update and Load also save or load sysprepSettings under the same job,
		/// condition and task.
		/// </summary>
		bool prepareUsingSysprep = false;
		int standardAnswerFile = 0;
		int sourceComputerId = 0;
		/// <summary>
		/// Stored as an int here, but older clone data carries it as a boolean (see
		/// GetDataSet(true)).
		/// </summary>
		int removeBootWorks = 0;
		int removeOEMPartition = 0;
		int runRDeploy = 1;//Adeploy by default
		/// <summary>
		/// Load does not read this from a column: it is true exactly when the third result table
		/// has one row.
		/// </summary>
		bool postConfigure = true;
		string massStorageFilePath = "";
		/// <summary>
		/// Keyed by partition number, so a second entry with the same number replaces the first;
		/// Partitions hands out a copy of the values.
		/// </summary>
		Hashtable partitions = new Hashtable();
		/// <summary>
		/// Public and replaceable by the Add and Update overloads; Add and Update write JobId,
		/// Condition and Task into whatever instance is held here.
		/// </summary>
		public SysprepSetting sysprepSettings = new SysprepSetting();

		public ulong MinimumDriveSize
		{
			get { return minimumDriveSize; }
		}

		public ulong OriginalDriveSize
		{
			get { return originalDriveSize; }
		}

		public bool IsPasswordProtected
		{
			get { return isPasswordProtected; }
		}

		public string Filename
		{
			get {return filename;}
			// Assigning a file writes to the database. It first deletes the task's stored
			// partition rows. Then, if the image exists and the job records this task as a deploy
			// image task, it inserts one default row per image partition. The field is assigned
			// last, so it changes even when the image cannot be read.
			set 
			{
				//Set the partitions to the default scenario
				partitions.Clear();
				// Runs before any check, so an unreadable or missing file still leaves the task
				// with no stored partitions.
				ClearPartitions();

				DataStore cds = new DataStore();
				string tmpFilename = value;
				// Only the dot is dropped: ".\images\a.img" becomes the data store path followed
				// by "\images\a.img" as is; an empty value skips this.
				if ((value.Length > 0) &&  (value[0] == '.' ) ) 
				{
					//if we are referencing the data store, then lets add the local data store path in
					tmpFilename = cds.GetDataStorePath() + value.Substring(1, value.Length - 1);
				}							
				
				// A Job carrying the caller's identity is used only to look up which task type is
				// stored at this job, condition and task.
				Brareza.DSSDK.Job job = new Job();
				job.Identity = Identity;
				bool fileexists = true;
				if (tmpFilename.ToLower().StartsWith("http://") == false && cds.FileExists( tmpFilename ) == false )
				{
					fileexists = false;
				}
				if (fileexists && job.GetTaskType(jobId, condition, task) == typeof(DeployImageTask))
				{				
					PartitionInfo partInfo = new PartitionInfo();
					// A non-negative return means the image is open; the image is closed only on
					// that path.
					int retVal = partInfo.OpenImage(cds.ResolvePath(tmpFilename), 1, "");					
					if (retVal >= 0 && Job.IsJobId(jobId) ) 
					{
						// Loop indices are volume indices; each is turned into a slot number with
						// GetPartitionSlot, and that slot number is the key stored in the database
						// and the hashtable.
						uint partCount = partInfo.GetPartitionCount();
						//its either load from the db in load or retreive from image in the filename
						minimumDriveSize = partInfo.GetCombinedMinimumSize();
						originalDriveSize = partInfo.GetOriginalDiskSize(0);
						for (uint lpCount = 0; lpCount < partCount; lpCount++) 
						{						
							ImagePartition tempPartition = new ImagePartition();
							tempPartition.partition = partInfo.GetPartitionSlot(lpCount);
							tempPartition.Percentage = true;
							tempPartition.minimumSize =partInfo.GetMinimumSize(lpCount);
							tempPartition.maximumSize =partInfo.GetMaximumSize(lpCount);
							tempPartition.originalSize =partInfo.GetOriginalSize(lpCount);

							// The value is rounded to two places and scaled by 100, e.g. 0.254
							// becomes 0.25 and then 25; a value that rounds to 0.00, such as
							// 0.004, gives 0.
							int perc = (int)(Math.Round((double)partInfo.GetOriginalPercentage(lpCount),2)*100);
							// A zero share falls back to an absolute size equal to the partition's
							// original size, with Percentage off.
							if (perc == 0)
							{
								tempPartition.Percentage = false;
								tempPartition.Size = tempPartition.OriginalSize;
							}
							else
							{
								tempPartition.Size = (UInt64)perc;
							}
							tempPartition.type = partInfo.GetPartitionType(lpCount);
							tempPartition.isResizable = partInfo.IsPartitionResizable(lpCount);


							//The next is how we want to set the defaults
							string[] parameters = new string[6] { "job", "condition", "task", "partition", "percent", "size" };
							// Percentage goes to the database as 1 or 0 and Size is cast to int,
							// so the stored size is either a percent or an absolute size depending
							// on the flag.
							object[] objvalues = new object[6] { jobId, condition, task, tempPartition.Partition, tempPartition.Percentage?1:0, (int)tempPartition.Size };

							Database.ExecuteNonQuery("wc_ins_partition_task", parameters, objvalues);							
							// The database row is inserted before the in-memory entry, and both
							// use the same slot number.
							partitions[tempPartition.Partition] = tempPartition;
						}
						partInfo.CloseImage();
					}
					// Any result other than -11 with a valid job id, including success, clears the
					// flag.
					if (retVal == -11 && Job.IsJobId(jobId))
					{
						isPasswordProtected = true;
					}
					else
					{
						isPasswordProtected = false;
					}
				}
				
				// The unexpanded value is kept, so a data-store-relative path stays relative when
				// stored.
				filename = value;
			}			
		}

		/// <summary>
		/// Deletes every stored partition row of this job, condition and task. It does not touch
		/// the in-memory hashtable, so callers clear that themselves.
		/// </summary>
		private void ClearPartitions()
		{
			string[] parameters = new string[3] { "job", "condition", "task" };
			object[] objvalues = new object[3] { jobId, condition, task };
			Database.ExecuteNonQuery("wc_del_image_partitions", parameters, objvalues);				
		}


		public bool LocalFileStore
		{
			get {return localFileStore;}
			set {localFileStore = value;}
		}

		public bool PrepareUsingSysprep
		{
			get {return prepareUsingSysprep;}
			set {prepareUsingSysprep = value;}
		}

		public string AnswerFilePath
		{
			get {return answerfilepath;}
			set {answerfilepath = value;}
		}

		public int StandardAnswerFile
		{
			get {return standardAnswerFile;}
			set {standardAnswerFile = value;}
		}

		public int SourceComputerId
		{
			get {return sourceComputerId;}
			set 
			{
				// Ids that are neither a known computer id nor 0 are ignored, and the old value
				// stays. Add, Update, Load and Clone write the field directly and do not pass
				// through this check.
				if ( Computer.IsComputerId(value) || value == 0)
					sourceComputerId = value; 				
			}
		}

		public string CommandLine
		{ 
			get {return commandLine;}
			set {commandLine = value;}
		}
		public int RemoveBootWorks
		{
			get {return removeBootWorks;}
			set {removeBootWorks = value;}
		}
		public int RemoveOEMPartition
		{
			get {return removeOEMPartition;}
			set {removeOEMPartition = value;}
		}

		public bool PostConfigure
		{
			get {return postConfigure;}
			set {postConfigure = value;}
		}

		public ArrayList Partitions
		{ 
			get 
			{
				// Each call builds a new list, so adding to or removing from it has no effect on
				// the task; use SetPartition to replace an entry.
				return new ArrayList(partitions.Values);
			}
		}

		public int RunRDeploy
		{
			get { return runRDeploy; }
			set { runRDeploy = value;}
		}
		
		public string MassStorageFilePath
		{
			get { return massStorageFilePath;  }
			set { massStorageFilePath = value; }
		}
		/// <summary>
		/// Only replaces an entry whose partition number already exists; unknown numbers return
		/// false and are not added. Nothing reaches the database until UpdatePartitions or Update
		/// runs.
		/// </summary>
		public bool SetPartition(ImagePartition partition)
		{			
			bool updated = false;
			if ( partitions.ContainsKey(partition.Partition))
			{
				partitions[partition.Partition] = partition;
				updated = true;
			}
			return updated;
		}

		/// <summary>
		/// Sends one update per in-memory partition. A call that reports zero rows records
		/// Database.ErrorMessage and makes the result false, but the loop goes on, so errorMessage
		/// holds the last failure. Rows missing from the database are not inserted.
		/// </summary>
		public bool UpdatePartitions()
		{
			bool updated = true;
			foreach ( ImagePartition partition in Partitions)
			{				
				//Execute our update statements for each partition
				//Update all of the partitions
				string[] parameters = new string[6] { "jobId", "condSeq", "taskSeq", "partition", "percent", "size" };
				object[] objvalues = new object[6] { jobId, condition, task, partition.Partition, partition.Percentage?1:0, (int)partition.Size };
				
				if (Database.ExecuteNonQuery("wc_upd_image_partition", parameters, objvalues) == 0)
				{
					errorMessage = Database.ErrorMessage;
					updated = false;
				}

			}
			return updated;
		}

		/// <summary>
		/// Inserts a row for every in-memory partition under the current job, condition and task. A
		/// zero-row result sets errorMessage and returns false but does not stop the loop.
		/// </summary>
		public bool AddPartitions()
		{
			bool inserted = true;
			foreach ( ImagePartition partition in Partitions)
			{				
				string[] parameters = new string[6] { "job", "condition", "task", "partition", "percent", "size" };
				object[] objvalues = new object[6] { jobId, condition, task, partition.Partition, partition.Percentage?1:0, (int)partition.Size };
				
				if (Database.ExecuteNonQuery("wc_ins_partition_task", parameters, objvalues) == 0)
				{
					errorMessage = Database.ErrorMessage;
					inserted = false;
				}
			}
			return inserted;
		}

		/// <summary>
		/// Fields keep their initial values: RunRDeploy 1, PostConfigure true, and everything else
		/// zero, false or empty.
		/// </summary>
		public DeployImageTask()
		{
		}

		/// <summary>
		/// The Add overloads form a chain: each longer one sets its extra fields and then calls the
		/// next shorter one, ending in the parameterless Add. Fields an overload does not take keep
		/// their current values.
		/// </summary>
		public int Add(Int32 jobId, int condition, string filename, bool localFileStore, string commandLine, int removeBootWorks, int removeOEMPartition , int sourceComputerId, bool postConfigure)
 		{//65 - DSSDK It does not support optional parameters
			this.jobId = jobId;
			this.condition = condition;
			this.filename = filename;
			this.localFileStore = localFileStore;
			this.commandLine = commandLine;
			this.removeBootWorks = removeBootWorks;
			this.removeOEMPartition = removeOEMPartition;
			this.sourceComputerId = sourceComputerId;
			this.postConfigure = postConfigure;

			return Add();
		}
		/// <summary>
		/// Sets the sysprep, answer file, boot option and imaging tool fields before delegating.
		/// </summary>
		public int Add(Int32 jobId, int condition, string filename, bool localFileStore, bool prepareUsingSysprep, string answerfilepath, int standardAnswerFile, string commandLine, int removeBootWorks, int removeOEMPartition , int sourceComputerId, bool postConfigure, int pxePreBootOption, int runRDeploy)
		{//65 - DSSDK It does not support optional parameters
			this.prepareUsingSysprep = prepareUsingSysprep;
			this.answerfilepath = answerfilepath;
			this.standardAnswerFile = standardAnswerFile;	
			this.pxePreBootOption = pxePreBootOption;
			this.runRDeploy = runRDeploy;
			return Add(jobId, condition, filename,	localFileStore,  commandLine, removeBootWorks, removeOEMPartition, sourceComputerId, postConfigure);
		}

		/// <summary>
		/// Replaces sysprepSettings with the caller's instance; Add later writes JobId, Condition
		/// and the new task id into that same object.
		/// </summary>
		public int Add(Int32 jobId, int condition, string filename, bool localFileStore, bool prepareUsingSysprep, string answerfilepath, int standardAnswerFile, string commandLine, int removeBootWorks, int removeOEMPartition , int sourceComputerId, bool postConfigure, int pxePreBootOption, SysprepSetting sysprepSettings, int runRDeploy)
		{
			this.sysprepSettings = sysprepSettings;
			return Add(jobId, condition, filename, localFileStore,  prepareUsingSysprep, answerfilepath, standardAnswerFile, commandLine, removeBootWorks, removeOEMPartition, sourceComputerId, postConfigure, pxePreBootOption, runRDeploy);
		}
		/// <summary>
		/// Passes the current sysprepSettings field on, so whatever instance is already held is the
		/// one saved.
		/// </summary>
		public int Add(Int32 jobId, int condition, string filename, bool localFileStore, bool prepareUsingSysprep, string answerfilepath, int standardAnswerFile, string commandLine, int removeBootWorks, int removeOEMPartition , int sourceComputerId, bool postConfigure, int pxePreBootOption, int runRDeploy, int bootImageCPUArchitecture, string massStorageFilePath)
		{
			this.bootImageCPUArchitecture = bootImageCPUArchitecture;
			this.massStorageFilePath = massStorageFilePath;
			return Add(jobId, condition, filename, localFileStore, prepareUsingSysprep, answerfilepath, standardAnswerFile, commandLine, removeBootWorks, removeOEMPartition, sourceComputerId, postConfigure, pxePreBootOption, sysprepSettings, runRDeploy);
		}

		/// <summary>
		/// Checks the DeployImageTask permission for the job before any database work. It then
		/// inserts the task row, its partitions and, if enabled, its sysprep settings inside one
		/// transaction, and returns the task id from the insert.
		/// </summary>
		public override int Add()
		{				
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.DeployImageTask, jobId);

			// The 16 names pair by position with the values built below; both arrays must keep the
			// same order and length.
			string[] parameters = new string[16] {"jobId", "condSeq", "filename", "localStore", "prepareSysprep", "answerfilepath", "standardAnswerFile", "commandLine", "removeBW", "removeOEM", "srcId", "postConfig", "bootoption_id", "run_rdeployt", "bootimage_arch", "mass_storage_filepath"};
			int local = localFileStore?1:0;
			int sysprep = prepareUsingSysprep?1:0;
			int removebw = removeBootWorks; int removeoem = removeOEMPartition;
			int postconfigure = postConfigure?1:0;

			object[] objvalues = new object[16] {jobId, condition, filename, local, sysprep, answerfilepath, standardAnswerFile, commandLine, removebw, removeoem, sourceComputerId, postconfigure, pxePreBootOption, runRDeploy, bootImageCPUArchitecture, massStorageFilePath};
			Database.BeginTransaction();
			
			int taskid = 0;
			try 
			{
				// The returned id is the only link between the new task row and the sysprep
				// settings written below.
				taskid = Add("wc_ins_deploy_image_task", parameters, objvalues);
				AddPartitions();
				if (prepareUsingSysprep)
				{
					sysprepSettings.JobId = jobId;
					sysprepSettings.Condition = condition;
					sysprepSettings.Task = taskid;
					sysprepSettings.Add();					
				}
			}			
			catch (Brareza.DSSDK.CustomException custEx)
			{
				// After the rollback, del_event is run with the job id as event_id, and the
				// exception is rethrown so the caller still sees the failure.
				Database.RolbackTransaction();
				parameters = new string[1] {"event_id"};
				objvalues = new object[1] {jobId};

				Database.ExecuteNonQuery("del_event", parameters, objvalues);
				throw(custEx);
			}
			// Commit is reached only when no CustomException was thrown in the try block.
			Database.CommitTransaction();
			return taskid;
		}

		/// <summary>
		/// Reads the task through GetTaskDataSet. Table 0 holds the task row, table 1 holds the
		/// partition rows and table 2 decides PostConfigure; fewer than three tables means nothing
		/// loads. Returns true only when exactly one task row was found, but the partitions are
		/// rebuilt from the image even when it was not.
		/// </summary>
		public override bool Load()
		{
			DeploymentServerIdentity.Demand(Identity);
			bool bRetVal = false;
			DataSet ds = GetTaskDataSet();
			if(ds.Tables.Count >= 3)
			{
				DataRow tables;
				if ( ds.Tables[0].Rows.Count == 1)
				{
					tables = ds.Tables[0].Rows[0];
					filename = ExpressDatabase.ConvertString(tables["image_file"]);
					localFileStore = ExpressDatabase.ConvertInt(tables["local_store"]) == 1;
					prepareUsingSysprep = ExpressDatabase.ConvertInt(tables["sysprepped"]) == 1;
					answerfilepath = ExpressDatabase.ConvertString(tables["answerfilepath"]);
					standardAnswerFile = ExpressDatabase.ConvertInt(tables["standard_answerfile"]);
					commandLine = ExpressDatabase.ConvertString(tables["addl_cmdline"]);
					removeBootWorks = ExpressDatabase.ConvertInt(tables["remove_bw"]);
					removeOEMPartition = ExpressDatabase.ConvertInt(tables["remove_cpq"]);
					sourceComputerId = ExpressDatabase.ConvertInt(tables["src_comp_id"]);
					postConfigure = (ds.Tables[2].Rows.Count == 1);
					runRDeploy = ExpressDatabase.ConvertInt(tables["imaging_tool_id"]);
					pxePreBootOption  = ExpressDatabase.ConvertInt(tables["bootoption_id"]);
					bootImageCPUArchitecture = ExpressDatabase.ConvertInt(tables["boot_image_cpu_arch"]);
					massStorageFilePath		 = ExpressDatabase.ConvertString(tables["mass_storage_filepath"]);

					// Return codes load only when the task row was found.
					LoadReturnCodes();
					bRetVal = true;
				}
			//Now lets synch up with the datastore				
				partitions.Clear();
				DataStore ds2 = new DataStore();
				string tmpFilename = filename;
				// Same relative-path expansion as the Filename setter.
				if ((filename.Length > 0) && (filename[0] == '.')) 
				{
					//if we are referencing the data store, then lets add the local data store path in
					tmpFilename = ds2.GetDataStorePath() + filename.Substring(1, filename.Length - 1);
				}							
				
				PartitionInfo partInfo = new PartitionInfo();
				int retVal = partInfo.OpenImage(ds2.ResolvePath(tmpFilename), 1, "");					
				// If the image cannot be opened, the partition table stays empty even when the
				// database holds partition rows.
				if (retVal >= 0)
				{
					minimumDriveSize = partInfo.GetCombinedMinimumSize();
					originalDriveSize = partInfo.GetOriginalDiskSize(0);
					foreach (DataRow dr in ds.Tables[1].Rows )
					{
						//its either load from the db in load or retreive from image in the filename
						ImagePartition tempPartition = new ImagePartition();
						tempPartition.partition= ExpressDatabase.ConvertInt(dr["partition"]);
						tempPartition.Percentage = (ExpressDatabase.ConvertInt(dr["use_percent"]) == 1);
						// The stored number is a slot number, as written by the Filename setter,
						// so it is mapped back to a volume index before querying the image's
						// limits.
						uint partNum = (uint) partInfo.GetPartitionVolume((uint)tempPartition.Partition);
						tempPartition.minimumSize =partInfo.GetMinimumSize(partNum);
						tempPartition.maximumSize =partInfo.GetMaximumSize(partNum);
						tempPartition.originalSize =partInfo.GetOriginalSize(partNum);
						// The chosen size comes from the database, while minimum, maximum and
						// original sizes come from the image.
						tempPartition.Size = ExpressDatabase.ConvertUInt(dr["size"]);
						tempPartition.type = partInfo.GetPartitionType(partNum);
						tempPartition.isResizable = partInfo.IsPartitionResizable(partNum);
						partitions[tempPartition.Partition] = tempPartition;
					}
					partInfo.CloseImage();
				}
				// Same -11 rule as in the Filename setter.
				if (retVal == -11 && Job.IsJobId(jobId))
				{
					isPasswordProtected = true;
				}
				else
				{
					isPasswordProtected = false;
				}

				if (prepareUsingSysprep)
				{                    
					// Loaded last, keyed by the job, condition and task the task already carries.
					sysprepSettings.Load(jobId, condition, task);
				}
			}
			return bRetVal;
		}

		/// <summary>
		/// Runs wc_sel_image_task for the current job, condition and task. When the single task row
		/// is marked sysprepped, it appends an empty table named "Sysprep" copied from the first
		/// sysprep table. On failure it records the error but still returns the DataSet, which may
		/// have no tables.
		/// </summary>
		public DataSet GetTaskDataSet()
		{
			DeploymentServerIdentity.Demand(Identity);
			bool bRetVal = false;
			string[] parameters = new string[3] {"jobId", "condSeq", "taskSeq" };
			object[] objvalues = new object[3] {jobId, condition, task };
			DataSet ds = new DataSet("ImageTask");
			
			bRetVal = Database.GetDataSet("wc_sel_image_task", parameters, objvalues, ref ds);	
			//If ds has any tables which contain data then we need to combine the Clone dataset into the table and return it to the caller
			if(ds.Tables.Count > 0)
			{
				if(ds.Tables[0].Rows.Count == 1)
				{
					DataRow tables = ds.Tables[0].Rows[0];
					if (ExpressDatabase.ConvertInt(tables["sysprepped"]) == 1 && sysprepSettings.GetSysPrepDataSet().Tables.Count>0)
					{
						// DataTable.Clone copies only the columns, so the added table holds no
						// rows.
						DataTable tblOptions = sysprepSettings.GetSysPrepDataSet().Tables[0].Clone();
						tblOptions.TableName = "Sysprep";
						ds.Tables.Add(tblOptions);
					}
				}			
			}
			if (!bRetVal) errorMessage = Database.ErrorMessage;
			return ds;
		}
	
		/// <summary>
		/// The Update overloads mirror the Add chain but also take the task number, which
		/// identifies the existing row to change.
		/// </summary>
		public bool Update(Int32 jobId, int condition, int task, string filename, bool localFileStore, string commandLine, int removeBootWorks, int removeOEMPartition , int sourceComputerId, bool postConfigure)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;
			this.filename = filename;
			this.localFileStore = localFileStore;
			this.commandLine = commandLine;
			this.removeBootWorks = removeBootWorks;
			this.removeOEMPartition = removeOEMPartition;
			this.sourceComputerId = sourceComputerId;
			this.postConfigure = postConfigure;

			return Update();
		}
		public bool Update(Int32 jobId, int condition, int task, string filename, bool localFileStore, bool prepareUsingSysprep, string answerfilepath, int standardAnswerFile, string commandLine, int removeBootWorks, int removeOEMPartition , int sourceComputerId, bool postConfigure, int pxePreBootOption, int runRDeploy)
		{
			this.prepareUsingSysprep = prepareUsingSysprep;
			this.answerfilepath = answerfilepath;
			this.standardAnswerFile = standardAnswerFile;
			this.runRDeploy = runRDeploy;
			this.pxePreBootOption = pxePreBootOption;
			return Update(jobId, condition, task, filename, localFileStore,  commandLine, removeBootWorks, removeOEMPartition, sourceComputerId, postConfigure);
		}


		public bool Update(Int32 jobId, int condition, int task, string filename, bool localFileStore, bool prepareUsingSysprep, string answerfilepath, int standardAnswerFile, string commandLine, int removeBootWorks, int removeOEMPartition , int sourceComputerId, bool postConfigure, int pxePreBootOption, SysprepSetting sysprepSettings, int runRDeploy)
		{
			this.sysprepSettings = sysprepSettings;
			return Update(jobId, condition, task, filename, localFileStore,  prepareUsingSysprep, answerfilepath, standardAnswerFile, commandLine, removeBootWorks, removeOEMPartition, sourceComputerId, postConfigure, pxePreBootOption, runRDeploy);
		}
		/// <summary>
		/// Ends the chain by passing the current sysprepSettings field and the new boot image CPU
		/// architecture on to the shorter overload.
		/// </summary>
		public bool Update(Int32 jobId, int condition, int task, string filename, bool localFileStore, bool prepareUsingSysprep, string answerfilepath, int standardAnswerFile, string commandLine, int removeBootWorks, int removeOEMPartition , int sourceComputerId, bool postConfigure, int pxePreBootOption, SysprepSetting sysprepSettings, int runRDeploy, int bootImageCPUArchitecture)
		{
			this.bootImageCPUArchitecture = bootImageCPUArchitecture;
			this.massStorageFilePath = massStorageFilePath;
			return Update(jobId, condition, task, filename, localFileStore, prepareUsingSysprep, answerfilepath, standardAnswerFile, commandLine, removeBootWorks, removeOEMPartition, sourceComputerId, postConfigure, pxePreBootOption, sysprepSettings, runRDeploy);
		}

		/// <summary>
		/// Checks the same permission as Add, updates the partition rows, then the task row.
		/// Sysprep settings are written only if the task row update succeeded. No transaction is
		/// used here, so partition changes stay even if the task update fails.
		/// </summary>
		public override bool Update()
		{				
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.DeployImageTask, jobId);

			// 17 names: the same list as Add with taskSeq inserted third; order must match the
			// values array below.
			string[] parameters = new string[17] {"jobId", "condSeq", "taskSeq", "filename", "localStore", "prepareSysprep", "answerfilepath", "standardAnswerFile", "commandLine", "removeBW", "removeOEM", "srcId", "postConfig", "bootoption_id", "run_rdeployt", "bootimage_arch", "mass_storage_filepath"};
			int local = localFileStore?1:0;
			int sysprep = prepareUsingSysprep?1:0;
			int removebw = removeBootWorks; 
			int removeoem = removeOEMPartition;
			int postconfigure = postConfigure?1:0;
			
			// A null command line is sent as an empty string; the other strings are sent as held.
			object[] objvalues = new object[17] {jobId, condition, task, filename, local, sysprep, answerfilepath, standardAnswerFile, commandLine!=null?commandLine:"", removebw, removeoem, sourceComputerId, postconfigure, pxePreBootOption, runRDeploy, bootImageCPUArchitecture, massStorageFilePath};
			//Update the partitions first.
			UpdatePartitions();
			bool bRetVal = false;
			bRetVal = Update("wc_upd_deploy_image_task", parameters, objvalues);
			if (bRetVal && prepareUsingSysprep)
			{
				sysprepSettings.JobId = jobId;
				sysprepSettings.Condition = condition;
				sysprepSettings.Task = task;
				// Add is used for sysprep settings on update as well as on insert.
				sysprepSettings.Add();
			}			
			return bRetVal;
		}

		/// <summary>
		/// Decrypts the clone text, parses it as XML into the schema from GetDataSet, and copies
		/// the values into this task. Any exception is stored as the error message and the method
		/// returns false. It clears the stored partition rows, but the cloned partitions live only
		/// in memory until AddPartitions writes them during Add.
		/// </summary>
		public override bool Clone(string cloneData)
		{
			bool bRetVal = true;
			
			try
			{			
				DataSet cloneDS = GetDataSet();
				
				// The decrypted text is turned into UTF-8 bytes once so it can be read twice.
				byte[] buffer = new UTF8Encoding().GetBytes(Brareza.DSSDK.Security.AESPassword.Decrypt(cloneData));
				MemoryStream ms = new MemoryStream(buffer);
				XmlReaderSettings xmlSettings = new XmlReaderSettings();
				// DTDs are rejected and no resolver is set, so the reader fetches no external
				// resources.
				xmlSettings.DtdProcessing = DtdProcessing.Prohibit;
				xmlSettings.XmlResolver = null;
				try
				{
					// Values that do not fit the typed columns make ReadXml throw, which sends
					// control to the older-schema retry.
					cloneDS.ReadXml(XmlReader.Create(ms, xmlSettings));		
				
				}
				catch (Exception)
				{
					// Retries with the older schema, which has boolean removal columns; a new
					// stream is needed because the first one has already been read.
					cloneDS = GetDataSet(true);
					ms = new MemoryStream(buffer);					
					cloneDS.ReadXml(XmlReader.Create(ms, xmlSettings));					
				}
				DataRow tables;
				// Throws if the clone has no task row; the outer catch turns that into a false
				// result.
				tables = cloneDS.Tables[0].Rows[0];
				filename = Convert.ToString(tables["filename"]);			
				localFileStore = Convert.ToBoolean(tables["localFileStore"]);
				prepareUsingSysprep = ExpressDatabase.ConvertBoolean(tables["prepareUsingSysprep"]);
				answerfilepath = ExpressDatabase.ConvertString(tables["answerfilepath"]);
				standardAnswerFile = ExpressDatabase.ConvertInt(tables["standard_answerfile"]);
				commandLine = ExpressDatabase.ConvertString(tables["commandLine"]);
				removeBootWorks = ExpressDatabase.ConvertInt(tables["removeBootWorks"]);
				removeOEMPartition = ExpressDatabase.ConvertInt(tables["removeOEMPartition"]);
				sourceComputerId = Convert.ToInt32(tables["sourceComputerId"]);
				postConfigure = Convert.ToBoolean(tables["postConfigure"]);
				runRDeploy = ExpressDatabase.ConvertInt(tables["runRDeploy"]);
				massStorageFilePath = ExpressDatabase.ConvertString(tables["massStorageFilePath"]);
				// A non-zero boot option id from the source is not reused. The option is looked up
				// here by its type and description, and the CPU architecture is copied only if
				// every bit in it is supported. Example: cpus_supported 3 with clone value 2 gives
				// 3 & 2 = 2, so it is kept; clone value 4 gives 0, so the current value stays.
				if (ExpressDatabase.ConvertInt(tables["bootoptionid"]) != 0)
				{
					int type = ExpressDatabase.ConvertInt(tables["boottype"]);
					string desc = ExpressDatabase.ConvertString(tables["bootDescription"]);
					string[] parameters = new string[2] {"bootoption_type", "bootoption_desc"};
					object[] objvalues = new object[2] {type, desc};			
					DataSet ds = new DataSet();			
					Database.GetDataSet("wc_sel_bootoption_id", parameters, objvalues, ref ds);
					// With no matching boot option, pxePreBootOption and the architecture keep
					// their current values.
					if(ds.Tables[0].Rows.Count != 0)
					{
						pxePreBootOption = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["bootoption_id"]);
						int sourceValue = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0]["cpus_supported"]);
						int cloneValue = ExpressDatabase.ConvertInt(tables["bootImageCPUArch"]);
						if((sourceValue & cloneValue) == cloneValue)
						{
							bootImageCPUArchitecture = cloneValue;
						}
					}
				}
				else
				{
					// Here the id is zero, so the task gets 0 and only the description is copied.
					pxePreBootOption = ExpressDatabase.ConvertInt(tables["bootoptionid"]);
					BootDescription = ExpressDatabase.ConvertString(tables["bootDescription"]);;
				}
				partitions.Clear();
				// Removes this task's stored partition rows before the in-memory table is rebuilt
				// from the clone.
				ClearPartitions();
				foreach(DataRow dr in cloneDS.Tables[1].Rows)
				{
					ImagePartition tempPartition = new ImagePartition();
					tempPartition.partition		= Convert.ToInt32(dr["partition"]);
					tempPartition.type			= (PartitionInfo.VolumeType) Convert.ToInt32(dr["type"]);
					tempPartition.Percentage	= Convert.ToBoolean(dr["percentage"]);
					// The column name is spelled "minimunSize", matching the schema built in
					// GetDataSet; the two must stay identical.
					tempPartition.minimumSize	= Convert.ToUInt64(dr["minimunSize"]);
					tempPartition.maximumSize	= Convert.ToUInt64(dr["maximumSize"]);
					tempPartition.originalSize	= Convert.ToUInt64(dr["originalSize"]);
					tempPartition.Size			= Convert.ToUInt64(dr["size"]);
					tempPartition.isResizable	= Convert.ToBoolean(dr["isResizable"]);	

					partitions[tempPartition.Partition] = tempPartition;
				}	
				// Tables[name] returns null when the older schema has no SysprepSettings table;
				// only the OS and product key are copied.
				if (cloneDS.Tables["SysprepSettings"] != null && cloneDS.Tables["SysprepSettings"].Rows.Count > 0)
				{
					tables = cloneDS.Tables["SysprepSettings"].Rows[0];
					sysprepSettings.OperatingSystem = ExpressDatabase.ConvertString(tables["os"]);
					sysprepSettings.ProductKey = ExpressDatabase.ConvertString(tables["product_key"]);
				}
			}
			catch( Exception e )
			{
				// Stores the exception's message; the method reports failure only through the
				// return value.
				StoreErrorMessage(ref e);
				bRetVal = false;
			}

			return bRetVal;
		}

		/// <summary>
		/// Serializes the task, its partitions and, for targets other than "6.1" and "6.5", its
		/// sysprep OS and product key into the GetDataSet schema. It returns the XML encrypted with
		/// AESPassword, the same scheme Clone decrypts.
		/// </summary>
		public override string GetCloneData()
		{
			DataSet cloneDS = GetDataSet();
			// Row values are positional and must follow the column order in GetDataSet. The
			// "6.1"/"6.5" row has 14 values, sends prepareUsingSysprep as false and leaves out the
			// architecture and mass storage path; the other row has 16.
			if (this.TargetDSVersion.Equals("6.5") || this.TargetDSVersion.Equals("6.1"))

				cloneDS.Tables[0].Rows.Add(new object[] {filename, localFileStore, false, answerfilepath, standardAnswerFile, commandLine, removeBootWorks, removeOEMPartition, sourceComputerId, postConfigure,pxePreBootOption, BootType, BootDescription, runRDeploy});
			else
				cloneDS.Tables[0].Rows.Add(new object[] {filename, localFileStore, prepareUsingSysprep, answerfilepath, standardAnswerFile, commandLine, removeBootWorks, removeOEMPartition, sourceComputerId, postConfigure,pxePreBootOption, BootType, BootDescription, bootImageCPUArchitecture, massStorageFilePath, runRDeploy});
			foreach( ImagePartition p in Partitions)
			{
				// Order matches the partitions table: partition, type, isResizable, percentage,
				// minimum, maximum, original and chosen size.
				cloneDS.Tables[1].Rows.Add(new object[] {p.Partition, p.Type, p.IsResizable, p.Percentage, p.MinimumSize, p.MaximumSize, p.OriginalSize, p.Size});
			}
			// Adds the sysprep row only for target versions whose schema includes the
			// SysprepSettings table.
			if (!this.TargetDSVersion.Equals("6.5") && !this.TargetDSVersion.Equals("6.1"))
					cloneDS.Tables["SysprepSettings"].Rows.Add(new object[] {sysprepSettings.OperatingSystem, sysprepSettings.ProductKey});

			{
			// GetXml writes the data without a schema, so Clone must rebuild the same schema
			// before reading it.
			string xmlString = cloneDS.GetXml();
				
				//Encrypt the string to disguise the Password
				return Brareza.DSSDK.Security.AESPassword.Encrypt(xmlString);		
			}		
		}

		/// <summary>
		/// Builds the schema with integer removal columns.
		/// </summary>
		private DataSet GetDataSet()
		{
			return GetDataSet(false);
		}
		/// <summary>
		/// Builds the clone schema. Table 0 is the task and table 1 holds the partitions, and Clone
		/// and GetCloneData rely on those positions. A SysprepSettings table is added only for
		/// targets other than "6.1" and "6.5". When isOld is true, the two removal columns are
		/// boolean, so older clone data can still be read.
		/// </summary>
		private DataSet GetDataSet(bool isOld)
		{
			DataSet imageTaskDS = new DataSet("DeployImageTask");
			DataTable imageTable = imageTaskDS.Tables.Add();
			imageTable.TableName	= "DeployImageTask";
			imageTable.Columns.Add("filename", typeof(System.String));
			imageTable.Columns.Add("localFileStore", typeof(System.Boolean));
			imageTable.Columns.Add("prepareUsingSysprep", typeof(System.Boolean));
			imageTable.Columns.Add("answerfilepath", typeof(System.String));
			imageTable.Columns.Add("standard_answerFile", typeof(System.Int32));
			imageTable.Columns.Add("commandLine", typeof(System.String));

			if (isOld)
			{
				imageTable.Columns.Add("removeBootWorks", typeof(System.Boolean));
				imageTable.Columns.Add("removeOEMPartition", typeof(System.Boolean));
			}
			else
			{
				imageTable.Columns.Add("removeBootWorks", typeof(System.Int32));
				imageTable.Columns.Add("removeOEMPartition", typeof(System.Int32));
			}
			
			imageTable.Columns.Add("sourceComputerId", typeof(System.Int32));
			imageTable.Columns.Add("postConfigure", typeof(System.Boolean));
			imageTable.Columns.Add("bootoptionid", typeof(System.Int32));
			imageTable.Columns.Add("boottype", typeof(System.Int32));
			imageTable.Columns.Add("bootDescription", typeof(System.String));
			// The architecture and mass storage columns exist only for targets other than "6.1"
			// and "6.5", and they sit between bootDescription and runRDeploy.
			if (!TargetDSVersion.Equals("6.1")&& !TargetDSVersion.Equals("6.5"))
			{
				imageTable.Columns.Add("bootImageCPUArch", typeof(System.Int32));
				imageTable.Columns.Add("massStorageFilePath", typeof(System.String));
			}
			imageTable.Columns.Add("runRDeploy", typeof(System.Int32));
			
			DataTable partitionsTable = imageTaskDS.Tables.Add();
			partitionsTable.TableName	= "DeployImageTaskPartitions";
			partitionsTable.Columns.Add("partition", typeof(System.Int32));
			partitionsTable.Columns.Add("type", typeof(System.Int32));
			partitionsTable.Columns.Add("isResizable", typeof(System.Boolean));
			partitionsTable.Columns.Add("percentage", typeof(System.Boolean));
			// The spelling here is the key Clone reads; renaming it would break reading clone data
			// made with this schema.
			partitionsTable.Columns.Add("minimunSize", typeof(System.UInt64));
			partitionsTable.Columns.Add("maximumSize", typeof(System.UInt64));
			partitionsTable.Columns.Add("originalSize", typeof(System.UInt64));
			partitionsTable.Columns.Add("size", typeof(System.UInt64));
			//next version of DS data model
			if (!TargetDSVersion.Equals("6.5") && !TargetDSVersion.Equals("6.1"))
			{
				//sysprepSettings tables under DeployImageTask table with fields as in SysprepSettings.cs				
				imageTable = imageTaskDS.Tables.Add();
			// Columns os and product_key are the only sysprep values carried by clone data.
			imageTable.TableName	= "SysprepSettings";
			imageTable.Columns.Add("os", typeof(System.String));
			imageTable.Columns.Add("product_key", typeof(System.String));
			}
			return imageTaskDS;
		}
	}
}
