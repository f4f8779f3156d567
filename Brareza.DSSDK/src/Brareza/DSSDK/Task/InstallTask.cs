/*
 * Manages one install task: it reads package metadata, builds the command-line parameters for the
 * package, stores and reloads the task through stored procedures, serializes it for cloning, and
 * keeps a registry of managed SVS layers. Setting Filename opens the package through PackageInfo
 * and caches its title, description, version, creation date and, for SVS packages, its layer name
 * and GUID. The Add and Update overloads copy their arguments into fields and then call the
 * parameterless Add or Update. Those demand permission, look up the layer GUID for managed-layer
 * tasks, build the parameter string through SetCmdLineParams, and pass parallel column and value
 * arrays to the database. Load reverses this mapping, and GetCloneData and Clone exchange the same
 * fields as encrypted XML whose schema comes from GetDataSet.
 */
using System;
using System.Data;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.FileSystem;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Tools;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Xml;


namespace Brareza.DSSDK.Task
{
	/// <summary>
	/// The Guid attribute fixes the type's COM identity. jobId, condition, task, errorMessage,
	/// Database, Identity and dmlog are not declared in this class, so they come from AxTask.
	/// </summary>
	[Guid("7578E23F-39E7-49f8-B543-9ACF805FF4CA")]
	public sealed class InstallTask : AxTask
	{
		/// <summary>
		/// Indicates the action to perform when copying the install package task to the client computer.
		/// </summary>
		public enum FileCopyType
		{
			/// <summary>
			/// Stored as an int in the "aclient" column and read back by a cast from
			/// "aclient_to_download", so the implicit values 0, 1 and 2 must keep their order.
			/// </summary>
			DeploymentServerEngine,
			AClient,
			DoNotCopy,
		}

		/// <summary>
		/// Indicates the type of package this task is managing.
		/// </summary>
		public enum PackageType
		{
			/// <summary>
			/// The numbers are persisted in the "type" column and restored by a cast in Load. The
			/// Filename setter also casts PackageInfo.Open's return value to this enum, so these
			/// values must keep matching both.
			/// </summary>
			Unknown	= -1,
			PCT		= 2,
		    PCT1	= 3,
		    RIP		= 0,
		    RIP1	= 1,
		    MSI		= 4,
		    CAB     = 5,
            RPM     = 6,
            SVS     = 7,
		}

		/// <summary>
		/// Values from Delete onward are numbered implicitly, from Delete = 2 up to
		/// DeActivateAndDeActivateOnStartup = 13. The action is written only for SVS packages, and
		/// a null column loads back as Unknown. Unknown adds nothing after the GUID in
		/// GetSVSCommandlineParams.
		/// </summary>
		public enum SVSActions 
		{
			Unknown = -1,
			Activate = 0,
			DeActivate = 1,
			Delete,
			Import,
			ImportActivateOnStart,
			ImportAndActivate,
			ImportActivateAndActivateOnStart,
			Reset,
			ResetAndActivate,
			ResetAndDeActivate,
			ActivateOnStartup,
			DeActivateOnStartup,
			ActivateAndActivateOnStartup,
			DeActivateAndDeActivateOnStartup

		}
		/// <summary>
		/// Indicates what files on the Deployment Server this task will copy to the client computer.
		/// </summary>
		public enum SourceFiles
		{
			/// <summary>
			/// Add and Update do not store this enum directly but split it into two flags:
			/// downloadDir is 1 for the last two values and recurseDir is 1 only for
			/// SubdirectoriesAndFiles, giving 0/0, 1/0 or 1/1.
			/// </summary>
			SingleFileOnly,
			SameDirectoryFilesOnly,
			SubdirectoriesAndFiles
		}

		// Private instance variables
		private string packageTitle = "";
		/// <summary>
		/// The package metadata fields are filled only by the Filename setter and by Clone. The Add
		/// and Update overloads assign filename without going through the setter, so these fields
		/// keep whatever package was last read.
		/// </summary>
		private string packageDescription = "";
        private string svsLayerName = "";
        
        /// <summary>
		/// SVS Layer Identified by this Task
		/// </summary>
		public string SVSLayerName
        {
			get { return svsLayerName; }
        }

		/// <summary>
		/// Stays referenced after Close, so a non-null value tells GetDescription, GetCreationDate
		/// and GetOSTypeStr that a package has already been read.
		/// </summary>
		private Brareza.DSSDK.Tools.PackageInfo	info = null;
		private float packageVersion = 0;
		private int packageCreation = 0;
        /// <summary>
        /// Assigned by the Filename setter for SVS packages, by GetLayerGuid in Add and Update for
        /// managed-layer tasks, and by Load and Clone.
        /// </summary>
        private Guid svsLayerGUID;

		private string	filename = "";
		/// <summary>
		/// Full path and name of the file this task will install.
		/// </summary>
		public string Filename
		{
			get
			{
				return filename;
			}
			set
			{
				if( info != null )
				{
					// Any reader left from an earlier assignment is closed before a new one is
					// created.
					info.Close();
					info = null;
				}
                DataStore ds = new DataStore();
                string resolvedFilePath = "";
                // Only the read uses the resolved path; filename keeps the value exactly as given.
                resolvedFilePath = ds.ResolvePath(value);
				info = new Brareza.DSSDK.Tools.PackageInfo();
                // The type comes from the package itself and overwrites any Type set earlier, so a
                // caller that wants a different type must set Type after Filename.
                type = (PackageType)info.Open(resolvedFilePath);
				packageTitle = info.PkgTitle;
				packageDescription = info.PkgDescription;
				packageVersion = info.Version;
				packageCreation = info.PkgCreationDate;
                // For types other than SVS, svsLayerName and svsLayerGUID keep their earlier
                // values.
                if (type == PackageType.SVS)
                {
                    svsLayerName = info.LayerName;
                    svsLayerGUID = info.LayerGUID;
                }
                info.Close();		
                // Assigned only after the package has been read and closed.
                filename = value;
			}
		}

