namespace Brareza.DSSDK.FileSystem
{
	using System;
	using System.IO;
	using Brareza.DSSDK.Remoting;
	using Brareza.DSSDK.Tools;
	using Microsoft.Win32;
	using System.Collections;
	using System.Net;
	using System.Data;



    /// <summary>
    /// The DataStore object is used to get information about hard drives, files, and to get data from files, given the file path.
    /// </summary>
	public sealed class DataStore : RemotedObject
	{
		private const string m_keyExpress="HKEY_LOCAL_MACHINE\\SOFTWARE\\Brareza\\Brareza eXpress";
		private const string m_key="KEY_PLACEHOLDER";
		
    private static Hashtable m_driveMappings;

		private static string m_dServerName;
    private bool flag = true;
    private string tempPath = "";
    public string[] TokenName = {"%DSSERVER%"};

		public DataStore()
		{
			if ( m_driveMappings == null )
			{
				CreateDriveMappingsTable();
			}

			if ( m_dServerName == null )
			{
				m_dServerName = Dns.GetHostName();
			}
		}
		
		

		private void CreateDriveMappingsTable()
		{
			if ( m_driveMappings != null )
			{
				m_driveMappings.Clear();
			}
			else
			{
				m_driveMappings = new Hashtable();
			}

			RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Brareza\\Brareza eXpress\\DriveMappings");
			if ( key != null )
			{
        string[] valueNames = key.GetValueNames();
				foreach ( string name in valueNames )
				{
					m_driveMappings.Add( name.ToUpper(), key.GetValue( name ) );
				}
			}
			
			string[] drives = Environment.GetLogicalDrives();
			string upperCaseDrive;
			int colonIndex;

			foreach ( string drive in drives )
			{
				upperCaseDrive = drive;
				colonIndex = drive.IndexOf(":");
				if ( colonIndex > -1 )
				{
					upperCaseDrive = upperCaseDrive.Substring(0, colonIndex + 1).ToUpper();
				}
				if ( !m_driveMappings.ContainsKey(upperCaseDrive) )
				{
					m_driveMappings.Add( upperCaseDrive, null );
				}
			}
		}
		
		
		
		/// <summary>
		/// Given a path return what type of path it is.
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public DriveType GetDriveType( string path )
		{
      int indexOfColon = path.IndexOf(":");
			if ( indexOfColon > -1 )
			{
				string driveLetter = path.Substring(0, indexOfColon+1).ToUpper();

				if ( !m_driveMappings.Contains( driveLetter ) )
				{
					// updating the mappings in case user put new drives in since the object was created
					CreateDriveMappingsTable();
					if ( !m_driveMappings.Contains( driveLetter ) )
					{
						return DriveType.UNKNOWN;
					}
				}

				string driveMapping = (string)m_driveMappings[driveLetter];
				if (driveMapping == null )
				{
					return DriveType.LOGICAL;
				}
				else
				{
					return DriveType.MAPPED;
				}
			}
			else if ( path.StartsWith("\\\\") )
			{
				return DriveType.UNC;
			}
			else if ( path.StartsWith(".") )
			{
				return DriveType.RELATIVE;
			}
			else
			{
				return DriveType.NONE;
			}
		}
		


		public bool FileExists( string path )
		{
			try
			{
				FileInfo file = new FileInfo( ResolvePath( path ) );
				return file.Exists;
			}
        
			catch ( Exception e )
			{
				errorMessage = e.Message;
				return false;
			}
		}


    
		public bool DirectoryExists( string path )
		{
     
			try
			{
        DirectoryInfo directory = new DirectoryInfo(  ResolvePath( path ) );
        
				return directory.Exists;
			}
        
			catch ( Exception e )
			{
				errorMessage = e.Message;
				return false;
			}
		}
		

		public void CreateDirectory( string path )
		{
			DirectoryInfo newFolder = new DirectoryInfo(path);
			newFolder.Create();
		}		
		
