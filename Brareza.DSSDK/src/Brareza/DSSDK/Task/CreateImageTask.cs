/*
 * Represents an image-creation task of a job and moves its settings between three forms:
 * stored-procedure calls that insert, update and read the task row, and an encrypted XML snapshot
 * used to clone the task. The Add and Update overloads each set their own extra fields and
 * delegate to the next shorter overload, ending in the parameterless Add() or Update(), which send
 * every field to the database. Sysprep settings live in a separate SysprepSetting object that is
 * written or loaded after the task row and is tied to it by job, condition and task sequence.
 * GetDataSet defines the XML schema, and both GetCloneData and Clone depend on its column order,
 * which varies with TargetDSVersion.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;
using System.Runtime.InteropServices;

namespace Brareza.DSSDK.Task
{
	//The create image task wraps basic functionality provided by the store procedures in the DB for the CreateImageTask.
	[Guid("B9AC4723-8431-4a95-BB7E-242C345A6C6A")]
	public sealed class CreateImageTask : AxTask
	{
		//The compression types the CreateImageTask can support.
		public enum CompressionType: int
		{
			/// <summary>
			/// Values are persisted as their integer codes (cast to int in Add, Update and
			/// GetCloneData, cast back in Load and Clone), so renumbering them changes the meaning
			/// of stored tasks and clone data.
			/// </summary>
			None				= 0,
			BalancedSizeSpeed	= 1,
			SizeOptimized		= 2,
			SpeedOptimized		= 3
		};

		//The selectable media sizes for the CreateImageTask
		public enum Media: int
		{
			/// <summary>
			/// Minimum and Maximum bound the range the MediaSize setter accepts, 1 to 2040
			/// inclusive; the other members are preset sizes inside that range.
			/// </summary>
			Minimum		= 1,
			ZipDisk		= 100,
			CDROM		= 650,
			JazDisk		= 1024,
			Maximum		= 2040
		};

		// Properties
		private string filename="";
		private bool localFileStore;
		private bool prepareUsingSysprep;
		private int standardAnswerFile;
		private string description="";
		private CompressionType compression = CompressionType.BalancedSizeSpeed;
		private string commandLine="";
		private int mediaSize = (int) Media.Maximum;
		private bool bootToWindows = true;
		private string answerFilePath="";
		private string commandLineSysprep="";
		/// <summary>
		/// Sent as the run_rdeployt parameter on write and read back from the imaging_tool_id
		/// column in Load.
		/// </summary>
		private int runRDeploy = 1;
		private string massStorageFilePath="";
		private int massStorageOption = 1;
		private string massStorageDriverPath="";
		/// <summary>
		/// Used only when prepareUsingSysprep is true in Add, Update and Load; the Add and Update
		/// overloads that take a SysprepSetting replace this reference rather than copying values
		/// into it.
		/// </summary>
		public SysprepSetting sysprepSettings = new SysprepSetting();

		public string Filename
		{
			get { return filename; }
			set { filename = value; }
		}

		public bool LocalFileStore
		{
			get { return localFileStore; }
			set { localFileStore = value; }
		}

		public bool PrepareUsingSysprep
		{
			get { return prepareUsingSysprep; }
			set { prepareUsingSysprep = value; }
		}

		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		public CompressionType Compression
		{
			get { return compression; }
			set { compression = value; }
		}

		public string CommandLine
		{
			get { return commandLine; }
			set { commandLine = value; }
		}

		public int MediaSize
		{
			get { return mediaSize; }
			set
			{
				// Out-of-range values are ignored without error: setting 0 or 3000 leaves the
				// previous size, while 650 is stored.
				if (value >= (int)Media.Minimum && value <= (int)Media.Maximum)
				{
					mediaSize = value;
				}
			}
		}

		public bool BootToWindows
		{
			get { return bootToWindows; }
			set { bootToWindows = value; }
		}

		public string AnswerFilePath
		{
			get { return answerFilePath; }
			set { answerFilePath = value; }
		}

		public int StandardAnswerFile
		{
			get { return standardAnswerFile; }
			set { standardAnswerFile = value; }
		}

		public string CommandLineSysprep
		{
			get { return commandLineSysprep; }
			set { commandLineSysprep = value; }
		}

		public int RunRDeploy
		{
			get { return runRDeploy; }
			set { runRDeploy = value; }
		}

		public string MassStorageFilePath
		{
			get { return massStorageFilePath; }
			set { massStorageFilePath = value; }
		}

		public int MassStorageOption
		{
			get { return massStorageOption; }
			set { massStorageOption = value; }
		}

		public string MassStorageDriverPath
		{
			get { return massStorageDriverPath; }
			set { massStorageDriverPath = value; }
		}


		//
		// Constructors
		//
		public CreateImageTask()
		{
		}
		
		/*
		 *	Add Methods
		 *	Each method has a unique call signature to adding a new CreateImage task.
		 *	Version 1
		 *	Version 2
		 *	Version 3
		 *	Version 4
		 *	Version 5
		*/
		public int Add(int jobId, int condition, CompressionType compression, int mediaSize, string filename, bool localFileStore,
			string description, string commandLine, bool bootToWindows)
		{
			// Sets the base fields directly, including mediaSize, so this path does not go through
			// the MediaSize setter's range check.
			this.jobId					= jobId;
			this.condition				= condition;
			this.compression			= compression;
			this.mediaSize				= mediaSize;
			this.filename				= filename;
			this.localFileStore			= localFileStore;
			this.description			= description;
			this.commandLine			= commandLine;
			this.bootToWindows			= bootToWindows;
			// Add() sends every field, including ones this overload does not set, so values from
			// earlier property assignments or a previous Load also reach the database.
			return Add();
		}

		public int Add(int jobId, int condition, CompressionType compression, int mediaSize, string filename, bool localFileStore, 
			bool prepareUsingSysprep, string answerFilePath, int standardAnswerFile, string description, string commandLine, bool bootToWindows, 
			String commandLineSysprep, int pxePreBootOption, Int32 runRDeploy)	
		{
			// Sets the sysprep and boot fields, then delegates to the nine-argument overload that
			// sets the base fields and saves.
			this.prepareUsingSysprep = prepareUsingSysprep;
			this.answerFilePath = answerFilePath;
			this.standardAnswerFile = standardAnswerFile;
			this.commandLineSysprep = commandLineSysprep;
			this.runRDeploy = runRDeploy;
			this.pxePreBootOption = pxePreBootOption;

			return Add(jobId, condition, compression, mediaSize, filename, localFileStore, 
				description, commandLine, bootToWindows);
		}

		public int Add(int jobId, int condition, CompressionType compression, int mediaSize, string filename, bool localFileStore, 
			bool prepareUsingSysprep, string answerFilePath, int standardAnswerFile, string description, string commandLine, bool bootToWindows, 
			String commandLineSysprep, SysprepSetting sysprepSettings, int pxePreBootOption, Int32 runRDeploy)
		{
			this.sysprepSettings = sysprepSettings;

			return Add(jobId, condition, compression, mediaSize, filename, localFileStore, prepareUsingSysprep, answerFilePath, 
				standardAnswerFile, description, commandLine, bootToWindows, commandLineSysprep, pxePreBootOption, runRDeploy);

		}

		public int Add(int jobId, int condition, CompressionType compression, int mediaSize, string filename, bool localFileStore, 
			bool prepareUsingSysprep, string answerFilePath, int standardAnswerFile, string description, string commandLine, bool bootToWindows, 
			String commandLineSysprep, SysprepSetting sysprepSettings, int pxePreBootOption, Int32 runRDeploy, int bootImageCPUArchitecture,
			String massStorageFilePath)
		{
			// Sets the CPU architecture and mass storage path, then continues down the chain
			// through the 16- and 15-argument overloads.
			this.bootImageCPUArchitecture = bootImageCPUArchitecture;
			this.massStorageFilePath = massStorageFilePath;

			return Add(jobId, condition, compression, mediaSize, filename, localFileStore, prepareUsingSysprep, answerFilePath, 
				standardAnswerFile, description, commandLine, bootToWindows, commandLineSysprep, sysprepSettings, pxePreBootOption, runRDeploy); 

		}

		public int Add(int jobId, int condition, CompressionType compression, int mediaSize, string filename, bool localFileStore, 
			bool prepareUsingSysprep, string answerFilePath, int standardAnswerFile, string description, string commandLine, bool bootToWindows, 
			String commandLineSysprep, SysprepSetting sysprepSettings, int pxePreBootOption, Int32 runRDeploy, int bootImageCPUArchitecture,
			String massStorageFilePath, int massStorageOption, String massStorageDriverPath)
			{
				// Longest Add overload; the chain runs 20, 18, 16, 15, then 9 arguments, each step
				// setting only its own extra fields, so all of them are assigned before Add()
				// runs.
				this.massStorageOption = massStorageOption;
				this.massStorageDriverPath = massStorageDriverPath;

				return Add(jobId, condition, compression, mediaSize, filename, localFileStore, prepareUsingSysprep, answerFilePath, 
					standardAnswerFile, description, commandLine, bootToWindows, commandLineSysprep, sysprepSettings, 
					pxePreBootOption, runRDeploy, bootImageCPUArchitecture, massStorageFilePath);

			}

		/*
		 *	Override Methods
		 *		Add
		 *		Load
		 *		Update
		 *		Clone
		 *		GetCloneData
		*/
		public override int Add()
		{
			// Security Check - Demand User has rights to Add tasks
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.CreateImageTask, this.jobId);

			// create table of param names
			string[] paramNames = new string[]
				{"jobId","condSeq","filename", "localStore","prepareSysprep", "answerfilepath", "standardanswerfile", "description", "compression", "media", "commandLine", "bootWin", "addl_cmdline_sysprep",
					"bootoption_id", "run_rdeployt", "bootimage_arch", "mass_storage_filepath", "mass_storage_option", "mass_storage_driverpath" };

			// create table of param values
			int tmpLocFileStore = ( localFileStore == true ) ? 1 : 0;
			// Booleans are sent as 1 or 0; the two arrays are built in the same order, 19 names
			// and 19 values, so a new parameter has to be inserted at the same position in both.
			int tmpBootToWindows = ( bootToWindows == true ) ? 1 : 0;
			// commandLineSysprep and pxePreBootOption are sent as they are here, with no DBNull
			// substitution as in Update().
			object[] paramValues = new object[]
				{ jobId, condition, filename, tmpLocFileStore, (prepareUsingSysprep == true) ? 1 : 0, answerFilePath, standardAnswerFile, description, (int)compression, mediaSize, commandLine, tmpBootToWindows, commandLineSysprep, pxePreBootOption, runRDeploy, bootImageCPUArchitecture, massStorageFilePath, massStorageOption, massStorageDriverPath };

			// Opens a transaction around the task insert and, when sysprep is enabled, the sysprep
			// insert; it is committed only after both return without a CustomException.
			this.Database.BeginTransaction();
			int taskSeq = 0;

			try
			{
				// add base task
				taskSeq = this.Add("wc_ins_create_image_task", paramNames, paramValues);

				// add additional prepareUsingSysprep settings
				if(prepareUsingSysprep)
				{
					// The sysprep row is linked to the new task through the sequence number just
					// returned by the insert, so it can only be written after that insert.
					sysprepSettings.JobId = this.jobId;
					sysprepSettings.Condition = this.condition;
					sysprepSettings.Task = taskSeq;
					sysprepSettings.Add();
				}
			}
			catch(CustomException customException)
			{
				// On a CustomException the transaction is rolled back, then del_event is called
				// with jobId as event_id, and the same exception is thrown on to the caller.
				this.Database.RolbackTransaction();

				// create table of param names
				paramNames = new string[]
					{"event_id"};

				// create table of param values
				paramValues = new object[]
					{ jobId};
				//Undo Event creartion
				this.Database.ExecuteNonQuery("del_event", paramNames, paramValues);
				throw customException;
			}
			// Reached only when no exception was thrown; the returned value is the task sequence
			// number assigned by the insert.
			this.Database.CommitTransaction();
			return taskSeq;
		}

		public override Boolean Load()
		{
			// Security - Demand Identity
			DeploymentServerIdentity.Demand(Identity);

			Boolean retVal = false;
			// GetTaskDataSet queries by the current jobId, condition and task, so these must
			// identify the task before Load is called.
			DataSet dataSet = GetTaskDataSet();

			if (dataSet.Tables.Count > 0)
			{
				// Exactly one row is required; zero or several rows leave every field unchanged
				// and Load returns false.
				if (dataSet.Tables[0].Rows.Count == 1)
				{
					DataRow dataRow = dataSet.Tables[0].Rows[0];
					compression = (CompressionType)ExpressDatabase.ConvertInt(dataRow["compression"]);
					mediaSize = ExpressDatabase.ConvertInt(dataRow["media_size"]);
					filename = ExpressDatabase.ConvertString(dataRow["image_file"]);
					// Integer flags become true only when equal to 1; 0 or any other value gives
					// false.
					localFileStore = (ExpressDatabase.ConvertInt(dataRow["local_store"]) == 1) ? true : false;
					prepareUsingSysprep = (ExpressDatabase.ConvertInt(dataRow["sysprepped"]) == 1) ? true : false;
					answerFilePath = ExpressDatabase.ConvertString(dataRow["answerfilepath"]);
					standardAnswerFile = ExpressDatabase.ConvertInt(dataRow["standard_answerfile"]);
					description = ExpressDatabase.ConvertString(dataRow["image_desc"]);
					commandLine = ExpressDatabase.ConvertString(dataRow["addl_cmdline"]);
					// The read columns are named differently from the write parameters:
					// prepare_image feeds bootToWindows here and imaging_tool_id feeds runRDeploy
					// below.
					bootToWindows = (ExpressDatabase.ConvertInt(dataRow["prepare_image"]) == 1) ? true : false;
					commandLineSysprep = ExpressDatabase.ConvertString(dataRow["addl_cmdline_sysprep"]);
					runRDeploy = ExpressDatabase.ConvertInt(dataRow["imaging_tool_id"]);
					pxePreBootOption = ExpressDatabase.ConvertInt(dataRow["bootoption_id"]);
					bootImageCPUArchitecture = ExpressDatabase.ConvertInt(dataRow["boot_image_cpu_arch"]);
					massStorageFilePath = ExpressDatabase.ConvertString(dataRow["mass_storage_filepath"]);
					massStorageOption = ExpressDatabase.ConvertInt(dataRow["mass_storage_option"]);
					massStorageDriverPath = ExpressDatabase.ConvertString(dataRow["mass_storage_driverpath"]);

					// Return codes are loaded after the fields, and sysprep settings only when the
					// row marks the task as sysprepped, using the same job, condition and task.
					LoadReturnCodes();

					if(prepareUsingSysprep)
					{
						sysprepSettings.Load(jobId, condition, task);
					}
					retVal = true;
				}
			}
			return retVal;
		}

		/*
		 * Public method that can be used to get the task's DataSet contents.
		*/
		public DataSet GetTaskDataSet()
		{
			// Security - Demand Identity
			DeploymentServerIdentity.Demand(Identity);

			bool bGetData = false;
			// create table of param names
			string[] paramNames = new string[]
								{ "jobId","condSeq","taskSeq" };

			// create table of param values
			object[] paramValues = new object[]
							{ jobId, condition, task };

			DataSet dsData = new DataSet("ImageTask");
		
			// The call's result only decides whether errorMessage is set below; the DataSet is
			// returned either way, possibly with no tables.
			bGetData = this.Database.GetDataSet("wc_sel_image_task", paramNames, paramValues, ref dsData);

			if (dsData.Tables.Count > 0)
			{
				if (dsData.Tables[0].Rows.Count == 1)
				{
					DataRow row = dsData.Tables[0].Rows[0];
					// When the single task row is sysprepped and the sysprep query returns a
					// table, a copy made with DataTable.Clone is added under the name Sysprep,
					// since a DataTable can belong to only one DataSet.
					if (ExpressDatabase.ConvertInt(row["sysprepped"]) == 1 && sysprepSettings.GetSysPrepDataSet().Tables.Count > 0)
					{
						DataTable tmpDataTable = sysprepSettings.GetSysPrepDataSet().Tables[0].Clone();
						tmpDataTable.TableName = "Sysprep";
						dsData.Tables.Add(tmpDataTable);
					}
				}

			}

			// errorMessage is set only on failure; a successful call leaves any earlier message in
			// place.
			if(!bGetData)
				errorMessage = this.Database.ErrorMessage;

			return dsData;

		}

		/*
		 *	Update Methods
		 *	Each method has a unique call signature to updating an existing CreateImage task.
		 *	Version 1
		 *	Version 2
		 *	Version 3
		 *	Version 4
		 * Version 5
		*/
		public bool Update(int jobId, int condition, int task, CompressionType compression, int mediaSize, string filename, bool localFileStore,
			string description, string commandLine, bool bootToWindows)
		{
			// Unlike the Add chain this also sets task, which selects the existing row to change;
			// mediaSize again goes straight to the field.
			this.jobId					= jobId;
			this.condition				= condition;
			this.task					= task;
			this.compression			= compression;
			this.mediaSize				= mediaSize;
			this.filename				= filename;
			this.localFileStore			= localFileStore;
			this.description			= description;
			this.commandLine			= commandLine;
			this.bootToWindows			= bootToWindows;

			// Update() sends every field, so values this overload does not set come from earlier
			// assignments or a previous Load.
			return Update();
		}

		public bool Update(int jobId, int condition, int task, CompressionType compression, int mediaSize, string filename, bool localFileStore,
			bool prepareUsingSysprep, string description, string commandLine, bool bootToWindows, String commandLineSysprep, int pxePreBootOption, Int32 runRDeploy)
		{
			// Sets the sysprep and boot fields and delegates to the ten-argument overload, which
			// sets the base fields and saves.
			this.prepareUsingSysprep = prepareUsingSysprep;
			this.answerFilePath = answerFilePath;
			this.standardAnswerFile = standardAnswerFile;
			this.commandLineSysprep = commandLineSysprep;
			this.pxePreBootOption = pxePreBootOption;
			this.runRDeploy = runRDeploy;

			return Update(jobId, condition, task, compression, mediaSize, filename, localFileStore,
				description, commandLine, bootToWindows);
		}

		public bool Update(int jobId, int condition, int task, CompressionType compression, int mediaSize, string filename, bool localFileStore,
			bool prepareUsingSysprep, string description, string commandLine, bool bootToWindows, String commandLineSysprep, SysprepSetting sysprepSetting, int pxePreBootOption, Int32 runRDeploy)
		{
			this.sysprepSettings = sysprepSetting;

			return Update(jobId, condition, task, compression, mediaSize, filename, localFileStore,
				prepareUsingSysprep, description, commandLine, bootToWindows, commandLineSysprep, pxePreBootOption, runRDeploy);
		}
		
		
		public bool Update(int jobId, int condition, int task, CompressionType compression, int mediaSize, string filename, bool localFileStore,
			bool prepareUsingSysprep, string description, string commandLine, bool bootToWindows, String commandLineSysprep, SysprepSetting sysprepSetting, int pxePreBootOption, Int32 
			runRDeploy, int bootImageCPUArchitecture, String massStorageFilePath)
		{
			this.bootImageCPUArchitecture = bootImageCPUArchitecture;
			this.massStorageFilePath = massStorageFilePath;

			return Update( jobId, condition, task, compression, mediaSize, filename, localFileStore, prepareUsingSysprep, 
				description, commandLine, bootToWindows, commandLineSysprep, sysprepSetting, pxePreBootOption, runRDeploy ); 
		}

		/// <summary>
		/// Longest Update overload; the chain runs 19, 17, 15, 14, then 10 arguments, and none of
		/// them takes answerFilePath or standardAnswerFile, so Update() sends the current values of
		/// those two fields.
		/// </summary>
		public bool Update(int jobId, int condition, int task, CompressionType compression, int mediaSize, string filename, bool localFileStore,
			bool prepareUsingSysprep, string description, string commandLine, bool bootToWindows, String commandLineSysprep, SysprepSetting sysprepSetting, int pxePreBootOption, Int32 
			runRDeploy, int bootImageCPUArchitecture, String massStorageFilePath, int massStorageOption, String massStorageDriverPath)
		{
			this.massStorageOption = massStorageOption;
			this.massStorageDriverPath = massStorageDriverPath;

			return Update( jobId, condition, task, compression, mediaSize, filename, localFileStore, prepareUsingSysprep, 
				description, commandLine, bootToWindows, commandLineSysprep, sysprepSetting, pxePreBootOption, runRDeploy, bootImageCPUArchitecture, massStorageFilePath); 
		}

		public override bool Update()
		{
			// Security Check - Demand User has rights to Add tasks
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.CreateImageTask, this.jobId);

			// create table of param names
			string[] paramNames = new string[]
				{"jobId","condSeq","taskSeq","filename","localStore","prepareSysprep", "answerfilepath", "standardanswerfile", "description",
					"commandLine","compression","media","bootWin","addl_cmdline_sysprep", "bootoption_id", "run_rdeployt", "bootimage_arch", "mass_storage_filepath", "mass_storage_option", "mass_storage_driverpath" };

			// create table of param values
			int tmpLocFileStore = ( localFileStore == true ) ? 1 : 0;
			// The parameter order differs from Add: taskSeq is included and commandLine comes
			// before compression, so both arrays here, 20 entries each, must be kept aligned with
			// each other.
			int tmpBootToWindows = ( bootToWindows == true ) ? 1 : 0;
			// Unlike Add, an empty commandLineSysprep and a pxePreBootOption of -1 are sent as
			// DBNull; for example -1 becomes NULL while 0 is sent as 0.
			object[] paramValues = new object[] 
				{ jobId, condition, task, filename, tmpLocFileStore, (prepareUsingSysprep == true) ? 1 : 0, answerFilePath, standardAnswerFile, description,
					commandLine, (int)compression, mediaSize, tmpBootToWindows, (commandLineSysprep.CompareTo("") != 0) ? commandLineSysprep : (object)System.DBNull.Value,
					(pxePreBootOption==-1) ? DBNull.Value : (object)pxePreBootOption, runRDeploy, bootImageCPUArchitecture, massStorageFilePath, massStorageOption, massStorageDriverPath};

			// This result is what Update() returns; the sysprep write below does not change it.
			bool tmp = this.Update("wc_upd_create_image_task", paramNames, paramValues);

			// add additional prepareUsingSysprep settings
			if(prepareUsingSysprep)
			{
				// Sysprep settings are written with SysprepSetting.Add under the existing task
				// sequence, and only when sysprep is enabled.
				sysprepSettings.JobId = this.jobId;
				sysprepSettings.Condition = this.condition;
				sysprepSettings.Task = this.task;
				sysprepSettings.Add();
			}
			return tmp;
		}

		public override bool Clone(String cloneData)
		{
			bool retVal = true;
			// decrypt clone data
			// create DataSet
			// load clone XML

			try
			{
				// The schema comes from GetDataSet for the current TargetDSVersion, and ReadXml
				// loads the clone data into the tables and columns defined there.
				DataSet dsData = GetDataSet();
				UTF8Encoding utf8 = new UTF8Encoding();
				// cloneData is the string produced by GetCloneData: it is decrypted with
				// AESPassword and encoded as UTF-8 bytes for the XML reader.
				byte[] encodedBytes = utf8.GetBytes( AESPassword.Decrypt(cloneData) );
				MemoryStream memoryStream = new MemoryStream(encodedBytes);
				dsData.ReadXml(memoryStream);

				// Only the first row of the main table is used; an empty table throws, which the
				// catch below turns into a false return.
				DataRow row = dsData.Tables[0].Rows[0];
				compression = (CompressionType)Convert.ToInt32(row["compression"]);
				mediaSize = Convert.ToInt32(row["mediaSize"]);
				filename = Convert.ToString(row["filename"]);
				localFileStore = Convert.ToBoolean(row["localFileStore"]);
				prepareUsingSysprep = ExpressDatabase.ConvertBoolean(row["prepareUsingSysprep"]);
				answerFilePath = ExpressDatabase.ConvertString(row["answerFilePath"]);
				standardAnswerFile = ExpressDatabase.ConvertInt(row["standardAnswerFile"]);
				description = ExpressDatabase.ConvertString(row["description"]);
				commandLine = ExpressDatabase.ConvertString(row["commandLine"]);
				bootToWindows = ExpressDatabase.ConvertBoolean(row["bootToWindows"]);
				commandLineSysprep = ExpressDatabase.ConvertString(row["commandLineSysprep"]);
				runRDeploy = ExpressDatabase.ConvertInt(row["runRDeploy"]);
				// Mass storage fields are read only when the schema has these columns, that is
				// when TargetDSVersion is neither 6.1 nor 6.5; otherwise the current values stay.
				if (row.Table.Columns.Contains("massStorageFilePath"))
				{
					massStorageFilePath = ExpressDatabase.ConvertString(row["massStorageFilePath"]);
					if (row["massStorageOption"] != null)
					{
						massStorageOption = ExpressDatabase.ConvertInt(row["massStorageOption"]);
					}
					massStorageDriverPath = ExpressDatabase.ConvertString(row["massStorageDriverPath"]);
				}

				// A nonzero boot option is not copied as an id; it is looked up on this server by
				// its type and description through wc_sel_bootoption_id.
				if(ExpressDatabase.ConvertInt(row["bootoptionid"]) != 0)
				{
					// Get PXE option and description for target server
					int type = ExpressDatabase.ConvertInt(row["boottype"]);
					// This local hides the description field inside this block, so the task
					// description read above is left unchanged.
					string description = ExpressDatabase.ConvertString(row["bootDescription"]);

					string[] tmpNames = new string[] {"bootoption_type", "bootoption_desc"};
					object[] tmpValues = new object[] {type, description};
					DataSet dataResult = new DataSet();
					this.Database.GetDataSet("wc_sel_bootoption_id", tmpNames, tmpValues, ref dataResult);
					// When no matching boot option is found, pxePreBootOption and
					// bootImageCPUArchitecture keep their current values.
					if(dataResult.Tables[0].Rows.Count!=0)
					{
						pxePreBootOption = ExpressDatabase.ConvertInt(dataResult.Tables[0].Rows[0]["bootoption_id"]);
						int supportedCPUArchitectures = ExpressDatabase.ConvertInt(dataResult.Tables[0].Rows[0]["cpus_supported"]);
						// Falls back to the current field when the XML has no bootImageCPUArch
						// column.
						int currentCPUArchitecture = row.Table.Columns.Contains("bootImageCPUArch") ? ExpressDatabase.ConvertInt(row["bootImageCPUArch"]) : bootImageCPUArchitecture;

						// The architecture is taken only if all of its bits are among the
						// supported bits: supported 3 with current 2 gives 3 & 2 = 2 and is
						// accepted, current 4 gives 0 and is not, and a current value of 0 always
						// passes.
						if((supportedCPUArchitectures & currentCPUArchitecture) == currentCPUArchitecture)
						{
							bootImageCPUArchitecture = currentCPUArchitecture;
						}
					}
				}
				else
				{
					// Here bootoptionid is 0, so pxePreBootOption becomes 0 and BootDescription is
					// taken from the XML as it is.
					pxePreBootOption = ExpressDatabase.ConvertInt(row["bootoptionid"]);
					BootDescription = ExpressDatabase.ConvertString(row["bootDescription"]);
				}

				// The SysprepSettings table exists only in schemas for targets other than 6.1 and
				// 6.5; only the operating system and product key are copied from its first row.
				if(dsData.Tables["SysprepSettings"] != null)
				{
					row = dsData.Tables["SysprepSettings"].Rows[0];
					sysprepSettings.OperatingSystem = ExpressDatabase.ConvertString(row["os"]);
					sysprepSettings.ProductKey = ExpressDatabase.ConvertString(row["product_key"]);
				}

			}
			catch(System.Exception ex)
			{
				// Any failure is recorded through StoreErrorMessage and reported as false; fields
				// assigned before the failure keep their new values.
				StoreErrorMessage(ref ex);
				retVal = false;
			}

		
			return retVal;
		}

		public override string GetCloneData()
		{
			// create dataset
			// encrypt content

			DataSet dsData = GetDataSet();

			// Rows.Add takes values by column position, so each array must follow GetDataSet's
			// column order for the same version: 15 values in this branch, 19 in the other.
			if (TargetDSVersion.Equals("6.5") || TargetDSVersion.Equals("6.1"))
			{
				// prepareUsingSysprep is written as false for these targets, and the CPU
				// architecture and mass storage values are left out because their columns are not
				// defined.
				dsData.Tables[0].Rows.Add(new object[] 
				{ (int)compression, mediaSize, filename, localFileStore, false, answerFilePath,
					  standardAnswerFile, description, commandLine, bootToWindows,
					  commandLineSysprep, pxePreBootOption, BootType, BootDescription, runRDeploy }
				);
			}
			else
			{
				// runRDeploy comes last, after the mass storage values, because its column is
				// added after the optional columns.
				dsData.Tables[0].Rows.Add(new object[] 
				{ (int)compression, mediaSize, filename, localFileStore, prepareUsingSysprep, answerFilePath,
				  standardAnswerFile, description, commandLine, bootToWindows,
				  commandLineSysprep, pxePreBootOption, BootType, BootDescription, bootImageCPUArchitecture,
				  massStorageFilePath, massStorageOption, massStorageDriverPath, runRDeploy }
				);
			}
			

			// Deployment 6.1 did not have prepare using sysprep
			if (!TargetDSVersion.Equals("6.5") && !TargetDSVersion.Equals("6.1"))
			{
				// Adds the sysprep row only where GetDataSet created the SysprepSettings table.
				dsData.Tables["SysprepSettings"].Rows.Add(new object[]
					{ sysprepSettings.OperatingSystem, sysprepSettings.ProductKey });
			}

			// The XML text is encrypted with AESPassword; Clone decrypts it and reads it back with
			// the same schema.
			string strOutput = dsData.GetXml();

			return AESPassword.Encrypt(strOutput);
		
		}

		private DataSet GetDataSet()
		{
			DataSet dsData = new DataSet("CreateImageTask");
			DataTable tableData = dsData.Tables.Add();
			tableData.TableName = "CreateImageTask";
			tableData.Columns.Add("compression", typeof(int));
			tableData.Columns.Add("mediaSize", typeof(int));
			tableData.Columns.Add("filename", typeof(string));
			tableData.Columns.Add("localFileStore", typeof(bool));
			tableData.Columns.Add("prepareUsingSysprep", typeof(bool));
			tableData.Columns.Add("answerFilePath", typeof(string));
			tableData.Columns.Add("standardAnswerFile", typeof(int));
			tableData.Columns.Add("description", typeof(string));
			tableData.Columns.Add("commandLine", typeof(string));
			tableData.Columns.Add("bootToWindows", typeof(bool));
			tableData.Columns.Add("commandLineSysprep", typeof(string));
			// bootoptionid, boottype and bootDescription together let Clone find the matching boot
			// option by type and description when the data is loaded.
			tableData.Columns.Add("bootoptionid", typeof(int));
			tableData.Columns.Add("boottype", typeof(int));
			tableData.Columns.Add("bootDescription", typeof(string));
			// Deployment 6.1 doesn't have a boot32 option.
			if (!TargetDSVersion.Equals("6.1") && !TargetDSVersion.Equals("6.5"))
			{
				tableData.Columns.Add("bootImageCPUArch", typeof(int));
				tableData.Columns.Add("massStorageFilePath", typeof(string));
				tableData.Columns.Add("massStorageOption", typeof(int));
				tableData.Columns.Add("massStorageDriverPath", typeof(string));
			}
			// Added after the optional columns, so runRDeploy is column 14 for 6.1 and 6.5 targets
			// and column 18 otherwise, counting from zero.
			tableData.Columns.Add("runRDeploy", typeof(int));

			// Deployment version 6.1 did not have the prepareUsingSysprep option.
			if (!TargetDSVersion.Equals("6.5") && !TargetDSVersion.Equals("6.1"))
			{
				// A second table with os and product_key, created only for targets other than 6.1
				// and 6.5; Clone checks for it by name before reading it.
				tableData = dsData.Tables.Add();
				tableData.TableName = "SysprepSettings";
				tableData.Columns.Add("os", typeof(string));
				tableData.Columns.Add("product_key", typeof(string));
			}

			return dsData;
		}
		
	}
}