        #region [ GetDescription ]
        /// <summary>
        /// This method takes the full path and name of a package file on the Deployment Server and returns the description contained within the package.
        /// </summary>
        /// <param name="filename">Full path on the Deployment Server of the package</param>
        /// <returns>Returns the description in the package info</returns>
        public string GetDescription(string filename)
		{
			// The package is read only when nothing is cached. After that the filename argument is
			// ignored, and the description of the last package loaded through Filename is
			// returned.
			if( info == null)
			{
                Filename = filename;				
			}

			return info.PkgDescription;
		}
        #endregion

        #region [ GetCreationDate ]
        /// <summary>
        /// This method takes the full path and name of a package file on the Deployment Server and returns the created date contained within the package.
        /// </summary>
        /// <param name="filename">Full path on the Deployment Server of the package</param>
        /// <returns>Returns the created date in the package info, an empty string otherwise</returns>
        public string GetCreationDate(string filename)
		{
			if (info == null)
			{
                Filename = filename;
			}
			// A zero creation date means that no date is recorded and gives an empty string. Any
			// other value goes through ExpressDatabase.ConvertToDateTime and DateTime.ToString in
			// the current culture.
			if( info.PkgCreationDate == 0 )
				return "";

			return ExpressDatabase.ConvertToDateTime( info.PkgCreationDate ).ToString();
		}
        #endregion
        #region [ GetOSTypeStr ]
        /// <summary>
        /// Gets the platform that the package was created for.
        /// </summary>
        /// <param name="filename">The full path of the package file.</param>
        /// <returns>The platform that the package is designed for.</returns>
        public string GetOSTypeStr(string filename)
        {
            // Uses the same cache rule as GetDescription: the argument is used only when no
            // package has been read yet.
            if (info == null)
            {
                Filename = filename;
            }

            return info.PkgPlatform;
        }
        #endregion

        private string username = "";
		/// <summary>
		/// User name on the Deployment Server associated with the rights needed by this task to perform its function.
		/// </summary>
		public string Username
		{
			get
			{
				return username;
			}
			set
			{
				username = value;
			}
		}

        private string password = "";
		/// <summary>
		/// Encrypted password on the Deployment Server associated with the rights needed by this task to perform its function.
		/// </summary>
		public void SetPassword( string password )
		{
			// There is no getter. The encrypted form is what Add and Update write to the
			// "password" column and what Load reads back.
			this.password = AESPassword.Encrypt( password );
		}

        private string execusername = "";
        /// <summary>
        /// Gets and Sets the Username to Execute install with.  Mainly used with SVS packages.
        /// </summary>
        public string ExecUsername
        {
            get
            {
                return execusername;
            }
            set
            {
                execusername = value;
            }
        }

        /// <summary>
        /// Starts out encrypted, like every value assigned later, so the "exec_password" column
        /// always receives the same encrypted form.
        /// </summary>
        private string execpassword = AESPassword.Encrypt("");
        /// <summary>
        /// Sets the password associated with ExecUsername.  Mainly used with SVS packages.
        /// </summary>
        public void SetExecutePassword(string newPassword)
        {
            // Trace entries are written before and after the encryption, and the password itself
            // is not logged.
            dmlog.LogEvent(DMLogLevel.Trace, "InstallTask", "InstallTask::SetExecutePassword(string password):Method Called"); 
            execpassword = AESPassword.Encrypt(newPassword);
            dmlog.LogEvent(DMLogLevel.Trace, "InstallTask", "InstallTask::SetExecutePassword(string password):Method returns");
        }

		private string commandLine = "";
        /// <summary>
        /// Set by the Add and Update overloads that take manageLayerTask, and by Load from whether
        /// "svs_layer_guid" is null.
        /// </summary>
        private bool bManageLayerTask = false;
		/// <summary>
		/// Feild to determine if this is a Managed Layer Task
		/// </summary>
		public bool IsManageLayerTask 
		{ 
            get { return bManageLayerTask; } 
		}

		/// <summary>
        /// Command line to pass to the layer or executable contained within the package.
        /// <param name="commandLine">The command line tp pass to the install/remove executable within the package.</param>
        /// </summary>
		public string CommandLine
		{
			get
			{
				return commandLine;
			}
			set 
			{
				commandLine = value;
			}
		}


		/// <summary>
		/// Used by SetCmdLineParams: for RIP, RIP1 and PCT1 packages a true value appends " -a".
		/// </summary>
		private bool allUsers = true;
        /// <summary>
        /// Indicates whether the package is applied for all users.
        /// </summary>
		public bool AllUsers
		{
			get
			{
				return allUsers;
			}
			set
			{
				allUsers = value;
			}
		}

		/// <summary>
		/// Also overwritten by the Filename setter with the type that PackageInfo reports.
		/// </summary>
		private PackageType type = PackageType.Unknown;
        /// <summary>
        /// Method to return the type of package being installed.
        /// </summary>
		public PackageType Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		/// <summary>
		/// When true, SetCmdLineParams adds " -qm" or " -q" depending on the package type, and "
		/// -q" for .msi files.
		/// </summary>
		private bool quietMode = true;
        /// <summary>
        /// Indicates whether to run the install or remove actions silently or with a user interface.
        /// </summary>
		public bool QuietMode
		{
			get
			{
				return quietMode;
			}
			set
			{
				quietMode = value;
			}
		}

		private string packagePassword = "";
        /// <summary>
        /// Password to open a password protected package file.
        /// </summary>
		public string PackagePassword
		{
			set
			{
                // Write-only and encrypted on assignment. Add and Update decrypt it again so that
                // it can be placed after " -p:" in the parameters.
                packagePassword = AESPassword.Encrypt(value);
			}
		}

		/// <summary>
		/// -1 means not set. Only the value 1 appends " -FORCE", and only for the DeActivate,
		/// Delete, Reset, ResetAndActivate and ResetAndDeActivate actions.
		/// </summary>
		private int svsActionForce = -1;
        /// <summary>
        /// Indicates whether the action should be forcefull if other users are running the software represented by the SVS fake file.
        /// </summary>
        public int SVSActionForce
        {
            get { return svsActionForce; }
            set { svsActionForce = value; }
        }