		/// <summary>
		/// Given an encrypted path to a file, a segment size and a segment number, return the data of that segment.
		/// </summary>
		/// <param name="encPath"></param>
		/// <param name="segmentSize"></param>
		/// <param name="segmentNum"></param>
		/// <returns></returns>
		public byte[] GetFileSegment( string encPath, int segmentSize, int segmentNum )
		{
			string path = Brareza.DSSDK.Security.AESPassword.Decrypt( encPath );

			long size = segmentSize;
			long desiredPos = segmentNum;

			try
			{
				FileInfo fileInfo = new FileInfo( path );
				FileStream fileStream = fileInfo.OpenRead();

				BinaryReader binaryReader = new BinaryReader(fileInfo.OpenRead());
				//seek the desired pos
				binaryReader.BaseStream.Seek( size * desiredPos, SeekOrigin.Begin );

				byte[] buffer = binaryReader.ReadBytes( segmentSize );

				binaryReader.Close();
				fileStream.Close();

				return buffer;
			}
			catch ( Exception e )
			{
				StoreErrorMessage( ref e );
				return null;
			}
		}


		/// <summary>
		/// Take the file segment and write it to the temp file. Segment 0 recreates the file,
		/// any other segment is appended.
		/// </summary>
		/// <param name="encTempPath"></param>
		/// <param name="encKey"></param>
		/// <param name="segmentNum"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool PutTempFileSegment( string encTempPath, string encKey, int segmentNum, byte[] data )
		{
			try
			{
				string tempPath = Brareza.DSSDK.Security.AESPassword.Decrypt( encTempPath );
				string key = Brareza.DSSDK.Security.AESPassword.Decrypt( encKey );
				
				// Check if the user has permission to perform this action
				if (key != m_key)
				{
					errorMessage = "Invalid key used to attempt file put";
					return false;
				}
				
				// get the file pointer to the file
				FileInfo fileInfo = new FileInfo(tempPath);
				FileStream fileStream;

				// check what segment we are writing to. if it is segment 0 then we are
				// dumping whatever may already be there
				if ( segmentNum == 0 )
				{
					fileStream = fileInfo.Create();
				}
				else
				{
					fileStream = fileInfo.OpenWrite();
					fileStream.Seek( 0, SeekOrigin.End );
				}
			
				BinaryWriter binaryWriter = new BinaryWriter(fileStream);

				binaryWriter.Write( data );
				binaryWriter.Flush();
				binaryWriter.Close();

				fileStream.Close();
			}
			catch ( Exception e )
			{
				errorMessage = e.Message;
				return false;
			}
			return true;
		}




		/// <summary>
		/// Get a length of a file.
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public long GetFileLength( string path )
		{
			FileInfo file = new FileInfo( path );
			return file.Length;
		}





    public bool IsOpen( string path )
    {
      bool ret = false;

      FileInfo file = new FileInfo( path );

      try
      {
        FileStream oFile = file.Open( FileMode.Open , FileAccess.ReadWrite, FileShare.None );
        oFile.Close();
      }
      catch (IOException)
      {
        // Then the file is already opened by another process. 
        ret = true;
      }
      catch (Exception)
      {
        ret = true;
      }
     
      return ret;
    }



		/// <summary>
		/// Get a time of the last modification of the file.
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public DateTime GetFileTime( string path )
		{
			FileInfo file = new FileInfo( path );
			return file.LastWriteTimeUtc;
		}


		/// <summary>
		/// Set the time on a file or a directory
		/// </summary>
		/// <param name="path"></param>
		/// <param name="time"></param>
		public void SetFileTime( string path, DateTime time )
		{
			FileInfo file = new FileInfo( path );
			file.LastWriteTimeUtc = time;
		}




		/// <summary>
		/// Delete a file from the Data Store.
		/// </summary>
		/// <param name="encPath"></param>
		/// <returns></returns>
		public bool DeleteFile( string encPath )
		{
			string path = Brareza.DSSDK.Security.AESPassword.Decrypt( encPath );
			bool ret = true;

			try
			{
				FileInfo file = new FileInfo( path );

				if ( file.Exists )
				{
					file.Delete();
				}
			}
			catch ( Exception e )
			{
				StoreErrorMessage( ref e );

				ret = false;
			}

			return ret;
		}



