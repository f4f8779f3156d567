using System;
using Brareza.DSSDK;
using Brareza.DSSDK.Remoting;
using System.Reflection;

namespace Brareza.QUAMELIO.DS
{
	/// <summary>
	/// Class used to manager and create Brareza ResourceManager groups.
	/// </summary>
	[QUAMELIOClass]
	public class GroupManagement:ObjectManagement
	{		

		#region Private members

		/// <summary>
		/// Unlike folders, groups use 0 as "not found", and -1 is the All Computers root.
		/// </summary>
		private const int InvalidGroupId = 0;

		private const int AllComputersGroupId = -1;

		private const int NewComputersGroupId = -7;

		private Group group;
	
		#endregion

        #region Public members

        public Group GroupProp
        {
            get
            {
                return group;
            }
            set
            {
                group = value;
            }
        }

		#endregion


		#region Constructors

		
		/// <summary>
		/// A setup failure here is logged and then rethrown to the caller.
		/// </summary>
		public GroupManagement()
		{
            LogMessage("Instantiating an instance of a GroupManagement object.", (int)LogLevel.Verbose, (int)MessageType.Basic, null);

            authenticated = false;

            try
			{
                InitializeRemoting("127.0.0.1");
                initializeObject();
			}
			catch(Exception e)
			{
                LogMessage(e.Message, (int)LogLevel.Exception, (int)MessageType.Basic, e);
                throw;
			}

		}

		#endregion

		#region Public methods

        /// <summary>
        /// Creates a new instance of class Group
        /// </summary>
        private void initializeObject()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            LogMessage(methodName, (int)LogLevel.Verbose, (int)MessageType.Enter, null);
            try
            {
                group = new Group();
            }

            catch (Exception e)
            {
                throw ThrowGenericAPIException(e, methodName);
            }
        }

        /// <summary>
        /// Same validation order and reset-first behavior as FolderManagement.AuthenticateUser.
        /// </summary>
        public void AuthenticateUser(string username, string password, string domain)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;

