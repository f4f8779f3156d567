using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Runtime.InteropServices;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Tools;


namespace Brareza.DSSDK
{
	/// <summary>
	/// Summary description for Group.
	/// </summary>
	[Guid("922D6BB4-B61F-499e-B54D-EBABC9712B5C")]
	public sealed class Group : RemotedObject
	{
		Computer objComputer;

		int groupId;
		private string name="";
		int level;
		private int parentId;
		int iconIndex;

		public int Level
		{
			get{return level;}
		}
		public int GroupId
		{
			get{ return groupId; }
			set{ groupId = value; }
		}
		public int ParentId
		{
			get{ return parentId; }
			set{ parentId = value; }
		}
		public string Name
		{
			get{ return name; }
			set{ name = value; }
		}
		public int IconIndex
		{
			get{ return iconIndex; }
			set { iconIndex = value; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public Group(){}

		/// <summary>
		/// This functions returns all branches from a group id, all groups with parent groups
		/// </summary>
		/// <param name="id"> group id </param>
		/// <returns> dataset containing all branches associated with the group id </returns>
		public DataSet GetBranch(int id)
		{
			DeploymentServerIdentity.Demand(Identity);
			string[] sQlvalues		= new String[1];
			object[] objQlvalues	= new object[1];

			sQlvalues[0]		=	"id";
			objQlvalues[0]		=	id;

			DataSet ds = new DataSet("Branch");
			Database.GetDataSet("wc_sel_computer_branch", sQlvalues, objQlvalues, ref ds, "Node");

			//remove 'all computers' node if found.
			if(ds.Tables.Count == 1)
			{
				DataRow found = null;
				foreach (DataRow row in ds.Tables[0].Rows)
				{
					if (Convert.ToInt32(row["id"]) == (int) Group.IdRanges.AllComputersId)
					{
						found = row;
						break;
					}
				}
				if (found != null)
				{
					ds.Tables[0].Rows.Remove(found);
				}
			}

			return ds;
		}

		/// <summary>
		/// This function adds a new group 
		/// </summary>
		/// <param name="name"> group name </param>
		/// <param name="parentId"> group id </param>
		/// <returns> id of new group created </returns>
		public int Add(string name, int parentId)
		{
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.CreateComputerGroup, parentId);

			int id = 0;

			//Setting up strings & objects for database query
			string[] sQlvalues		= new String[2];
			object[] objQlvalues	= new object[2];

			sQlvalues[0]		=	"name";
			sQlvalues[1]		=	"parentId";
			objQlvalues[0]		=	name;
			objQlvalues[1]		=	parentId;

			object result = Database.ExecuteScalar("wc_ins_group", sQlvalues, objQlvalues);

			if(result != null && !System.Convert.IsDBNull(result))
			{
				id = ExpressDatabase.ConvertInt(result);
				Load(id);
			}
			else
				errorMessage = Database.ErrorMessage;

			return id;
		}

		/// <summary>
		/// This function adds a new group 
		/// </summary>
		/// <param name="parentId"> group id </param>
		/// <returns> id of new group created </returns>
		public int Add(int parentId)
		{
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.CreateComputerGroup, parentId);

			int id = 0;

			//Setting up strings & objects for database query
			string[] sQlvalues		= new String[1];
			object[] objQlvalues	= new object[1];

			sQlvalues[0]		=	"parentId";
			objQlvalues[0]		=	parentId;

			object result = Database.ExecuteScalar("wc_ins_group", sQlvalues, objQlvalues);

			if(result != null && !System.Convert.IsDBNull(result))
			{
				id = ExpressDatabase.ConvertInt(result);
				Load(id);
			}
			else
				errorMessage = Database.ErrorMessage;

			return id;
		}

		/// <summary>
		/// This function gets the child groups of a group by group id
		/// </summary>
		/// <param name="parentId"> parent group id </param>
		/// <param name="dsGroup"> dataset containing all child groups</param>
		/// <returns> </returns>
		internal bool GetGroupChildRecursively(int parentId, ref DataSet dsGroup, int level)
		{
			try
			{
				DeploymentServerIdentity.Demand(Identity);
				this.level = level;
				DataSet ds = new DataSet();
				//Setting up strings & objects for database query
				string[] sQlvalues		= new String[1];
				object[] objQlvalues	= new object[1];

				sQlvalues[0]		=	"parent_id";
				objQlvalues[0]		=	parentId;

				Database.GetDataSet("wc_sel_child_groups", sQlvalues, objQlvalues, ref ds, "Group");

				foreach(DataRow row in ds.Tables["Group"].Rows)
				{
					DataRow oRow = dsGroup.Tables[0].NewRow();
					oRow["group_id"] 			= row["group_id"];
					oRow["parent_id"] 			= row["parent_id"];
					oRow["name"] 				= row["name"];
					oRow["level"]				= level;
					dsGroup.Tables[0].Rows.Add(oRow);

					//Recursion here
					GetGroupChildRecursively(ExpressDatabase.ConvertInt(row["group_id"]), ref dsGroup, level + 1);
				}
				return true;
			}
			catch (Exception err)
			{
				errorMessage = err.Message;
				return false;
			}
		}