    public bool RenameTempFile( string encPath, string encTempSuffix, string encKey )
    {
      string msg = "while attempting to rename temporary file";

      string path = Brareza.DSSDK.Security.AESPassword.Decrypt( encPath );
      string tempSuffix = Brareza.DSSDK.Security.AESPassword.Decrypt( encTempSuffix );
      string key = Brareza.DSSDK.Security.AESPassword.Decrypt( encKey );
				
      // Check if the correct key
      if (key != m_key)
	    {
		    errorMessage = "Invalid key used " + msg;
		    return false;
	    }

      try
      {
        FileInfo file = new FileInfo( path );
        FileInfo tempFile = new FileInfo( path + tempSuffix );

        if ( file.Exists )
        {
          tempFile.Replace( path, null );
        }
        else
        {
          tempFile.MoveTo( path );
        }
      }
      catch (Exception ex)
      {
				errorMessage = "Error encountered " + msg + ": " + ex.Message;
				return false;
      }

      return true;
		}


		public string GetDataStorePath()
		{
			Brareza.DSSDK.Tools.Registry registry = new Brareza.DSSDK.Tools.Registry();
			return (string)registry.GetRegistryValue( m_keyExpress, "DataStorePath" );
		}



		/// <summary>
		/// Accepts a semi-resolved full path (i.e.  p:\...\... ). 
		/// This path remote machine accesses.  and return a fully resolved path.
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
    public string ResolvePath( string path )
		{
      int index;

			//sub in the DServerName
			string retStr = path.Replace( TokenName[0], m_dServerName ); 


			// check if its a UNC path
			if ( retStr.StartsWith( "\\" ) )
			{
				// Since its a UNC path: DON'T RESOLVE IT
				return retStr;
			}
				
			// the index of where the colon is in the path string
			index = retStr.IndexOf( ":" );
                      
			// we are looking at a full path with a driveletter
			if ( index > -1 )
      {
				string driveLetter = retStr.Substring(0, index+1).ToUpper();

				//check if the driverLetter is mapped
	 			if ( m_driveMappings.ContainsKey( driveLetter ) )
        {
          string driveMapping = (string)m_driveMappings[driveLetter];

					//if there's a value stored in the driveMappings map, the paths was
          //mapped to a local drive.  
					if ( driveMapping != null )
					{
						// Do the replace, but ignore the case, before copying the file
						retStr = retStr.ToUpper().Replace( driveLetter , driveMapping);
					}
				}
			}

      //We are looking at a relative path. Compute the full path from the dataStore "root" folder
			else
			{
        //if it's a .\, strip the first 2 characters which should  be the .\ and append to dataSTore path
        if ( retStr.StartsWith(".\\") )
        {
          retStr = retStr.Substring( 2 );
        }

        retStr = GetDataStorePath() + @"\" + retStr;
			}

			return retStr;
		}