            LogMessage(methodName, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

            // Reset to non-authenticated
            authenticated = false;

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
                StoreCredentials(username, password, domain);

                // Check whether authentication succeeded by trying to authenticate the object
                AuthenticateObject(group);
            }
            catch (Exception e)
            {
                throw ThrowGenericAPIException(e, methodName);
            }

        }

        /// <summary>
        /// Returns an ID of an existing group based on the nested group's full name
        /// </summary>
        /// <param name="groupSearchPhrase">Full path name to the group.
        /// Example: "MyCompany\Administration\People\management\IT".
        /// For partial matching, use the proper regular expression syntax.</param>
        /// <returns>Group ID of found group, or 0 if none exists</returns>
        [QUAMELIOMethod]
        public int GetGroupID(string groupSearchPhrase)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;

            LogMessage(methodName, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

            if (authenticated || (group.IsSecurityEnabled() == false))
            {

                try
                {
                    // The search starts at the All Computers root (-1), so each segment is looked
                    // up under the previous match.
                    int foundGroupID = -1;

                    //Split the group string (with full path) into an array
                    char[] delim = { '\\' };
                    String[] separateGroups = groupSearchPhrase.Split(delim);

                    //Iterate through each group in the path starting from top (All computers)
                    foreach (String separateGroup in separateGroups)
                    {
                        // A literal "All Computers" segment is skipped, so "All Computers\A" and
                        // "A" resolve to the same group. A path made only of that segment returns
                        // -1.
                        if (!separateGroup.Equals("All Computers"))
                        {
                            foundGroupID = group.FindGroup(foundGroupID, separateGroup);

                            //If can't find a group quit
                            if (!Group.IsGroupId(foundGroupID))
                            {
                                return InvalidGroupId;
                            }
                        }
                    }

                    return foundGroupID;
                }
                catch (Exception e)
                {
                    throw ThrowGenericAPIException(e, methodName);
                }
            }

            throw ThrowRbsException(methodName);
        }


        /// <summary>
        /// Creates a new group
        /// </summary>
        /// <param name="name">Name of the new group</param>
        /// <param name="parentID">Group ID of group in which to create this new group</param>
        /// <returns>Group of created group (positive number)</returns>
        [QUAMELIOMethod]
        public int CreateGroup(String name, int parentID)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;

            LogMessage(methodName, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

            if (authenticated || (group.IsSecurityEnabled() == false))
            {

                try
                {
                    //Can't add a group to the New Computers group (ID = -7)
                    if (parentID == NewComputersGroupId)   //can't add a group to the new computer group
                    {
                        QUAMELIOInvalidParameterException invalidParameterException = new QUAMELIOInvalidParameterException("parentID", "Can't add a group to the new computers folder.");
                        throw invalidParameterException;
                    }
                    //Load the parentID into the object
                    if (group.Load(parentID) == false)
                    {
                        QUAMELIOInvalidParameterException invalidParameterException = new QUAMELIOInvalidParameterException("parentID", "Need to use a valid parent ID.");
                        throw invalidParameterException;
                    }

                    int newGroupID = group.Add(name, parentID);

                    return newGroupID;
                }
                catch (Exception e)
                {
                    throw ThrowGenericAPIException(e, methodName);
                }
            }

            throw ThrowRbsException(methodName);

        }

        /// <summary>
        /// Moves a group from it's current location to another one. If the
        /// act of moving would cause a duplicate group name, the move will fail and this method 
        /// will return an error.
        /// </summary>
        /// <param name="groupID">ID of group to move</param>
        /// <param name="parentID">Group ID of the new location to which the group is to be moved</param>
        /// <returns>
        /// true if successful, 
        /// false if an error occurs.
        /// </returns>
        [QUAMELIOMethod]
        public bool MoveGroup(int groupID, int parentID)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;

            LogMessage(methodName, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

            if (authenticated || (group.IsSecurityEnabled() == false))
            {
                // The two built-in groups can never be moved, and nothing can be moved under New
                // Computers.
                if (groupID == NewComputersGroupId || groupID == AllComputersGroupId)
                {
                    QUAMELIOInvalidParameterException invalidParameterException = new QUAMELIOInvalidParameterException("groupID", "Can not move the New Computer group, the All Computer group, or move anything under new computers.");
                    throw invalidParameterException;
                }

                if (parentID == NewComputersGroupId)
                {
                    QUAMELIOInvalidParameterException invalidParameterException = new QUAMELIOInvalidParameterException("parentID", "Can not move the New Computer group, the All Computer group, or move anything under new computers.");
                    throw invalidParameterException;
                }
                try
                {
                    bool result = group.Move(groupID, parentID);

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
        /// Deletes a group from the database. Nested groups will also be deleted.
        /// </summary>
        /// <param name="groupID">ID of group to delete</param>
        /// <returns>
        /// true if successful,
        /// false if an error occurs.
        /// </returns>
        [QUAMELIOMethod]
        public bool DeleteGroup(int groupID)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;

            LogMessage(methodName, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

            if (authenticated || (group.IsSecurityEnabled() == false))
            {

                // No built-in id check is made here, so any protection of the built-in groups
                // depends on group.Remove.
                try
                {
                    bool result = group.Remove(groupID);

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
        /// Deletes a group in the database based on the group name. Nested groups will also be deleted. If more than one group has the same name,
        /// the deletion will throw an exception. 
        /// </summary>
        /// <param name="name">Group name of the group to delete</param>
        /// <returns> true if successful,
        /// false if an error occurs.
        /// </returns>
        [QUAMELIOMethod]
        public bool DeleteGroupByName(string name)
        {
            String methodName = MethodBase.GetCurrentMethod().Name;

            LogMessage(methodName, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

            if (authenticated || (group.IsSecurityEnabled() == false))
            {

                try
                {
                    // Unresolved names return false instead of throwing, which differs from
                    // DeleteFolderByName.
                    int id = GetGroupID(name);
                    if (Group.IsGroupId(id))
                    {
                        return DeleteGroup(id);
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
        /// Batch deletes several groups and all groups nested below them based on a comma separated list of group ids in a string
        /// Example: DeleteGroups(bananaGroupID.ToString() + "," + appleGroupID.ToString() + "," + strawberryGroupID.ToString());
        /// </summary>
        /// <param name="groupIDs">A string of comma separated group ids</param>
        /// <returns>
        /// true if successful,
        /// false if an error occurs.
        /// </returns>
        [QUAMELIOMethod]
        public bool DeleteGroups(String groupIDs)
        {
            String methodName = MethodBase.GetCurrentMethod().Name;

            LogMessage(methodName, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

            if (authenticated || (group.IsSecurityEnabled() == false))
            {
                if (groupIDs.Length < 1)
                {
                    QUAMELIOInvalidParameterException invalidParameterException = new QUAMELIOInvalidParameterException("groupIDs", "Need to specify valid groups to delete.");
                    throw invalidParameterException;
                }

                try
                {
                    string[] groupIDstrings = groupIDs.Split(',');
                    System.Collections.ArrayList groupIDstrArrayList = new System.Collections.ArrayList(groupIDstrings.Length);
                    if (groupIDstrings.Length > 0)
                    {
                        // Every entry must parse, and any failure aborts the batch before Remove
                        // is called. Unlike DeleteFolders, ids are not range-checked.
                        for (int i = 0; i < groupIDstrings.Length; i++)
                        {
                            try
                            {
                                groupIDstrArrayList.Add(int.Parse(groupIDstrings[i]));
                            }
                            catch
                            {
                                QUAMELIOInvalidParameterException invalidParameterException = new QUAMELIOInvalidParameterException("groupIDs", "Need to specify valid groups to delete.");
                                throw invalidParameterException;
                            }
                        }

                        bool result = group.Remove(groupIDstrArrayList);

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
        /// Renames an existing group.
        /// Note: If the act of renaming would create a duplicate group name, the rename will fail, an error will be thrown
        /// and the method will return false.
        /// </summary>
        /// <param name="groupID">ID of group to rename</param>
        /// <param name="name">New name of the group</param>
        /// <returns>
        /// true if successful,
        /// false if an error occurs.
        /// </returns>
        [QUAMELIOMethod]
        public bool RenameGroup(String name, int groupID)
        {
            // The argument order is name then id, the reverse of RenameFolder, and unlike
            // RenameFolder the name is not trimmed or defaulted.
            string methodName = MethodBase.GetCurrentMethod().Name;

            LogMessage(methodName, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

            if (authenticated || (group.IsSecurityEnabled() == false))
            {
                try
                {
                    //if name exists, error will be thrown
                    bool result = group.Rename(groupID, name);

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
