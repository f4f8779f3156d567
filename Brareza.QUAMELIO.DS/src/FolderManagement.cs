using System;
using Brareza.DSSDK;
using Brareza.DSSDK.Remoting;
using System.Reflection;

namespace Brareza.QUAMELIO.DS
{
	/// <summary>
	/// Class used to manager and create Brareza ResourceManager folders.
	/// </summary>
	[QUAMELIOClass]
	public class FolderManagement:ObjectManagement
	{		

		#region Private members

		/// <summary>
		/// Sentinel used as the start of a path walk and as the "not found" result of GetFolderID.
		/// </summary>
		private const int InvalidFolderId = -10;

		private Folder folder;

		#endregion

		#region Public members

	public Folder FolderProp
	{
		get
		{
			return folder;
		}
		set
		{
			folder = value;
		}
	}


		#endregion

		#region Constructors

		/// <summary>
		/// Connects to the local host, and any failure is rethrown, so the object is never created
		/// half-initialized.
		/// </summary>
		public FolderManagement()
		{
            LogMessage("Instantiating an instance of a FolderManagement object.", (int)LogLevel.Verbose, (int)MessageType.Basic, null);

            authenticated = false;

            try
			{
                InitializeRemoting("127.0.0.1");
                initializeObject();
			}
			catch(Exception e)
			{
                throw ThrowGenericAPIException(e, "FolderManagement");
			}

		}

		#endregion

		#region Public methods

        /// <summary>
        /// Creates a new instance of class Folder
        /// </summary>
        private void initializeObject()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            LogMessage(methodName, (int)LogLevel.Verbose, (int)MessageType.Enter, null);
            try
            {
                folder = new Folder();
            }

            catch (Exception e)
            {
                throw ThrowGenericAPIException(e, methodName);
            }
        }

        /// <summary>
        /// Clears the authenticated flag before validating, so any failed attempt leaves the object
        /// unauthenticated even if it had been authenticated earlier.
        /// </summary>
        public void AuthenticateUser(string username, string password, string domain)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;

            LogMessage(methodName, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

            // Reset to non-authenticated
            authenticated = false;

            // Null checks come before the length check so that username.Length cannot throw.
            if (username == null)
            {
                QUAMELIOInvalidParameterException invalidParameterException = new QUAMELIOInvalidParameterException("username", "Invalid username was passed in.");
                throw invalidParameterException;
            }

            if (password == null)
            {
                QUAMELIOInvalidParameterException invalidParameterException = new QUAMELIOInvalidParameterException("password", "Invalid password was passed in.");
                throw invalidParameterException;
            }

            if (username.Length == 0)
            {
                QUAMELIOInvalidParameterException invalidParameterException = new QUAMELIOInvalidParameterException("username", "Invalid username was passed in.");
                throw invalidParameterException;
            }

            try
            {
                // Stored credentials are checked by authenticating the folder object; a failure
                // surfaces as an exception, not as a return value.
                StoreCredentials(username, password, domain);

                // Check whether authentication succeeded by trying to authenticate the object
                AuthenticateObject(folder);
            }
            catch (Exception e)
            {
                throw ThrowGenericAPIException(e, methodName);
            }

        }

        /// <summary>
        /// Returns an ID of an existing folder based on the folder's full name
        /// </summary>
        /// <param name="folderFullName">Full path name to the folder</param>
        /// <returns>Folder ID of found folder (positive number),
        /// or -10 if none exists</returns>
        [QUAMELIOMethod]
        public int GetFolderID(string folderFullName)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;

            LogMessage(methodName, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

            // All public operations are allowed either after authentication or when the server has
            // security disabled; otherwise they throw a permissions error.
            if (authenticated || (folder.IsSecurityEnabled() == false))
            {

                try
                {
                    // The walk starts from the sentinel id, so GetChildren(-10) is expected to
                    // return the top-level folders.
                    int currentFolderID = InvalidFolderId;

                    // A flag of 2 means the first segment and -1 means the previous segment
                    // matched, so only those states let the walk continue.
                    int flag = 2;

                    char[] charSeparator = new char[] { '\\' };

                    // Segments are separated by backslash, for example "A\B\C" gives three
                    // lookups. An empty segment, such as one from a trailing backslash, finds no
                    // match and returns -10.
                    String[] subfolders = folderFullName.Split(charSeparator);

                    foreach (String subfolderName in subfolders)
                    {
                        if (flag != 2 && flag != -1)
                        {
                            QUAMELIOInvalidParameterException invalidParameterException = new QUAMELIOInvalidParameterException("folderFullName", "Invalid folder name was passed in.");
                            throw invalidParameterException;
                        }

                        System.Data.DataSet ds = folder.GetChildren(currentFolderID);

                        if (ds.Tables[0].Rows.Count == 0)
                        {
                            currentFolderID = InvalidFolderId;
                        }
                        flag = 0;

                        // The id is reset before each search, so a level with no matching child
                        // ends the walk with -10.
                        currentFolderID = InvalidFolderId;

                        foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                        {
                            string name = (string)row["name"];

                            // Names are compared case-sensitively and by exact match; the first
                            // matching row wins.
                            if (name.Equals(subfolderName))
                            {
                                currentFolderID = (int)row["folder_id"];

                                flag = -1;

                                break;
                            }
                        }

                        if (!Folder.IsFolderId(currentFolderID))
                        {
                            return InvalidFolderId;
                        }
                    }

                    return currentFolderID;
                }
                catch (Exception e)
                {
                    // The generic handler also wraps the explicit invalid-parameter exception
                    // thrown in this loop.
                    throw ThrowGenericAPIException(e, methodName);
                }
            }

            throw ThrowRbsException(methodName);
        }