    public string GetFolderContents( string folderName, bool isRecursive )
    {
      string sINPath = Brareza.DSSDK.Security.AESPassword.Decrypt( folderName );	

      string sPath = ResolvePath( sINPath );

      DirectoryInfo dirInfo = new DirectoryInfo( sPath );

      if ( !dirInfo.Exists )
      {
        errorMessage = "Folder does not exist";
        return null;
      }
     
      //create the dataset to store the results
      DataSet dataSet = GetFileListDataSet();
      
			// get the file list 
			GetFileList( dirInfo, sINPath + @"\", ref dataSet, isRecursive );

     
      return Brareza.DSSDK.Security.AESPassword.Encrypt(dataSet.GetXml());
    }


    public string GetFolderContents( string folderName, bool isRecursive, bool importNSPackage, string pkgId )
    {
      string sINPath = Brareza.DSSDK.Security.AESPassword.Decrypt( folderName );

      string sPath = "";
      if(importNSPackage)
        sPath = sINPath;
      else
        sPath = ResolvePath( sINPath );

      DirectoryInfo dirInfo = new DirectoryInfo( sPath );

      if ( !dirInfo.Exists )
      {
        errorMessage = "Folder does not exist";
        return null;
      }
     
      //create the dataset to store the results
      DataSet dataSet = GetFileListDataSet();

      if(!importNSPackage )
        GetFileList( dirInfo, sINPath + @"\", ref dataSet, isRecursive );
      else
      {
        tempPath = sINPath + @"\";
        GetFileList( dirInfo, tempPath, ref dataSet, isRecursive,importNSPackage, pkgId );
      }
     
      return Brareza.DSSDK.Security.AESPassword.Encrypt(dataSet.GetXml());
    }







    /// <summary>
    /// 
    /// </summary>
    /// <param name="dirInfo"></param>
    /// <param name="relPath"></param>
    /// <param name="dataSet"></param>
    /// <param name="isRecursive"></param>
    private void GetFileList( DirectoryInfo dirInfo, string relPath, ref DataSet dataSet, bool isRecursive )
    {
      //if the isRecursive flag is set, add the files below the current folder
            if ( isRecursive )
            {                
				        DirectoryInfo[] folderInfos = dirInfo.GetDirectories();

                foreach ( DirectoryInfo folderInfo in folderInfos )
                {
                    // get the file infos from the folders recursively
                    GetFileList( folderInfo, relPath + folderInfo.Name + @"\", ref dataSet, isRecursive  );
                }
            }

      //list the files on the current folder
            FileInfo[] fileInfos = dirInfo.GetFiles();			

            foreach ( FileInfo fileInfo in fileInfos )
            {
                string fileRelativePath = relPath + fileInfo.Name;
                string fileFullPath = ResolvePath(fileRelativePath);
                long fileLength = fileInfo.Length;
                DateTime fileTime = fileInfo.LastWriteTimeUtc;

                // add them to a data set
                dataSet.Tables[0].Rows.Add(new object[] {fileRelativePath, fileFullPath, fileLength, fileTime}  );
            }
    }



    private void GetFileList(DirectoryInfo dirInfo, string relPath, ref DataSet dataSet, bool isRecursive, bool importNSpackage, string packageId )
    {
			  //if the isRecursive flag is set, add the files below the current folder
        if ( isRecursive )
        {
            DirectoryInfo[] folderInfos = dirInfo.GetDirectories();

            foreach (DirectoryInfo folderInfo in folderInfos)
            {
                // get the file infos from the folders recursively
                GetFileList(folderInfo, relPath + folderInfo.Name + @"\", ref dataSet, isRecursive, importNSpackage, packageId);
            }
        }

        //list the files on the current folder.
        //The filePath for NS packages is constructed here.
        //The new file path will be of the form .\Package\pkgIdxyz.pkg\filePath
        FileInfo[] fileInfos = dirInfo.GetFiles();

        string sRelPath="";
        string sNewPath="";
        foreach (FileInfo fileInfo in fileInfos)
        {
            sRelPath = relPath + fileInfo.Name;
            sNewPath = relPath.Replace(tempPath, @".\Package\"+ packageId + @"\" ) + fileInfo.Name;
                             
                long fileLength = fileInfo.Length;
                DateTime fileTime = fileInfo.LastWriteTimeUtc;
  
               dataSet.Tables[0].Rows.Add(new object[] {sNewPath , sRelPath, fileLength, fileTime}  );
        }
    }




    private DataSet GetFileListDataSet()
    {
      DataSet dataSet = new DataSet( "FileList" );
      DataTable dataTable = dataSet.Tables.Add();
      dataTable.TableName = "FileList";
      dataTable.Columns.Add( "relPath", typeof(string) );
      dataTable.Columns.Add( "fullPath", typeof(string) );
      dataTable.Columns.Add( "length", typeof(long) );
      dataTable.Columns.Add( "dateTime", typeof(DateTime) );

      return dataSet;
    }






		/// <summary>
		/// A test method, for testing communication between the client and the DataStore
		/// </summary>
		/// <param name="guest"></param>
		/// <returns></returns>
    public string HelloDataStore( string guest )
		{
			return "Hello, " + guest + ". Welcome to the DataStore object!";
		}
	}
}
