/*
 * Resolves paths against a data-store root read from the registry when the object is built, and
 * offers file helpers plus a remote directory listing built from WMI queries. The constructor sets
 * actualPath once. IsFileExist, GetResolvedPath and GetExpressPath convert between paths relative
 * to that root (starting with ".") and absolute ones, and the directory getters build
 * BrirerenDirectoryInfo objects from it. ReadRegFiles and ReadComment enumerate a directory
 * through GetDirectory. GetWMIDirectoryInfo splits a browse path with ParseDirectory and merges
 * two WMI queries into one DataTable.
 */
using System;
using System.IO;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Tools;
using System.Collections; //WMI
using System.Collections.Generic; //WMI
using System.Data; //WMI
using System.Management;//WMI

namespace Brareza.DSSDK.FileSystem
{
	/// <summary>
	/// Summary description for FileSys.
	/// </summary>
	public class FileSys : RemotedObject
	{
		public string ActualPath { get { return actualPath; } }
		/// <summary>
		/// Data-store root, set only by the constructor; the relative-path helpers prefix it and
		/// GetExpressPath strips it.
		/// </summary>
		private string actualPath = "";

		public FileSys()
		{
			Registry reg = new Registry();
			// The registry value goes through ToString, so actualPath is whatever text is stored
			// under DataStorePath.
			actualPath = reg.GetRegistryValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Brareza\Brareza eXpress","DataStorePath").ToString();
		}

		/// <summary>
		/// The domain and user arguments are ignored, and the internal overload also ignores
		/// dServer, so this always returns the local data-store root.
		/// </summary>
		public BrirerenDirectoryInfo GetDSDirectory(string dServer ,string domain ,string user)
		{
			return GetDSDirectory(dServer);
		}

		public BrirerenDirectoryInfo GetDSSubDirectory(string dServer, string domain, string user, string subDirPath)
		{
			return GetDSSubDirectory(dServer, subDirPath); 
		}

		internal BrirerenDirectoryInfo GetDSDirectory(string dServer)
		{
			BrirerenDirectoryInfo brirerenDirInfo = new BrirerenDirectoryInfo(actualPath);
			return brirerenDirInfo;
		}

		internal BrirerenDirectoryInfo GetDSSubDirectory(string dServer, string subDirPath)
		{
			// Joins with a single backslash, so a subDirPath that starts with a backslash yields a
			// doubled separator; root C:\DS and "forms" give C:\DS\forms.
			BrirerenDirectoryInfo brirerenDirInfo = new BrirerenDirectoryInfo(actualPath + "\\" + subDirPath);
			return brirerenDirInfo;
		}

		internal BrirerenDirectoryInfo GetDirectory(string path)
		{
			BrirerenDirectoryInfo brirerenDirInfo = new BrirerenDirectoryInfo(path);
			return brirerenDirInfo;
		}

