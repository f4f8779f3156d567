using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Resources;
using System.Reflection;
using System.IO;

namespace Brareza.DSSDK.Tools
{
	/// <summary>
	/// Gets information about a package
	/// </summary>
	public class PackageInfo
	{
		// Resources (for titles)
		private ResourceManager resources = 
			new ResourceManager("Brareza.DSSDK.DataManager", Assembly.GetExecutingAssembly());

		[DllImport("pkginfo.dll")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool PkgOpen(string path);

		[DllImport("pkginfo.dll")]
		private static extern float PkgGetVersion();

		[DllImport("pkginfo.dll")]
		private static extern int PkgGetCreationDate();

		[DllImport("pkginfo.dll")]
		private unsafe static extern int PkgGetTitle(sbyte *title, int bufferSize);

		[DllImport("pkginfo.dll")]
		private unsafe static extern int PkgGetDescription(sbyte *desc, int bufferSize);

		[DllImport("pkginfo.dll")]
		private static extern int PkgGetOSTypeInt();

		[DllImport("pkginfo.dll")]
		private static extern int PkgGetFileType();

		[DllImport("pkginfo.dll")]
		private static extern void PkgClose();

		[DllImport("RIPInfo.dll", EntryPoint = "PkgOpen")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool PkgOpen_old(string path);

		[DllImport("RIPInfo.dll", EntryPoint = "PkgGetVersion")]
		private static extern float PkgGetVersion_old();

		[DllImport("RIPInfo.dll", EntryPoint = "PkgGetCreationDate")]
		private static extern int PkgGetCreationDate_old();

		[DllImport("RIPInfo.dll", EntryPoint = "PkgGetTitle")]
		private unsafe static extern int PkgGetTitle_old(sbyte * title, int bufferSize);

		[DllImport("RIPInfo.dll", EntryPoint = "PkgGetDescription")]
		private unsafe static extern int PkgGetDescription_old(sbyte * desc, int bufferSize);

		[DllImport("RIPInfo.dll", EntryPoint = "PkgGetOSTypeInt")]
		private static extern int PkgGetOSTypeInt_old();

		[DllImport("RIPInfo.dll", EntryPoint = "PkgGetFileType")]
		private static extern int PkgGetFileType_old();

		[DllImport("RIPInfo.dll", EntryPoint = "PkgClose")]
		private static extern void PkgClose_old();
		
		/// <summary>
		/// The type of any given file
		/// </summary>
		public enum FileType
		{
			/// <summary>
			/// The file is an unknown type
			/// </summary>
			Unknown = -1,
			
			/// <summary>
			/// The file is a RIP
			/// </summary>
			RIP			= 0,

			/// <summary>
			/// The file is a creator package
			/// </summary>
			PCTPackage	= 2,

			/// <summary>
			/// The file is an MSI file
			/// </summary>
			MSI			= 4,

			/// <summary>
			/// The file is a Win32 CAB file
			/// </summary>
			CAB			= 5,

			/// <summary>
			/// The file is a Linux RPM file
			/// </summary>
			RPM			= 6,

			/// <summary>
			/// The file is a SVS package
			/// </summary>
			SVS			= 7
		};

		#region Members
		private float version;
		private int pkgCreationDate;

		// For PCT packages
		private int OPT_OS_NTONLY	= 0x00000001;
		private int OPT_OS_BOTH		= 0x00000002;
		private int OPT_OS_WIN98	= 0x00000004;
		private int OPT_OS_WIN95	= 0x00000008;
		private int OPT_OS_NT5		= 0x00000010;
		private int OPT_OSTYPE_WIN95;	// old style
		private int OPT_OS_WINME	= 0x00000020;
		private int OPT_OS_WINXP	= 0x00000040;
		private int pkgOSTypeInt;
		private string pkgTitle = "";
		private string pkgDescription = "";
		private string platform = "";
		private string layerName = "";
		private Guid layerGuid;
		private bool open;
		#endregion

		/// <summary>
		/// The package version
		/// </summary>
		public float Version
		{
			get {return version;}
		}

		/// <summary>
		/// The package creation date (in unixtime)
		/// </summary>
		public int PkgCreationDate
		{
			get { return pkgCreationDate; }
		}

		/// <summary>
		/// The package title
		/// </summary>
		public string PkgTitle 
		{
			get {return pkgTitle;}
		}

		/// <summary>
		///  The package description
		/// </summary>
		public string PkgDescription
		{
			get {return pkgDescription;}
		}

		/// <summary>
		/// The platform this package is for
		/// </summary>
		public string PkgPlatform
		{
			get {return platform;}
		}

		/// <summary>
		/// The layer name
		/// </summary>
		public string LayerName
		{
			get {return layerName;}
		}

		/// <summary>
		/// The layer GUID
		/// </summary>
		public Guid LayerGUID 
		{
			get {return layerGuid;}
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public PackageInfo() {}

		/// <summary>
		/// Destructor
		/// </summary>
		~PackageInfo() 
		{
			if (open) 
			{ 
				Close(); 
			}
		}

		/// <summary>
		/// Opens the file
		/// </summary>
		/// <param name="path">The path to the file</param>
		/// <returns>The <see cref="Brareza.DSSDK.Tools.PackageInfo.FileType"/> of the file</returns>
		public unsafe FileType Open(string path)
		{
			if(open) 
			{ 
				Close(); 
			}

			if(!File.Exists(path))  
			{ 
				return FileType.Unknown; 
			}

			FileType retval = FileType.Unknown;

			try
			{
				// New extended RIP file format
				open = PkgOpen(path);
				if (open) 
				{
					retval = (FileType) PkgGetFileType();

					sbyte[] desc = new sbyte[1024];
					fixed (sbyte *dp = desc)
					{
						PkgGetDescription(dp, 1024);
						pkgDescription = new string(dp);
					}

					if (retval == FileType.RIP)
					{
						pkgOSTypeInt = PkgGetOSTypeInt();
						platform = GetOSVersionString(false);
					}

					sbyte[] title = new sbyte[500];
					fixed (sbyte *tp = title)
					{
						PkgGetTitle(tp, 500);
						pkgTitle = new string(tp);
					}

					pkgOSTypeInt = PkgGetOSTypeInt();

					pkgCreationDate = PkgGetCreationDate();
					version = PkgGetVersion();
				}
				else 
				{
					// Old RIP file format
					open = PkgOpen_old(path);
					if (open) 
					{
						retval = (FileType) PkgGetFileType_old();

						sbyte[] desc = new sbyte[1024];
						fixed (sbyte *dp = desc)
						{
							PkgGetDescription_old(dp, 1024);
							pkgDescription = new string(dp);
						}

						if (retval == FileType.RIP) 
						{
							pkgOSTypeInt = PkgGetOSTypeInt_old();
							platform = GetOSVersionString(true);
						}

						sbyte[] title = new sbyte[500];
						fixed (sbyte *tp = title)
						{
							PkgGetTitle_old(tp, 500);
							pkgTitle = new string(tp);
						}

						pkgOSTypeInt = PkgGetOSTypeInt_old();

						pkgCreationDate = PkgGetCreationDate_old();
						version = PkgGetVersion_old();
					}

					bool svsPackage = CheckForSVSPackage(path);
					if (svsPackage)
					{
						retval = FileType.SVS;
						return retval;
					}
					else
					{
						// Determine MSI/CAB/RPM file
						string ext = path.Substring(path.Length-3, 3);
						ext = ext.ToLower();
						if (ext == "msi") 
						{
							retval = FileType.MSI; 
						}
						if (ext == "cab") 
						{
							retval = FileType.CAB; 
						}
						if (ext == "rpm") 
						{
							retval = FileType.RPM; 
							platform = resources.GetString("IDS_LINUX");
						}
					}
				}
			}
			catch (Exception)
			{
			}

			return retval;
		}

		private string GetOSVersionString(bool old)
		{
			string retval="Windows ";

			if (old)
			{
				version = PkgGetVersion_old();
			}
			else
			{
				version = PkgGetVersion();
			}

			if (version > 1.0) 
			{
				if ((pkgOSTypeInt & OPT_OS_WIN95) != 0) 
				{
					retval += "95/";
				}
				if ((pkgOSTypeInt & OPT_OS_WIN98) != 0) 
				{
					retval += "98/";
				}
				if ((pkgOSTypeInt & OPT_OS_NTONLY) != 0)
				{
					retval += "NT4/";
				}
				if ((pkgOSTypeInt & OPT_OS_NT5) != 0) 
				{
					retval += "2000/";
				}
				if ((pkgOSTypeInt & OPT_OS_WINME) != 0)
				{
					retval += "ME/";
				}
				if ((pkgOSTypeInt & OPT_OS_WINXP) != 0) 
				{
					retval += "XP/";
				}
			}
			else if (version == 1.0) 
			{
				if (pkgOSTypeInt == OPT_OSTYPE_WIN95) 
				{
					retval += "9x/";
				}
				if (pkgOSTypeInt == OPT_OS_NTONLY) 
				{
					retval += "NT/";
				}
				if (pkgOSTypeInt == OPT_OS_BOTH) 
				{
					retval += "9x/NT4/";
				}
			}

			retval = retval.TrimEnd(new char[] {'/'});

			return retval;
		}

		private bool CheckForSVSPackage(string path)
		{
			SVSPackageInfo pkgInfo = new SVSPackageInfo(path);
			bool retval = false;

			if (pkgInfo.IsValidPackage)
			{
				retval = true;
				layerName = pkgInfo.LayerName;
				layerGuid = pkgInfo.LayerGUID;
				pkgDescription = layerName;
				pkgCreationDate = pkgInfo.CreationDate;
				version = 2f;
			}

			return retval;
		}

		/// <summary>
		/// Closes the file handle
		/// </summary>
		public void Close() 
		{
			if (open) 
			{
				PkgClose();
				PkgClose_old();
				open = false;
			}
		}
	}
}