        /// <summary>
        /// Creates a new folder
        /// </summary>
        /// <param name="name">Name of the new folder</param>
        /// <param name="parentID">Folder ID of folder in which to create this new folder</param>
        /// <returns>Folder of created folder (positive number)</returns>
        [QUAMELIOMethod]
        public int CreateFolder(String name, int parentID)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;

            LogMessage(methodName, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

            if (authenticated || (folder.IsSecurityEnabled() == false))
            {

                try
                {
                    // Load is used here only to confirm that the parent exists before the folder
                    // is added.
                    if (folder.Load(parentID) == false)
                    {
                        QUAMELIOInvalidParameterException invalidParameterException = new QUAMELIOInvalidParameterException("parentID", "Invalid parentID was passed in.");
                        throw invalidParameterException;
                    }

                    int newFolderID = folder.Add(name, parentID);

                    return newFolderID;
                }
                catch (Exception e)
                {
                    throw ThrowGenericAPIException(e, methodName);
                }
            }

            throw ThrowRbsException(methodName);
        }

        /// <summary>
        /// Moves a folder from its current location to another one.
        /// Note: If the act of moving would cause a duplicate folder name, the move will fail and this method 
        /// will return an error.
        /// </summary>
        /// <param name="folderID">ID of folder to move</param>
        /// <param name="parentID">Folder ID of the new location to which the folder is to be moved</param>
        /// <returns>
        /// true if successful, 
        /// false if an error occurs.
        /// </returns>
        [QUAMELIOMethod]
        public bool MoveFolder(int folderID, int parentID)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;

            LogMessage(methodName, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

            if (authenticated || (folder.IsSecurityEnabled() == false))
            {
                // Checks on system folders and the sentinel are done here, before the server call.
                if (folderID == InvalidFolderId || parentID == InvalidFolderId ||
                    Folder.IsSystemFolderId(folderID))
                {
                    QUAMELIOInvalidParameterException invalidParameterException = new QUAMELIOInvalidParameterException("folderID", "Invalid parameter was passed in.");
                    throw invalidParameterException;
                }

                try
                {
                    bool result = folder.Move(folderID, parentID);

                    return result;
                }
                catch (Exception e)
                {
                    throw ThrowGenericAPIException(e, methodName);
                }
            }

            throw ThrowRbsException(methodName);
        }
        
        /// <summary>
        /// Deletes a folder from the database. Nested folders will also be deleted
        /// </summary>
        /// <param name="folderID">ID of folder to delete</param>
        /// <returns>
        /// true if successful,
        /// false if an error occurs.
        /// </returns>
        [QUAMELIOMethod]
        public bool DeleteFolder(int folderID)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;

            LogMessage(methodName, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

            if (authenticated || (folder.IsSecurityEnabled() == false))
            {
                try
                {
                    // The non-short-circuit | evaluates both checks; either one is enough to
                    // reject the id.
                    if ((Folder.IsSystemFolderId(folderID)) | (folderID == InvalidFolderId))
                    {
                        QUAMELIOInvalidParameterException invalidParameterException = new QUAMELIOInvalidParameterException("folderID", "Invalid folderID was passed in.");
                        throw invalidParameterException;
                    }
                    bool result = folder.Remove(folderID);

                    return result;
                }
                catch (Exception e)
                {
                    throw ThrowGenericAPIException(e, methodName);
                }
            }

            throw ThrowRbsException(methodName);

        }