		public bool IsFileExist(string path)
		{
			// A bare file name is treated as relative to the data-store root by giving it a ".\"
			// prefix.
			if (path.IndexOf(@"\") == -1)
				path = @".\" + path;
			if (path.StartsWith("."))
			{
                // Because the path starts with ".", IndexOf returns 0 and this drops only the
                // leading dot: "a.frm" becomes ".\a.frm", then "\a.frm", then actualPath +
                // "\a.frm".
                path = path.Substring(path.IndexOf(".")+1, path.Length-1); 
                path = actualPath + path;
                return File.Exists(path);
            }
			// A path that contains a backslash but does not start with "." is checked exactly as
			// given.
			return File.Exists(path);
		}

		public string GetResolvedPath(string path)
		{
			if (path.IndexOf(@"\") == -1)
				path = @".\" + path;

			string retPath = path;

			if (path.StartsWith("."))
			{
				// Same resolution as IsFileExist; ".\forms\x.frm" with root C:\DS gives
				// C:\DS\forms\x.frm.
				retPath = path.Substring(path.IndexOf(".")+1, path.Length-1); 
                retPath = actualPath + retPath; 
				return retPath;
			}
			return path;
		}

		public string GetFileText(string path)
		{
			StreamReader reader=null;
			string text ="";            
			// Any failure, such as a missing file, returns the empty string, so callers cannot
			// tell a missing file from an empty one.
			try
			{					
                FileInfo fo = new FileInfo(path);
				reader = fo.OpenText();
				text = reader.ReadToEnd();
				reader.Close();
				return text;
			}
			catch (Exception)
			{
				return text;
			}
		}

		public FileAttributes Attributes(string path)
		{
			return File.GetAttributes(path);
		}

		public void SaveFileText(string path, string text)
		{
			StreamWriter writer=null;
			try
			{
				// FileMode.Create replaces an existing file's contents. Errors are discarded, so
				// the caller gets no signal that the save failed.
				writer = new StreamWriter(File.Open(path,FileMode.Create));
				
				writer.Write(text);
				writer.Close();
			}
			catch (Exception)
			{
			}
		}

		public string GetExpressPath(string path)
		{
			// Reverses GetResolvedPath; with root C:\DS, C:\DS\forms\x.frm becomes .\forms\x.frm.
			if (path.StartsWith(actualPath))
				path = path.Replace(actualPath,".");
			return path;
		}

		public Hashtable ReadRegFiles(string path)
		{
			//create return hashtable
			Hashtable files = new Hashtable();
			try
			{
				//get dir info
				BrirerenDirectoryInfo dirInfo = GetDirectory(path);
				//get directory contents
				BrirerenFileInfo[] elements = dirInfo.GetFiles();
				// Names containing .FRM in any case are kept. The key is the name before its first
				// dot, and the value is the last write time followed by the date. Hashtable.Add
				// throws on a repeated key (a.frm and a.old.frm both map to a), and the catch then
				// returns the entries collected so far.
				foreach (BrirerenFileInfo aexfile in elements)
				{
					//look thru for script files
					if (aexfile.Name.ToUpper().IndexOf(".FRM") > -1)
						//add script name and details to hash
						files.Add(aexfile.Name.Substring(0, aexfile.Name.IndexOf(".")), aexfile.LastWriteTime.ToShortTimeString()+ " " + aexfile.LastWriteTime.ToShortDateString());
				}
			}
			catch(Exception)
			{
				return files;
			}
			return files;
		}
	

		public string ReadComment(string path)
		{
            string fileName = "";
            string dir = "";
            try
            {
                // A path with no backslash gives LastIndexOf -1, so the directory Substring throws
                // and the method returns the empty string.
                fileName = path.Substring(path.LastIndexOf(@"\") + 1);
                dir = path.Substring(0, path.LastIndexOf(@"\"));
                // Only the first line is examined. Tags are tried in this order, and the first one
                // found anywhere in the upper-cased line wins, so "REM it's" matches the
                // apostrophe before REM and returns "s".
                string commentTag = "'|//|::|REM";
                string[] commentTags = commentTag.Split(new char[] { '|' });
                BrirerenDirectoryInfo dirInfo = GetDirectory(dir);
                BrirerenFileInfo[] fileInfos = dirInfo.GetFiles();
                foreach (BrirerenFileInfo aexfile in fileInfos)
                {
                    if (aexfile.Name == fileName)
                    {
                        string text = "";
                        StreamReader reader = aexfile.OpenText();
                        if ((text = reader.ReadLine()) != null)
                        {
                            aexfile.CloseText();
                            foreach (string tag in commentTags)
                            {
                                int pos;
                                if ((pos = text.ToUpper().IndexOf(tag)) > -1)
                                {
                                    return text.Substring(pos + tag.Length);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return "";
            }
            return "";
        }

		private Hashtable ParseDirectory( string Dir) 
		//Splits file paths into their constituent parts
		{
			Hashtable parts = new Hashtable();
			string computerName, drive, path;
			computerName = drive = path = "";
			if (Dir.StartsWith(@"\\")) 
			//Check for UNC path
			{ 
				// For \\srv\c$\data, idx is 5 and idx2 is 8, giving computer srv, drive c: and
				// path \data. A UNC path with no backslash after the share makes idx2 -1, and
				// Substring throws to the caller.
				int idx = Dir.IndexOf(@"\",2); 
				computerName = Dir.Substring(2, idx-2); 
				int idx2 = Dir.IndexOf(@"\",idx+1); 
				drive = Dir.Substring(idx+1, idx2-idx-1).TrimEnd('$') + ":";  //Image building expects path in the form c: Not c$
				path = Dir.Substring(idx2);
			} 
			else 
			{
				// For C:\temp the colon gives drive C: and path \temp; without a colon idx is 0,
				// the drive is empty and the whole string becomes the path.
				int idx = Dir.IndexOf(':') + 1;
				drive = Dir.Substring(0, idx);
				path = Dir.Substring(idx);
			}
			//Need to convert \ to \\ as this is used
			//in WMI call
			path = path.Replace(@"\", @"\\");
			// The path ends up as \\temp\\, with its backslashes doubled for the WQL string
			// literal and a trailing separator added, matching the form Win32_Directory and
			// CIM_DataFile use for Path.
			if (!path.EndsWith(@"\\"))
				path += @"\\";
			//in the query...

			//Output parts to hashtable
			parts.Add("ComputerName", computerName);
			parts.Add("Drive",drive);
			parts.Add("Path",path);

			return parts;
		}

		public DataSet GetWMIDirectoryInfo(string Computer, string BrowserPath, string sUsername, string sPassword, string sDomain)
		//Gets the directory info for client needing browsing functionality
		{
			DataSet myDataSet = new DataSet("Directory");
			// ParseDirectory runs outside the try, so its exceptions reach the caller instead of
			// producing null.
			Hashtable parts = ParseDirectory(BrowserPath);
			// A UNC browse path overrides the Computer argument with its own host name.
			if (parts["ComputerName"].ToString().Length > 0) Computer = parts["ComputerName"].ToString();
			// Single quotes are backslash-escaped because drive and path are placed inside quoted
			// WQL literals below.
			string drive = parts["Drive"].ToString().Replace("'", @"\'");
			string path = parts["Path"].ToString().Replace("'", @"\'");
			try 
			{ 
			
				//Open scope using the machine name provided...  We don't go to the
				//server itself anymore because it was causing the browse to
				//work remotely - this way the error will make more sense when it
				//occurs.
				ConnectionOptions oConn = new ConnectionOptions();
				oConn.Password = sPassword;
				if (sDomain.Length != 0) oConn.Username = sDomain + "\\" + sUsername;
				else oConn.Username = sUsername;
				ManagementScope scope = new ManagementScope(@"\\" + Computer + @"\root\cimV2", oConn); 
				

        
				//Here's the magic: Create a DataTable to emulate directory structure...
				DataTable dirDataTable = new DataTable("DirDataTable");
				dirDataTable.Columns.Add("Name",typeof(string));
				dirDataTable.Columns.Add("Path",typeof(string));
				dirDataTable.Columns.Add("IsFile",typeof(bool));
				dirDataTable.Columns.Add("Extension",typeof(string));
				dirDataTable.Columns.Add("Size",typeof(long));
				dirDataTable.Columns.Add("LastModified",typeof(DateTime));

				//Query for directories in this dir
                string query ="select * from Win32_Directory where Drive='" + drive + "' AND Path='" + path + "'";

				ObjectQuery qry = new ObjectQuery(query);
				ManagementObjectSearcher qrySearch = new ManagementObjectSearcher(scope, qry);
				ManagementObjectCollection result = qrySearch.Get();
				// Directory rows set only Name, Path and IsFile; Extension, Size and LastModified
				// stay DBNull.
				foreach (ManagementObject foundDir in result)
				{
					DataRow newRow = dirDataTable.NewRow();
					newRow["Name"] = foundDir["FileName"].ToString();
					newRow["Path"] = foundDir["Name"].ToString();
					newRow["IsFile"] = false;
					dirDataTable.Rows.Add(newRow);
				}
				//Query for files in this dir
				query = "select * from CIM_DataFile where Drive='" + drive + "' and Path='" + path + "'";
				qry = new ObjectQuery(query);
				qrySearch = new ManagementObjectSearcher(scope, qry);
				result = qrySearch.Get();
				foreach (ManagementObject foundFile in result)
				{
					DataRow newRow = dirDataTable.NewRow();
					newRow["Name"] = foundFile["Name"].ToString();
					newRow["Path"] = foundFile["Path"].ToString();
					newRow["IsFile"] = true;
					newRow["Extension"] = foundFile["Extension"].ToString();
					// The size string is converted to the long column when assigned. LastModified
					// is parsed from the WMI DMTF date string.
					newRow["Size"] = foundFile["FileSize"].ToString();
					newRow["LastModified"] = ManagementDateTimeConverter.ToDateTime(foundFile["LastModified"].ToString());
					dirDataTable.Rows.Add(newRow);
				}
				// The table is added only after both queries succeed; any failure inside the try
				// returns null, not a partial DataSet.
				myDataSet.Tables.Add(dirDataTable);
			} 
			catch (Exception exc)
			{
				string temp = exc.Message;
				return null;
			}
			return (myDataSet);
		}
	}
}