		private SVSActions svsActionType = SVSActions.Unknown;
        /// <summary>
        /// Indicates the type of action to perform relative to the SVS fake file.
        /// </summary>
        public SVSActions SVSActionType
        {
            get { return svsActionType; }
            set { svsActionType = value; }
        }

		private FileCopyType copyType;
        /// <summary>
        /// Indicates how to copy the install/remove package to the client computer.
        /// </summary>
        public FileCopyType CopyType
		{
			get
			{
				return copyType;
			}
			set
			{
				copyType = value;
			}
		}

		private SourceFiles source;
        /// <summary>
        /// Indicates what files in the directory of the install/remove package file will get copied to the client computer.
        /// </summary>
        public SourceFiles Source
		{
			get
			{
				return source;
			}
			set
			{
				source = value;
			}
		}
        #region [ Add ]

		/// <summary>
		/// Copies every argument into its field and encrypts the login, execute and package
		/// passwords. filename is assigned directly, so the package is not re-read and the cached
		/// title, description, version and creation date are the ones written.
		/// </summary>
		public int Add(
			int					jobId,
			int					condition,
			string				filename,
			string				username,
			string				password,
            string              executeUser,
            string              executePassword,
			string				commandLine,
			bool				allUsers,
			PackageType			type,
			bool				quietMode,
			string				packagePassword,
			FileCopyType		copyType,
			SourceFiles			source,
			SVSActions			action,
			int 				force,
            bool                manageLayerTask)
		{
			this.jobId			= jobId;
			this.condition		= condition;
			this.filename		= filename;
			this.username		= username;
			this.password		= AESPassword.Encrypt( password );

            this.execusername   = executeUser;
            this.execpassword   = AESPassword.Encrypt( executePassword );

			this.commandLine	= commandLine;
			this.allUsers		= allUsers;
			this.type			= type;
			this.quietMode		= quietMode;
			this.packagePassword = AESPassword.Encrypt( packagePassword );
			this.copyType		= copyType;
			this.source			= source;
			this.svsActionType  = action;
            this.svsActionForce = force;
            this.bManageLayerTask = manageLayerTask;

			return Add();
		}

        #endregion

        #region [ Add ]

		/// <summary>
		/// Leaves svsActionType, svsActionForce and bManageLayerTask at their current values, which
		/// on a new object are Unknown, -1 and false.
		/// </summary>
		public int Add(
			int					jobId,
			int					condition,
			string				filename,
			string				username,
			string				password,
            string              executeUser,
            string              executePassword,
			string				commandLine,
			bool				allUsers,
			PackageType			type,
			bool				quietMode,
			string				packagePassword,
			FileCopyType		copyType,
			SourceFiles			source)
		{
			this.jobId			= jobId;
			this.condition		= condition;
			this.filename		= filename;
			this.username		= username;
			this.password		= AESPassword.Encrypt( password );

            this.execusername   = executeUser;
            this.execpassword   = AESPassword.Encrypt( executePassword );

			this.commandLine	= commandLine;
			this.allUsers		= allUsers;
			this.type			= type;
			this.quietMode		= quietMode;
			this.packagePassword = AESPassword.Encrypt( packagePassword );
			this.copyType		= copyType;
			this.source			= source;

			return Add();
		}

		#endregion

		#region [ Add ]

		/// <summary>
		/// Besides the SVS fields, the execute user and password also keep their current values, so
		/// a new object writes an empty user and the initial encrypted execpassword.
		/// </summary>
		public int Add(
			int					jobId,
			int					condition,
			string				filename,
			string				username,
			string				password,
			string				commandLine,
			bool				allUsers,
			PackageType			type,
			bool				quietMode,
			string				packagePassword,
			FileCopyType		copyType,
			SourceFiles			source)
		{
			this.jobId			= jobId;
			this.condition		= condition;
			this.filename		= filename;
			this.username		= username;
			this.password		= AESPassword.Encrypt( password );
			this.commandLine	= commandLine;
			this.allUsers		= allUsers;
			this.type			= type;
			this.quietMode		= quietMode;
			this.packagePassword = AESPassword.Encrypt( packagePassword );
			this.copyType		= copyType;
			this.source			= source;

			return Add();
		}

		#endregion

		#region [ Add ]