        /// <summary>
        /// Deletes a folder in the database based on the folder name. Nested folders will also be deleted. If more than one folder has the same name,
        /// the deletion will throw an exception. 
        /// </summary>
        /// <param name="name">Folder name of the folder to delete</param>
        /// <returns>
        /// true if successful,
        /// false if an error occurs.
        /// </returns>
        [QUAMELIOMethod]
        public bool DeleteFolderByName(string name)
        {
            String methodName = MethodBase.GetCurrentMethod().Name;

            LogMessage(methodName, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

            if (authenticated || (folder.IsSecurityEnabled() == false))
            {
                try
                {
                    // This nested call repeats the permission check and wraps its own errors
                    // before they reach this method's catch.
                    int id = GetFolderID(name);
                    // A path that cannot be resolved throws instead of returning false.
                    if (id == InvalidFolderId)
                    {
                        QUAMELIOInvalidParameterException invalidParameterException = new QUAMELIOInvalidParameterException("name", "Cannot find the folder to delete.");
                        throw invalidParameterException;
                    }
                    if (Folder.IsSystemFolderId(id))
                    {
                        QUAMELIOInvalidParameterException invalidParameterException = new QUAMELIOInvalidParameterException("name", "Cannot delete the system folders.");
                        throw invalidParameterException;
                    }

                    if (Folder.IsFolderId(id))
                    {
                        return DeleteFolder(id);
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception e)
                {
                    throw ThrowGenericAPIException(e, methodName);
                }
            }

            throw ThrowRbsException(methodName);

        }

        /// <summary>
        /// Batch deletes several folders and all folders nested below them based on a comma separated list of folder ids in a string
        /// Example: DeleteFolders(bananaFolderID.ToString() + "," + appleFolderID.ToString() + "," + strawberryFolderID.ToString());
        /// </summary>
        /// <param name="folderIDs">A string of comma separated folder ids</param>
        /// <returns>
        /// true if successful,
        /// false if an error occurs.
        /// </returns>
        [QUAMELIOMethod]
        public bool DeleteFolders(String folderIDs)
        {
            String methodName = MethodBase.GetCurrentMethod().Name;

            LogMessage(methodName, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

            if (authenticated || (folder.IsSecurityEnabled() == false))
            {
                // A null string throws a NullReferenceException here, before the try block, so it
                // is not wrapped.
                if (folderIDs.Length < 1)
                {
                    QUAMELIOInvalidParameterException invalidParameterException = new QUAMELIOInvalidParameterException("folderIDs", "An empty string was passed in.");
                    throw invalidParameterException;
                }

                try
                {
                    string[] folderIDstrings = folderIDs.Split(',');
                    System.Collections.ArrayList folderIDstrArrayList = new System.Collections.ArrayList(folderIDstrings.Length);
                    if (folderIDstrings.Length > 0)
                    {
                        for (int i = 0; i < folderIDstrings.Length; i++)
                        {
                            // Each entry must parse to a non-system id of at least 1. Parse is
                            // called here before the guarded Add, so a non-numeric entry such as
                            // "1,x" fails at this line and reaches the outer handler, not the "non
                            // valid value" branch.
                            if (Folder.IsSystemFolderId(int.Parse(folderIDstrings[i])) || int.Parse(folderIDstrings[i]) < 1)
                            {
                                QUAMELIOInvalidParameterException invalidParameterException = new QUAMELIOInvalidParameterException("folderIDs", "A negative value or a system folder id was passed in the string.");
                                throw invalidParameterException;
                            }
                            try
                            {
                                folderIDstrArrayList.Add(int.Parse(folderIDstrings[i]));
                            }
                            catch
                            {
                                QUAMELIOInvalidParameterException invalidParameterException = new QUAMELIOInvalidParameterException("folderIDs", "A non valid value was passed in the string.");
                                throw invalidParameterException;
                            }
                        }

                        // All ids are validated before any deletion, so one bad entry aborts the
                        // whole batch.
                        bool result = folder.Remove(folderIDstrArrayList);

                        return result;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception e)
                {
                    throw ThrowGenericAPIException(e, methodName);
                }
            }

            throw ThrowRbsException(methodName);
        }

        /// <summary>
        /// Renames an exisitng folder.
        /// Note: If the act of renaming would create a duplicate folder name, the rename will fail, an error will be thrown
        /// and the method will return false.
        /// </summary>
        /// <param name="folderID">ID of folder to rename</param>
        /// <param name="name">New name of the folder</param>
        /// <returns>
        /// true if successful,
        /// false if an error occurs.
        /// </returns>
        [QUAMELIOMethod]
        public bool RenameFolder(int folderID, string name)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;

            LogMessage(methodName, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

            if (authenticated || (folder.IsSecurityEnabled() == false))
            {
                // The name is trimmed, and a blank name is replaced with "New Folder"; a null name
                // throws before the try block.
                name = name.Trim();
                if (name == "")
                {
                    name = "New Folder";
                }

                try
                {
                    //if name exists, error will be thrown
                    bool result = folder.Rename(folderID, name);

                    return result;
                }
                catch (Exception e)
                {
                    throw ThrowGenericAPIException(e, methodName);
                }
            }

            throw ThrowRbsException(methodName);
        }

		#endregion
	
	}
}