		/// <summary>
		/// Returns the group children for a given parent id
		/// </summary>
		/// <param name="parentId"> the id of the root group</param>
		/// <param name="recursive"> true if all children from the given root, false if immediant children to the direct group</param>
		/// <returns> dataset containing all group children</returns>
		public DataSet GetGroupChildren(int parentId, bool recursive)
		{
			if(recursive)
			{
				DeploymentServerIdentity.Demand(Identity);
				//Sett lvl to 0 indicating root level
				level = 0;
				//Setting up strings & objects for database query
				string[] sQlvalues		= new String[1];
				object[] objQlvalues	= new object[1];

				sQlvalues[0]		=	"parent_id";
				objQlvalues[0]		=	0;

				//Init Dataset and add level column
				DataSet ds = new DataSet("Group");
				Database.GetDataSet("wc_sel_child_groups", sQlvalues, objQlvalues, ref ds, "Group");
				
				//Need this to reflect db locally
				ds.Tables[0].Columns.Add("level");
				
				GetGroupChildRecursively(parentId, ref ds, ++level);

				return ds;
			}
			else
				return GetChildren(parentId);
		}

		//This does not check viewing permission, which it should
		//If, for some reason, grp is hidden but not the computer(s)
		//-- this will not catch it.
		private void CheckPermissions(int groupId, DeploymentServerPermission.PermissionType permission)
		{
			DataSet ds = GetGroupChildren(groupId, true);

			objComputer = new Computer();
			objComputer.Identity = Identity;

			DataRow oRow = ds.Tables[0].NewRow();
			oRow["group_id"] = groupId;
			ds.Tables[0].Rows.Add(oRow);
			
			foreach(DataRow row in ds.Tables[0].Rows)
			{				
				int grpId = ExpressDatabase.ConvertInt(row[0]);
				if(grpId!=0)
					DeploymentServerPermission.Demand(Identity, permission, grpId);
				
				DataSet dsComputers = objComputer.List(grpId);
				foreach(DataRow row1 in dsComputers.Tables[0].Rows)
				{
					int objId = ExpressDatabase.ConvertInt(row1[0]);
					DeploymentServerPermission.Demand(Identity, permission, ExpressDatabase.ConvertInt(row1[0]));
				}
			}
		}

		/// <summary>
		/// This function removes the group and all child groups based in the passed parameter r
		/// </summary>
		/// <param name="groupID"> id of the root group </param>
		/// <returns>true if group and all child groups removed successfully </returns>
		public bool Remove(int groupId)
		{
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Delete, groupId);
			CheckPermissions(groupId, DeploymentServerPermission.PermissionType.Delete);
			
			bool status = removeRecursive(groupId);

			return status;
		}

		private bool removeRecursive(Int32 GroupID)
		{
			DataSet ds = GetChildren(GroupID);

			if(ds.Tables["ComputerGroup"].Rows.Count == 0)
			{
				RemoveComputersInGroup(GroupID);
				return removeLocal(GroupID);
			}
			else
			{
				foreach(DataRow dr in ds.Tables["ComputerGroup"].Rows)
				{
					if(Convert.ToInt32(dr["group_id"]) != 0)
						removeRecursive(Convert.ToInt32(dr["group_id"]));
				}
		
				RemoveComputersInGroup(GroupID);
				return removeLocal(GroupID);
			}
		}

		private bool RemoveComputersInGroup(int GroupID)
		{

			DataSet ds = objComputer.List(GroupID); 
			ArrayList IdList = new ArrayList();

			foreach(DataRow dr in ds.Tables["Computer"].Rows)
				IdList.Add(Convert.ToInt32(dr["id"]));

			return objComputer.Remove(IdList);
		}