		public override int Add()
		{
			// The InstallTask permission for the job is checked first, before the layer lookup and
			// the insert.
			DeploymentServerPermission.Demand(
				Identity,
				DeploymentServerPermission.PermissionType.InstallTask,
				jobId);
            if (bManageLayerTask)
            {
                // For managed layers the GUID comes from the registry entry that matches filename,
                // not from reading the package.
                this.svsLayerGUID = GetLayerGuid(filename);
            }
            // ToLower makes the extension test case-insensitive, so "SETUP.MSI" counts. The
            // parameters are built before CommandLine is cleared below, so they still include the
            // user's command line.
            string strCmdLineParams = SetCmdLineParams(filename.ToLower().EndsWith(".msi"), AESPassword.Decrypt(this.packagePassword));
            // Parallel to the args array below: each value is matched to its column by position,
            // so an insertion in one array needs the same insertion in the other.
            string[] cols = new string[] {  "jobId",
											"condSeq",
											"filename",
											"username",
											"password",
											"commandLine",
											"allUsers",
											"type",
											"quietMode",
											"pkgPassword",
											"aclient",
											"downloadDir",
											"recurseDir",
											"cmdlineParams",
											"pkg_title",
											"pkg_desc",
											"pkg_ver",
											"pkg_creation",
											"exec_username",
											"exec_password",
                                            "svs_action",
                                            "svs_action_force",
                                            "svs_layer_guid"
										};
			int	iAllUsers = allUsers ? 1 : 0;
			int iQuietMode = quietMode ? 1 : 0;
			// Worked through: SingleFileOnly gives 0/0, SameDirectoryFilesOnly gives 1/0 and
			// SubdirectoriesAndFiles gives 1/1 for iSingleFile and iWithSubdirectories.
			int	iSingleFile = ((source == SourceFiles.SameDirectoryFilesOnly) || (source == SourceFiles.SubdirectoriesAndFiles)) ? 1 : 0;
			int	iWithSubdirectories = (source == SourceFiles.SubdirectoriesAndFiles) ? 1 : 0;
            bool isSVS = (this.type == PackageType.SVS);
            // For managed layers the "commandLine" column becomes DBNull, while the user's text
            // survives inside cmdlineParams. Load later recovers it from there.
            if(bManageLayerTask)
                this.CommandLine = "";
			try
			{
				// An empty command line is stored as DBNull. svs_action is written only for SVS
				// packages and svs_layer_guid only for managed layers; both are DBNull otherwise.
				object[] args = new object[] { 	jobId, 
													condition, 
													filename,
													username, 
													password, 
													commandLine != "" ? (object)commandLine : DBNull.Value, 
													iAllUsers, 
													(int)type, 
													iQuietMode, 
													packagePassword, 
													(int)copyType,
													iSingleFile,
													iWithSubdirectories,
													strCmdLineParams,
													packageTitle,
													packageDescription,
													packageVersion,
													packageCreation,
													ExecUsername,
													execpassword,
                                                    isSVS ? (object)this.svsActionType : DBNull.Value,
                                                    this.svsActionForce,
                                                    this.bManageLayerTask? this.svsLayerGUID.ToString() : (object)DBNull.Value
											};
				// Any exception from building the arguments or from the insert is not rethrown:
				// the message goes to errorMessage and 0 is returned.
				return Add("wc_ins_install_task", cols, args);
			}
			catch(Exception ex)
			{
				this.errorMessage = ex.Message;
                return 0;
			}
		}

		/// <summary>
		/// Builds the string in a fixed order: switches for the package type, then " -q" for quiet
		/// .msi files, then the package password, then the user's command line. For example, RIP
		/// with quiet mode and all users, no password and no command line gives " -s -nr -qm -a".
		/// </summary>
		private string SetCmdLineParams(bool bIsMsi, string strPkgPassword)
		{
			string strCmdLineParams = "";

			// set the RIP cmdline params
			switch(type)
			{
				case PackageType.RIP:
				case PackageType.RIP1:
					strCmdLineParams = " -s -nr";
					// "-qm" is skipped when the user's command line already contains "-q" or "-Q"
					// anywhere. Because the test is a substring match, "-qn" also suppresses it.
					if( quietMode && commandLine.IndexOf("-q") == -1 && commandLine.IndexOf("-Q") == -1 )
					{
						strCmdLineParams += " -qm";
					}
					
					if( allUsers )
					{
						strCmdLineParams += " -a";
					}
					break;

				case PackageType.PCT:
					// PCT uses the same quiet rule as RIP but never appends " -a".
					strCmdLineParams = " -s -nr";
					if( quietMode && commandLine.IndexOf("-q") == -1 && commandLine.IndexOf("-Q") == -1 )
					{
						strCmdLineParams += " -qm";
					}
					break;
		
				case PackageType.PCT1:
					// PCT1 appends " -q" whenever quiet mode is on, whatever the user's command
					// line holds, and appends " -a" for all users.
					strCmdLineParams = " -s -nr";
		
					if( quietMode )
					{
						strCmdLineParams += " -q";
					}
					
					if( allUsers )
					{
						strCmdLineParams += " -a";
					}
					break;
                case PackageType.SVS:
                    // MSI, CAB, RPM and Unknown have no case here, so they start from an empty
                    // string.
                    strCmdLineParams += GetSVSCommandlineParams();
                    break;
			}

			// set the MSI cmdline params
			if (bIsMsi && quietMode)
				strCmdLineParams += " -q";

			// set the Package password
			if(strPkgPassword.Length != 0)
			{
                // The format leaves a trailing space: a decrypted package password "abc" adds "
                // -p:abc ".
                string strPassword = string.Format(" -p:{0} ", strPkgPassword);
				strCmdLineParams += strPassword;
			}

			// set user passed in cmdline params
			if(commandLine.Length != 0)
			{
				strCmdLineParams += " ";
				// The user's text always comes last. For an SVS Activate task with command line
				// "/v", the string ends in " ACTIVATE /v".
				strCmdLineParams += commandLine;
			}
			// Example for PCT1 with quiet mode, all users, password "abc" and command line "/x": "
			// -s -nr -q -a -p:abc  /x", with two spaces before "/x" because the password part
			// already ends in a space.
			return strCmdLineParams;
		}

        /// <summary>
        /// Produces the GUID followed by the keywords for the action. For ImportAndActivate with a
        /// package file "app.svs", the result is " &lt;GUID&gt; IMPORT -PATH \"temp:app.svs\"
        /// ACTIVATE".
        /// </summary>
        private string GetSVSCommandlineParams()
        {
            string strCmdLineParams = " ";
            // "D" is the hyphenated form that Guid.ToString() also uses by default. Load relies on
            // this when it removes the GUID text from the stored parameters.
            strCmdLineParams += this.svsLayerGUID.ToString("D");
            DataStore ds = new DataStore();
            string resolvedFilePath = "";
            resolvedFilePath = ds.ResolvePath(filename);
            // Only the file name is used, without its directory, in the "temp:" path of the IMPORT
            // actions.
            string strFName = Path.GetFileName(resolvedFilePath);
            switch (svsActionType)
            {
                case SVSActions.Activate:
                    strCmdLineParams += " ACTIVATE";
                    break;
                case SVSActions.DeActivate:
                    strCmdLineParams += " DEACTIVATE";
                    // Force is appended after the keywords, and only when svsActionForce is
                    // exactly 1.
                    if (svsActionForce == 1)
                        strCmdLineParams += " -FORCE";
                    break;
                case SVSActions.Delete:
                    strCmdLineParams += " DELETE";
                    if (svsActionForce == 1)
                        strCmdLineParams += " -FORCE";
                    break;
                case SVSActions.Import:
                    strCmdLineParams +=" IMPORT -PATH \"temp:"+strFName+"\"";
                    break;
                case SVSActions.ImportActivateOnStart:
                    strCmdLineParams += " IMPORT -PATH \"temp:"+strFName+"\" AUTO -Y";
                    break;
                case SVSActions.ImportAndActivate:
                    strCmdLineParams += " IMPORT -PATH \"temp:" + strFName + "\" ACTIVATE";
                    break;
                case SVSActions.ImportActivateAndActivateOnStart:
                    strCmdLineParams += " IMPORT -PATH \"temp:" + strFName + "\" ACTIVATE AUTO -Y";
                    break;
                case SVSActions.Reset:
                    strCmdLineParams += " RESET";
                    if (svsActionForce == 1)
                        strCmdLineParams += " -FORCE";
                    break;
                case SVSActions.ResetAndActivate:
                    strCmdLineParams += " RESET  ACTIVATE";
                    if (svsActionForce == 1)
                        strCmdLineParams += " -FORCE";
                    break;
                case SVSActions.ResetAndDeActivate:
                    strCmdLineParams += " RESET DEACTIVATE";
                    if (svsActionForce == 1)
                        strCmdLineParams += " -FORCE";
                    break;
                case SVSActions.ActivateOnStartup:
                    // The startup-only actions emit AUTO with -Y or -N and no ACTIVATE or
                    // DEACTIVATE keyword.
                    strCmdLineParams += " AUTO -Y";
                    break;
                case SVSActions.DeActivateOnStartup:
                    strCmdLineParams += " AUTO -N";
                    break;
                case SVSActions.ActivateAndActivateOnStartup:
                    strCmdLineParams += " ACTIVATE AUTO -Y";
                    break;
                case SVSActions.DeActivateAndDeActivateOnStartup:
                    strCmdLineParams += " DEACTIVATE AUTO -N";
                    break;
            }
            return strCmdLineParams;
        }
        #endregion