		private bool removeLocal(Int32 GroupID)
		{
			bool status = false;

			if(IsGroupId(GroupID) && !IsSystemGroupId(GroupID))
			{
				string[] sQlvalues		= new String[1];
				object[] objQlvalues	= new object[1];
			
				sQlvalues[0]		=	"group_id";
				objQlvalues[0]		=	GroupID;
					
				status = (Database.ExecuteNonQuery("del_group", sQlvalues, objQlvalues)>0);
				if ( !status )
					errorMessage = Database.ErrorMessage;
			}
			else if (IsSystemGroupId(GroupID))
				this.errorMessage = resources.GetString("ErrorSystemGroup");
			else
				this.errorMessage = resources.GetString("ErrorInvalidId");

			return status;
		}

		/// <summary>
		/// This function removes a list of groups 
		/// </summary>
		/// <param name="groupIds"> array of group ids to be removed </param>
		/// <returns> true if all group ids were removed </returns>
		public bool Remove(ArrayList groupIds)
		{
			bool status = true;
			try
			{
				foreach(int groupId in groupIds)
				{
					if ( !Remove(groupId) )
						status = false;
				}
			} 
			catch (InvalidCastException e)
			{
				errorMessage = e.Message;
				status = false;
			}
			return status;
		}

		/// <summary>
		/// This function renames a group 
		/// </summary>
		/// <param name="groupId"> the id of the group to be renamed</param>
		/// <param name="name"> the new name of the group </param>
		/// <returns> true if group successfully renamed </returns>
		public bool Rename(int groupId, string name)
		{
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Modify, groupId);
			bool returnValue = false;
			if(IsGroupId(groupId) && !IsSystemGroupId(groupId))
			{
				//Setting up strings & objects for database query
				string[] sQlvalues		= new String[2];
				object[] objQlvalues	= new object[2];

				sQlvalues[0]		=	"groupId";
				sQlvalues[1]		=	"name";
				objQlvalues[0]		=	groupId;
				objQlvalues[1]		=	name;

				returnValue = (Database.ExecuteNonQuery("wc_upd_rename_group",sQlvalues,objQlvalues)>0);
			
				if ( !returnValue )
					errorMessage = Database.ErrorMessage;
			}
			else if(IsSystemGroupId(groupId))
				this.errorMessage = this.resources.GetString("ErrorSystemGroup");
			else
				this.errorMessage = this.resources.GetString("ErrorInvalidId");
			return returnValue;
		}

		/// <summary>
		/// This function moves a  group and all child groups to a new parent Id
		/// </summary>
		/// <param name="groupId"> the id of the group to be moved </param>
		/// <param name="parentId"> the id of the new parent group </param>
		/// <returns></returns>
		public bool Move(int groupId, int parentId)
		{
			if ((int) Group.IdRanges.NewComputersId == parentId )
			{
				this.errorMessage = this.resources.GetString("ErrorMoveToNewComputerGroup");
				return false;
			}
			Group grp = new Group();
			objComputer = new Computer();
			objComputer.Identity = Identity;
			grp.Identity = Identity;
			grp.Load(groupId);

			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.MoveObject, groupId);
			bool returnValue = false;

			//Do not move a group into itself
			if (groupId == parentId)
			{
				this.errorMessage = this.resources.GetString("ErrorMoveToSelfGroup");
				return false;
			}

			//Do not move to one of its children
			DataSet ds = GetGroupChildren(groupId, true);
			DataRow[] drs = ds.Tables[0].Select("group_id=" + parentId );
			if (drs.Length > 0)
			{
				this.errorMessage = this.resources.GetString("ErrorMoveToChildGroup");
				return false;
			} 

			CheckPermissions(groupId, DeploymentServerPermission.PermissionType.MoveObject);
			
			if(IsGroupId(groupId) && IsGroupId(parentId) && !IsSystemGroupId(groupId))
			{
				//Setting up strings & objects for database query
				string[] sQlvalues		= new String[2];
				object[] objQlvalues	= new object[2];

				sQlvalues[0]		=	"groupId";
				sQlvalues[1]		=	"parentId";
				objQlvalues[0]		=	groupId;
				objQlvalues[1]		=	parentId;

				returnValue = (Database.ExecuteNonQuery("wc_upd_move_group",sQlvalues,objQlvalues)>0);
				if ( !returnValue )
					errorMessage = Database.ErrorMessage;
			}
			else if(IsSystemGroupId(groupId))
				this.errorMessage = resources.GetString("ErrorSystemGroup");
			else
				this.errorMessage = resources.GetString("ErrorInvalidId");
			return returnValue;
		}

		/// <summary>
		/// This function returns a dataset containing all children within a group 
		/// </summary>
		/// <param name="parentId"> the id of the group </param>
		 /// <returns> dataset containing all children within a group</returns>
		public DataSet GetChildren(int parentId)
		{
			DeploymentServerIdentity.Demand(Identity);

			DataSet ds = new DataSet("ComputerGroups");
			if(IsGroupId(parentId))
			{
				//Setting up strings & objects for database query
				string[] sQlvalues		= new String[1];
				object[] objQlvalues	= new object[1];

				sQlvalues[0]		=	"parent_id";
				objQlvalues[0]		=	parentId;

				Database.GetDataSet("wc_sel_child_groups", sQlvalues, objQlvalues, ref ds, "ComputerGroup");
			}
			else
				this.errorMessage = this.resources.GetString("ErrorInvalidId");
			return ds;
		}
	
		/// <summary>
		/// This function loads a group by group id  
		/// </summary>
		/// <param name="groupId"> requested group id </param>
		/// <returns> true if group found </returns>
		public bool Load(int groupId)
		{
			DeploymentServerIdentity.Demand(Identity);
			bool load = false;
			
			if((int) Group.IdRanges.AllComputersId == groupId)
			{
				this.groupId = groupId;
				parentId = 0;
				name = resources.GetString("AllComputersGroup");
				iconIndex = 3;
				load = true;
			}
			else if(IsGroupId(groupId))
			{
				//Setting up strings & objects for database query
				string[] sQlvalues		= new String[1];
				object[] objQlvalues	= new object[1];

				sQlvalues[0]		=	"group_id";
				objQlvalues[0]		=	groupId;

				DataSet ds = new DataSet();
				if(Database.GetDataSet("wc_sel_group", sQlvalues, objQlvalues, ref ds, "ComputerGroup") && ds.Tables.Count == 1)
				{
					if(ds.Tables[0].Rows.Count == 1)
					{
						DataRow drCurrent = ds.Tables[0].Rows[0];
				
						this.groupId			= ExpressDatabase.ConvertInt(drCurrent["group_id"]);
						parentId			= ExpressDatabase.ConvertInt(drCurrent["parent_id"]);
						name					= ExpressDatabase.ConvertString(drCurrent["name"]);
						iconIndex	= ExpressDatabase.ConvertInt(drCurrent["icon"]);
						load = true;
					}
				}
				else
					this.errorMessage = this.Database.ErrorMessage;
			}
			else
				this.errorMessage = this.resources.GetString("ErrorInvalidId");
			return load;
		}

		/// <summary>
		/// This function determines if id is in group range
		/// </summary>
		/// <param name="id"> id to be checked </param>
		/// <returns> true if id is in group range </returns>
		public static bool IsGroupId(int id)
		{
			return (((int) Group.IdRanges.NewComputersId == id) || ((int) Group.IdRanges.AllComputersId == id) || ((((int) Group.IdRanges.MinGroupId <= id) && (id <= (int) Group.IdRanges.MaxGroupId))));
		}

		/// <summary>
		/// This function determines if id is in system group ranges
		/// </summary>
		/// <param name="id"></param>
		/// <returns> true if id is all computers or new computers group id</returns>
		public static bool IsSystemGroupId(int id)
		{
			return ((id == (int) IdRanges.AllComputersId) || (id == (int) IdRanges.NewComputersId));
		}

		/// <summary>
		/// This function sets a group permission
		/// </summary>
		/// <param name="permission"> the permission to be set</param>
		/// <param name="accountId"> the user or role account id</param>
		/// <param name="groupId"> the group id</param>
		/// <param name="allow"> set the permission the permission to allow or deny</param>
		/// <returns> true if permission set successfully to allow or deny</returns>
		public bool SetPermission(GroupPermission permission, int accountId, int groupId, bool allow)
		{
			return DeploymentServerPermission.Set(Identity, groupId, accountId, (DeploymentServerPermission.PermissionType) permission, allow);
		}


		/// <summary>
		/// This function removes a permission
		/// </summary>
		/// <param name="permission"> the permission to be set</param>
		/// <param name="accountId"> the user or role account id</param>
		/// <param name="groupId"> the group id</param>
		/// <returns> true if permission successfully removed</returns>
		public bool RemovePermission(GroupPermission permission, int accountId, int groupId)
		{
			return DeploymentServerPermission.Remove(Identity, groupId, accountId, (DeploymentServerPermission.PermissionType) permission);
		}


		/// <summary>
		/// This function removes all permission associated with a user or role and a computer group
		/// </summary>
		/// <param name="accountId"> the user or role account id</param>
		/// <param name="computerId"> the group id</param>
		/// <returns>  true if all permission successfully removed</returns>
		public bool RemoveAllPermission(int accountId, int computerId)
		{
			return DeploymentServerPermission.RemoveAll(Identity, computerId, accountId);
		}

		/// <summary>
		/// This function evaluates a group permission
		/// </summary>
		/// <param name="permission"> the permission to be evaluated</param>
		/// <param name="groupId"> the group id </param>
		/// <returns> true if permission evaluates to allow</returns>
		public bool EvaluatePermission(GroupPermission permission, int groupId)
		{
			bool result = false;
			
			try
			{
				DeploymentServerPermission.Demand(Identity, (DeploymentServerPermission.PermissionType) permission, groupId);
				result = true;
			}
			catch (System.Security.SecurityException securityErr)
			{
				this.errorMessage = securityErr.Message;
			}
			return result;
		}

		/// <summary>
		/// This function evaluates all permission associated with a user or role and group id
		/// </summary>
		/// <param name="userId"> the User or Role account id</param>
		/// <param name="groupId"> the group id to evaluate</param>
		/// <returns> list of all the permission with their values </returns>
		public System.Data.DataSet EvaluatePermissions(int userId, int groupId)
		{
		
			return DeploymentServerPermission.EvaluatePermissions(Identity, userId, groupId);
		}

		/// <summary>
		/// This function finds a group based on group name
		/// </summary>
		/// <param name="name"> the group to be found</param>
		public int FindGroup(int parentID, string name)
		{
			DeploymentServerIdentity.Demand(Identity);
			//Setting up strings & objects for database query
			string[] sQlvalues		=	new String[2];
			object[] objQlvalues	=	new object[2];

			sQlvalues[0]		=	"parent_id";
			objQlvalues[0]		=	parentID;
			sQlvalues[1]		=	"name";
			objQlvalues[1]		=	name;

			return ExpressDatabase.ConvertInt(Database.ExecuteScalar("wc_sel_group_by_name", sQlvalues, objQlvalues));
		}

		#region Enumerations

		/// <summary>
		/// This enumeration defines the group permission 
		/// </summary>
		public enum GroupPermission : int
		{
			CreateComputer								= 1,
			CreateComputerGroup						= 2,
			Modify										= 5,
			Delete										= 6,
			RestoreComputer							= 7,
			RejectConnection							= 8,
			ExecuteCommand								= 9,
			CopyFile										= 10,
			RemoteControl								= 11,
			WakeUp										= 12,
			Restart										= 13,
			Shutdown									= 14,
			LogOff										= 15,
			PromptUserForProperties					= 16,
			Chat										= 17,
			RiloePowerOn								= 18, 
			RiloePowerOff								= 19,
			RiloeResetServer							= 20,
			RiloeInterface								= 21,
			ChangeAClientSettings						= 22,
			ManagePhysicalDevice						= 23,
			ScheduleCreateImageTask					= 39,
			ScheduleDeployImageTask					= 40,
			ScheduleConfigureTask						= 41,
			ScheduleInstallTask							= 42,
			SchedulePctTask								= 43,
			ScheduleDistributePersonality				= 44,
			ScheduleBackupRegistryTask					= 45,
			ScheduleRestoreRegistryTask					= 46,
			ScheduleCopyTask							= 47,
			ScheduleScriptTask							= 48,
			ScheduleScriptedOsInstallTask				= 49,
			SchedulePowerControlShutdownTask			= 50,
			SchedulePowerControlRebootTask				= 51,
			SchedulePowerControlLogOffTask				= 52,
			SchedulePowerControlWakeUpTask				= 53,
			InstallBootWorks							= 54,
			RequestInventory							= 55,
			ResetConnection								= 56,
			ClearStatus									= 57,
			ApplyRegularLicense							= 58,
			InstallBisCertificate						= 59,
			RemoveBisCertificate						= 60,
			ChangeBootWorksAgentSettings				= 61,
			CreatePhysicalDevcice						= 62,
			GetInventory								= 63,
			ScheduleGetInventory						= 64,
			DeleteHistory								= 65,
			ScheduleThisJob								= 66,
			MoveObject									= 67,
			FSCPowerOn									= 68,
			FSCPowerOff									= 69,
			FSCResetServerName							= 70,
			IBMPowerOn									= 71,
			IBMPowerOff									= 72,
			IBMInterface								= 73,
			DellPowerOn									= 74, 
			DellPowerOff								= 75, 
			DellReset									= 76,
			DellInterface								= 77
		}

		/// <summary>
		/// This enumerations defines the group id ranges 
		/// </summary>
		public enum IdRanges : int
		{
			NewComputersId                  = -7,
			AllComputersId                  = -1,
			MinGroupId                      = 1,
			MaxGroupId                      = 1000000
		}

		#endregion
	}
}