        #region [ LoadManageLayer ]
        /// <summary>
		/// The Managed Layers can be loaded from the database with this function
		/// </summary>
		public DataSet LoadManageLayer()
		{
            // The stored procedure takes no parameters, so null is passed for both the column and
            // the value arrays.
            DataSet ds = new DataSet("ManageLayer");
            this.Database.GetDataSet("wc_sel_manage_layers", null, null, ref ds);
			return ds;
		}
        #endregion
        #region [ AddManageLayer ]
        /// <summary>
        /// Adds a Set of Paths to the SVS Fake DB
        /// </summary>
        public DataSet AddManageLayer(string[] paths)
        {
            // The permission is demanded once, for the whole batch of paths.
            DeploymentServerPermission.Demand(
                Identity,
                DeploymentServerPermission.PermissionType.InstallTask,
                jobId);
            foreach (string filepath in paths)
            {
                string name = filepath;
                string path = filepath;
                // Example: "D:\Share\eXpress\Layers\app.svs" becomes ".\Layers\app.svs", then is
                // split into path ".\Layers\" and name "app.svs".
                int ndx = filepath.IndexOf("eXpress");
                if (ndx > -1)
                {
                    name = filepath.Substring(ndx);
                    name = name.Replace("eXpress", ".");
                }

                // When there is no backslash, path keeps the full original filepath and name keeps
                // the text built above.
                ndx = name.LastIndexOf(@"\");
                if (ndx > -1)
                {
                    path = name.Substring(0, ndx + 1);
                    name = name.Substring(ndx + 1);
                }
                DataStore ds = new DataStore();
                // The package is read from the resolved original path, not from the shortened
                // name.
                Brareza.DSSDK.Tools.SVSPackageInfo info = new Brareza.DSSDK.Tools.SVSPackageInfo(ds.ResolvePath(filepath));
                // Files that are not valid packages are skipped without an error. Valid ones go
                // through the insert-or-update procedure.
                if (info.IsValidPackage)
                {
                    string[] cols = new string[] {  "layer_name",
											        "layer_guid",
											        "file_name",
											        "file_path",
										        };
                    object[] args = new object[] { 	info.LayerName, 
													info.LayerGUID.ToString(), 
													name,
													path,
												};
                    this.Database.ExecuteNonQuery("wc_ins_upd_manage_layers", cols, args);
                }
            }
            // The refreshed list is returned even when none of the paths was valid.
            return LoadManageLayer();
        }
        #endregion
        #region [ DeleteManageLayer ]
        /// <summary>
        /// Removes a filepath from the SVS Fake DB
        /// </summary>
        public DataSet DeleteManageLayer(string filepath)
        {
            DeploymentServerPermission.Demand(
                Identity,
                DeploymentServerPermission.PermissionType.InstallTask,
                jobId);
            string[] cols = new string[]{
											"file_path"	
										};
            object[] args = new object[] {
													filepath
												};
            // filepath is passed as given, without the shortening that AddManageLayer applies to
            // the file_path it stores.
            this.Database.ExecuteNonQuery("wc_del_manage_layers", cols, args);

            return LoadManageLayer();
        }
        #endregion
        #region [ GetLayerGuid ]
        /// <summary>
        /// Gets the GUID associated with the given Filepath
        /// </summary>
        private Guid GetLayerGuid(string filepath)
        {
            string[] cols = new string[] { "file_path"	};
            object[] args = new object[] { filepath };
           
            // Looks up the registry by filename exactly as stored on the task.
            object ret = this.Database.ExecuteScalar("wc_sel_layer_guid", cols, args);
            
            // The scalar's text must parse as a GUID, or the Guid constructor throws.
            return new Guid(ret.ToString());
        }
        #endregion
        #region [ IsLayerUsed ]
        /// <summary>
        /// Checks if the Filepath is already in use.
        /// </summary>
        public bool IsLayerUsed(string filepath, bool isEditMode)
        {
            string[] cols = new string[] { "jobId",
                                           "condSeq",
                                           "taskSeq",
                                           "file_path"	
										};
            // When not editing, -1 takes the place of the task sequence, so the lookup is not tied
            // to this task's own row.
            object[] args = new object[] {  jobId,
                                            condition,
                                            isEditMode? task : -1,
                                            filepath
										};
            object ret = this.Database.ExecuteScalar("wc_sel_layer_used", cols, args);
            // Any count above zero means that the layer file is used.
            return ExpressDatabase.ConvertInt(ret) > 0;
        }
        #endregion
        #region [ Load ]

		/// <summary>
		/// Load the information for this task item from the database.
		/// </summary>
		public override bool Load()
		{
			// Only the caller's identity is demanded here, not the InstallTask permission that Add
			// and Update require.
			DeploymentServerIdentity.Demand(Identity);

			bool	boolSuccess = false;
			
			DataSet ds = GetTaskDataSet();
			
			// Anything other than exactly one table with one row returns false and leaves every
			// field unchanged.
			if(ds.Tables.Count == 1 && ds.Tables[0].Rows.Count == 1)
			{
				DataRow			dr = ds.Tables[0].Rows[0];
				
				filename				= ExpressDatabase.ConvertString(dr["install_file"]);
				username				= ExpressDatabase.ConvertString(dr["username"]);
				// The passwords stay in the encrypted form in which Add and Update wrote them.
				password				= ExpressDatabase.ConvertString(dr["password"]);
                execusername            = ExpressDatabase.ConvertString(dr["exec_username"]);
                execpassword            = ExpressDatabase.ConvertString(dr["exec_password"]);
				commandLine				= ExpressDatabase.ConvertString(dr["addl_cmd_line"]);
				allUsers				= ExpressDatabase.ConvertInt(dr["all_users"]) == 1;
				// Integer columns are cast straight to the enums, so the stored numbers must match
				// the enum values.
				type					= (PackageType) ExpressDatabase.ConvertInt(dr["pkg_type"]);
				quietMode				= ExpressDatabase.ConvertInt(dr["quiet_mode"]) == 1;
				packagePassword			= ExpressDatabase.ConvertString(dr["pkg_password"]);
				copyType				= (FileCopyType)ExpressDatabase.ConvertInt(dr["aclient_to_download"]);
				// A download_directory of 0 or 1 casts to SingleFileOnly or
				// SameDirectoryFilesOnly. A recurse_dir of 1 then raises it to
				// SubdirectoriesAndFiles, matching the 1/1 pair that Add and Update write.
				source					= (SourceFiles) ExpressDatabase.ConvertInt(dr["download_directory"]);
				if (ExpressDatabase.ConvertInt(dr["recurse_dir"]) == 1) 
				{
					source = SourceFiles.SubdirectoriesAndFiles;
				}

                // DBNull columns fall back to the same defaults the fields start with: Unknown and
                // -1.
                if (!Convert.IsDBNull(dr["svs_action"]))
                    svsActionType = (SVSActions)ExpressDatabase.ConvertInt(dr["svs_action"]);
                else
                    svsActionType = SVSActions.Unknown;
                if (!Convert.IsDBNull(dr["svs_action_force"]))
                    svsActionForce = ExpressDatabase.ConvertInt(dr["svs_action_force"]);
                else
                    svsActionForce = -1;
                if (!Convert.IsDBNull(dr["svs_layer_guid"]))
                {
                    // A non-null layer GUID marks the task as a managed layer, whose command line
                    // was cleared when it was saved.
                    svsLayerGUID = new Guid(dr["svs_layer_guid"].ToString());
                    
                    svsLayerName = ExpressDatabase.ConvertString(dr["svs_layer_name"]); 
                    commandLine = ExpressDatabase.ConvertString(dr["cmdline_params"]);
                    // Recovers the user's text from the saved parameters. " <GUID> ACTIVATE /v"
                    // loses the GUID text and is trimmed to "ACTIVATE /v".
                    commandLine = commandLine.Replace(svsLayerGUID.ToString(), "").Trim();
                    this.bManageLayerTask = true;
                }
                else
                    this.bManageLayerTask = false;
                
                
                // Return codes are loaded only after a row was found, and before true is returned.
                LoadReturnCodes();
				boolSuccess = true;
			}

			return boolSuccess;
		}

		/// <summary>
		/// Fetches the single task row for jobId, condition and task, the same key that Load uses.
		/// </summary>
		public DataSet GetTaskDataSet()
		{
			DeploymentServerIdentity.Demand(Identity);

			string[] cols = new string[]
								{
									"jobId",
									"condSeq",
									"taskSeq"
								};

			object[] args = new object[] 
								{ 
									jobId, condition, task 
								};

			DataSet ds = new DataSet("InstallTask");
		
			// The row-count check is skipped unless the call succeeded and returned exactly one
			// table. Otherwise the database error message is kept.
			if(Database.GetDataSet("wc_sel_install_task", cols, args, ref ds) && ds.Tables.Count == 1)
			{
				if(ds.Tables[0].Rows.Count == 1)
				{
                    DataRow dr = ds.Tables[0].Rows[0];

                    // The returned row's user name columns are rewritten through
                    // ExpressDatabase.ConvertString before the caller sees them.
                    dr["username"] = ExpressDatabase.ConvertString(dr["username"]);
                    dr["exec_username"] = ExpressDatabase.ConvertString(dr["exec_username"]);

                    if (!Convert.IsDBNull(dr["svs_layer_guid"]))
                    {
                        // cmdline_params is rewritten in the same way, but only for managed-layer
                        // rows.
                        dr["cmdline_params"] = ExpressDatabase.ConvertString(dr["cmdline_params"]);
                    }

				}
			}
			else
			{
				errorMessage = Database.ErrorMessage;
			}

			return ds;
		}
        #endregion
        #region [ Update ]

        /// <summary>
        /// Takes no credentials: username, password, execute credentials and packagePassword keep
        /// their current values, such as the encrypted ones set by Load.
        /// </summary>
        public bool Update(int jobId, int condition, int task, string filename, string commandLine, bool allUsers, PackageType type, bool quietMode, FileCopyType copyType, SourceFiles source,
                            SVSActions action, int force, bool manageLayerTask)
		{
			this.jobId			= jobId;
			this.condition		= condition;
			this.task			= task;
			this.filename		= filename;
			this.commandLine	= commandLine;
			this.allUsers		= allUsers;
			this.type			= type;
			this.quietMode		= quietMode;
			this.copyType		= copyType;
			this.source			= source;
			this.svsActionType  = action;
            this.svsActionForce = force;
            this.bManageLayerTask = manageLayerTask;

			return Update();
        }

        #endregion

        #region [ Update ]
        
        /// <summary>
        /// The SVS action, force, managed-layer flag and execute credentials keep their current
        /// values.
        /// </summary>
        public bool Update(int jobId, int condition, int task, string filename, string username, string password, string commandLine, bool allUsers, PackageType type, bool quietMode, string packagePassword, FileCopyType copyType, SourceFiles source)
		{
			this.jobId			= jobId;
			this.condition		= condition;
			this.task			= task;
			this.filename		= filename;
			this.username		= username;
			// As in the Add overloads, the password is encrypted before it is stored.
			this.password		= AESPassword.Encrypt( password );
			this.commandLine	= commandLine;
			this.allUsers		= allUsers;
			this.type			= type;
			this.quietMode		= quietMode;
			this.packagePassword = AESPassword.Encrypt( packagePassword );
			this.copyType		= copyType;
			this.source			= source;

			return Update();
        }
        #endregion
        #region [ Update ]
        
        public override bool Update()
		{
			DeploymentServerPermission.Demand(
				Identity,
				DeploymentServerPermission.PermissionType.InstallTask,
				jobId);
            // As in Add, a managed layer takes its GUID from the registry row that matches
            // filename.
            if (bManageLayerTask)
                this.svsLayerGUID = GetLayerGuid(filename);
            // Built before the command line is cleared, for the same reason as in Add.
            string strCmdLineParams = SetCmdLineParams(filename.ToLower().EndsWith(".msi"), AESPassword.Decrypt(this.packagePassword));
			// Same layout as Add, with "taskSeq" third; args below must follow this order exactly.
			string[] cols = new string[] {  
                                            "jobId",
											"condSeq",
											"taskSeq",
											"filename",
											"username",
											"password",
											"commandLine",
											"allUsers",
											"type",
											"quietMode",
											"pkgPassword",
											"aclient",
											"downloadDir",
											"recurseDir",
											"cmdlineParams",
											"pkg_title",
											"pkg_desc",
											"pkg_ver",
											"pkg_creation",
											"exec_username",
											"exec_password",
                                            "svs_action",
                                            "svs_action_force",
                                            "svs_layer_guid"
										};
			int	iAllUsers = allUsers ? 1 : 0;
			int	iQuietMode = quietMode ? 1 : 0;
			int	iSingleFile = ((source == SourceFiles.SameDirectoryFilesOnly) || (source == SourceFiles.SubdirectoriesAndFiles)) ? 1 : 0;
			int	iWithSubdirectories = (source == SourceFiles.SubdirectoriesAndFiles) ? 1 : 0;
            bool isSVS = (this.type == PackageType.SVS);
            // Clears the command line for managed layers, so the "commandLine" column becomes
            // DBNull.
            if(bManageLayerTask)
                this.CommandLine = "";

			object[] args = new object[] { 	jobId, 
											condition, 
											task,
											filename,
											username, 
											password, 
											commandLine != "" ? (object)commandLine : DBNull.Value, 
											iAllUsers, 
											(int)type, 
											iQuietMode, 
											packagePassword, 
											(int)copyType,
											iSingleFile,
											iWithSubdirectories,
											strCmdLineParams,
											packageTitle,
											packageDescription,
											packageVersion,
											packageCreation,
											ExecUsername,
											execpassword,
                                            isSVS? (object)this.svsActionType : DBNull.Value,
                                            this.svsActionForce,
                                            this.bManageLayerTask? this.svsLayerGUID.ToString() : (object)DBNull.Value
								};

			// Unlike Add, there is no try/catch here, so exceptions reach the caller.
			return Update("wc_upd_install_task", cols, args);
        }
        #endregion
        #region [ Clone ]
        
        /// <summary>
        /// Accepts the encrypted XML produced by GetCloneData. It fills every field from it,
        /// registers the layer for managed-layer clones, and reports failure by returning false
        /// with the error stored.
        /// </summary>
        public override bool Clone(string cloneData)
		{
            bool        success = true;
            try
            {
                // The schema from GetDataSet depends on TargetDSVersion in the same way as when
                // the data was produced.
                DataSet ds = GetDataSet();
                UTF8Encoding utf = new UTF8Encoding();
                // The clone data is decrypted, turned into UTF-8 bytes and read back as XML.
                byte[] data = utf.GetBytes(AESPassword.Decrypt(cloneData));
                MemoryStream ms = new MemoryStream(data);
                // The reader refuses DTDs and has no XmlResolver, so no external content is
                // fetched.
                ds.ReadXml(XmlReader.Create(ms, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
                // Only the first row is used.
                DataRow dr = ds.Tables[0].Rows[0];

                filename = Convert.ToString(dr["filename"]);
                username = Convert.ToString(dr["username"]);
                // The password values are copied exactly as they appear in the clone data, without
                // any encryption step.
                password = Convert.ToString(dr["password"]);
                commandLine = Convert.ToString(dr["commandLine"]);
                allUsers = Convert.ToBoolean(dr["allUsers"]);
                type = (PackageType)Convert.ToInt32(dr["type"]);
                quietMode = Convert.ToBoolean(dr["quietMode"]);
                packagePassword = Convert.ToString(dr["packagePassword"]);
                copyType = (FileCopyType)Convert.ToInt32(dr["copyType"]);
                source = (SourceFiles)Convert.ToInt32(dr["source"]);

                packageTitle = ExpressDatabase.ConvertString(dr["packageTitle"]);
				packageDescription = ExpressDatabase.ConvertString(dr["packageDescription"]);
				// packageVersion travels as a string column and is turned back into a number here.
				packageVersion = ExpressDatabase.ConvertSingle(dr["packageVersion"]);
				execusername = ExpressDatabase.ConvertString(dr["execusername"]);
				execpassword = ExpressDatabase.ConvertString(dr["execpassword"]);
                if (dr["svsAction"] != null)
                    this.svsActionType = (SVSActions)ExpressDatabase.ConvertInt(dr["svsAction"]);
                if (dr["svsForce"] != null)
                    this.svsActionForce = ExpressDatabase.ConvertInt(dr["svsForce"]);
                // A layer GUID in the clone data makes this a managed-layer clone, which also
                // needs an entry in the layer registry.
                if (dr["svsLayerGuid"] != null)
                {
                    this.svsLayerGUID = new Guid(dr["svsLayerGuid"].ToString());
                    DataStore ds2 = new DataStore();
                    // The package is read from the full resolved filename before filename is
                    // shortened below.
                    Brareza.DSSDK.Tools.SVSPackageInfo info = new Brareza.DSSDK.Tools.SVSPackageInfo(ds2.ResolvePath(filename));
                    string path = "";
                    string name = "";
                    int ndx = filename.IndexOf("eXpress");
                    if (ndx > -1)
                    {
                        // The task's own filename is rewritten to the shortened form, such as
                        // ".\Layers\app.svs".
                        filename = filename.Substring(ndx);
                        filename = filename.Replace("eXpress", ".");
                    }

                    // Unlike AddManageLayer, a filename with no backslash leaves both path and
                    // name empty.
                    ndx = filename.LastIndexOf(@"\");
                    if (ndx > -1)
                    {
                        path = filename.Substring(0, ndx + 1);
                        name = filename.Substring(ndx + 1);
                    }

                    if (info.IsValidPackage)
                    {
                        string[] cols = new string[] {  "layer_name",
											            "layer_guid",
											            "file_name",
											            "file_path",
										            };
                        object[] args = new object[] { 	info.LayerName, 
													    info.LayerGUID.ToString(), 
													    name,
													    path,
												    };
                        // Uses "wc_ins_manage_layers", not the insert-or-update procedure that
                        // AddManageLayer calls.
                        this.Database.ExecuteNonQuery("wc_ins_manage_layers", cols, args);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, from decryption to the layer insert, lands here, and some fields
                // may already have been overwritten.
                StoreErrorMessage(ref e);
                success = false;
            }

            return success;
        }

        #endregion
        #region [ GetCloneData ]
        
        public override string GetCloneData()
		{
            // The table schema depends on TargetDSVersion, so the produced data matches what Clone
            // expects for the same target.
            DataSet ds = this.GetDataSet();
            if (!this.TargetDSVersion.Equals("6.1") && !this.TargetDSVersion.Equals("6.5"))
            {
                // The values follow GetDataSet's column order by position. The enum values go into
                // int columns, and the GUID goes into a string column.
                ds.Tables[0].Rows.Add(filename, username, password, commandLine, allUsers, (int)type, quietMode, packagePassword, copyType, source,
                                packageTitle, packageDescription, packageVersion, execusername, execpassword, svsActionType, svsActionForce, svsLayerGUID);
            }
            else
            {
                // For targets "6.1" and "6.5" the three SVS values are left out, because their
                // columns do not exist.
                ds.Tables[0].Rows.Add(filename, username, password, commandLine, allUsers, (int)type, quietMode, packagePassword, copyType, source,
                                packageTitle, packageDescription, packageVersion, execusername, execpassword);
            }            
            string xml = ds.GetXml();
            // The whole XML document is encrypted into one string, which Clone decrypts.
            return AESPassword.Encrypt(xml);
        }
        #endregion
        #region [ GetDataSet ]
        
        /// <summary>
        /// Defines the clone schema: a table named "InstallTask" with fifteen base columns, plus
        /// three SVS columns for targets other than "6.1" and "6.5".
        /// </summary>
        private DataSet GetDataSet()
		{
            DataSet ds = new DataSet("InstallTask");
            DataTable dt = ds.Tables.Add();
            dt.TableName = "InstallTask";
			dt.Columns.Add("filename",			typeof(string));
			dt.Columns.Add("username",			typeof(string));
			dt.Columns.Add("password",			typeof(string));
			dt.Columns.Add("commandLine",		typeof(string));
			dt.Columns.Add("allUsers",			typeof(bool));
			dt.Columns.Add("type",				typeof(int));
			dt.Columns.Add("quietMode",			typeof(bool));
			dt.Columns.Add("packagePassword",	typeof(string));
			dt.Columns.Add("copyType",			typeof(int));
			dt.Columns.Add("source",			typeof(int));
			dt.Columns.Add("packageTitle",		typeof(string));
			dt.Columns.Add("packageDescription", typeof(string));
			// Typed as string, so the float version is written as text and read back with
			// ExpressDatabase.ConvertSingle.
			dt.Columns.Add("packageVersion",	typeof(string));
			dt.Columns.Add("execusername",		typeof(string));
			dt.Columns.Add("execpassword",		typeof(string));

            // The target version check must stay identical to the one in GetCloneData, or the row
            // values would not match the columns.
            if (!this.TargetDSVersion.Equals("6.1") && !this.TargetDSVersion.Equals("6.5"))
            {
                dt.Columns.Add("svsAction", typeof(int));
                dt.Columns.Add("svsForce", typeof(int));
                dt.Columns.Add("svsLayerGuid", typeof(string));
            }
            return ds;
        }
        #endregion
    }
}
