/*
 * Keeps one security group's name, description, domain names and its member and right id lists in
 * memory, and writes them to the database through the inherited Database object. Add, Update and
 * Import first set fields, then call the no-argument Add or Update, which write the group row and
 * then rewrite its member and right links from the current lists. When a domain is set, Add
 * resolves its NetBIOS and DNS names and checks the group against LDAP before any row is written.
 * Import then refreshes the group's directory-derived memberships through UpdateADMembersip.
 */
using System;
using System.Collections;
using System.Data;
using System.DirectoryServices;
using System.Runtime.InteropServices;

using Brareza.DSSDK.Database;
using Brareza.DSSDK.Remoting;

namespace Brareza.DSSDK.Security
{
	[Guid("7D05E875-F8DC-4c12-8D04-7B42D90EF225")]
	public class SecurityGroup : RemotedObject
	{
		public const int MaxGroupNameLength = 50;

		private int groupId = 0;
		private string name = "";
		private string domain = "";
		private string netbiosdomain = "";
		private string description = "";

		/// <summary>
		/// Both lists hold the ids that Add and Update link to the group; the overloads that take
		/// lists replace these references with the caller's own ArrayList objects rather than
		/// copying them.
		/// </summary>
		ArrayList members = new ArrayList();
		ArrayList rights = new ArrayList();

		public SecurityGroup()
		{

		}

		public int GroupId
		{
			get { return groupId; }
			set { groupId = value; }
		}

		public string Name
		{
			get { return name; }
			set {
				// A name must be 1 to 50 characters long; the length check comes first, so a
				// 60-character name reports the maximum-length error and an empty name reports
				// that a name is required.
				if (value.Length > MaxGroupNameLength)
				{
					string errorMsgFormat = resources.GetString("ErrorMaxGroupNameLengthExceeded");
					string errorMsg  = String.Format(errorMsgFormat, MaxGroupNameLength);

					throw new ArgumentException(errorMsg);
				}
				if (value.Length == 0)
				{
					throw new ArgumentException(resources.GetString("ErrorGroupNameRequired"));
				}

				name = value;
			}
		}

		public string Domain
		{
			get { return domain; }
			set {
				// An empty string is ignored, so a domain set once cannot be cleared through this
				// setter; the four-list Add overload clears the field directly instead.
				if (value != "")
				{
					domain = value;
				}
			}
		}


		public string Netbiosdomain
		{
			get { return netbiosdomain; }
			set { netbiosdomain = value; }
		}

		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		public ArrayList Members
		{
			get { return members; }
		}

		public ArrayList Rights
		{
			get { return rights; }
		}

		public bool Add(string name, string description)
		{
			this.name = name;
			this.description = description;

			return Add();
		}

		public bool Add(string name, string description, ArrayList members, ArrayList rights)
		{
			this.name = name;
			this.domain = "";
			this.description = description;
			this.members = members;
			this.rights = rights;

			return Add();
		}

		public bool Add()
		{
			//demand our administrative right
			DeploymentServerRight.Demand(this.Identity, DeploymentServerRight.RightType.Administrative);

			bool result = false;

			string[] names;
			object[] values;
			// A non-empty domain makes this a directory-backed group: both domain forms are
			// resolved, the name must be a valid LDAP group, and both domain columns are sent with
			// the insert.
			if ((domain != null) && (domain.Length > 0))
			{
				DomainAPIs dominfo = new DomainAPIs();
				this.Netbiosdomain = dominfo.NetbiosDomainName(domain) ;
				this.Domain = dominfo.DnsDomainName(domain);

				LdapAuthentication groupValidate = new LdapAuthentication(this.Domain);
				if (!groupValidate.IsValidLDAPGroup(name))
				{
					// Returns false before anything is inserted, so no group row, member links or
					// right links are written.
					return result;
				}

				names = new string[] { "name", "description", "domain", "netbiosdomain" };
				values = new object[] {name, description, domain, netbiosdomain };
			}
			else
			{
				names = new string[] {"name", "description"};
				values = new object[] {name, description};
			}

			DataSet ds = new DataSet("GroupId");
			Database.GetDataSet("wc_ins_security_group", names, values, ref ds);

			// The insert returns the new id in the first cell of the first table; 0 is treated as
			// failure and the database error message is kept.
			groupId = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0][0]);
			if ( groupId == 0 )
			{
				// Register database error message
				this.errorMessage = Database.ErrorMessage;
			}
			else
			{
				// Success
				result = true;
			}

			// If member user is specified
			if ( members.Count != 0 )
			{
				// Iterate through the member id's and link each
				// member to the group
				foreach ( object member in members )
				{
					names = new string[] { "user", "group" };
					values = new object[] { ExpressDatabase.ConvertInt(member), groupId };

					Database.ExecuteNonQuery("wc_ins_security_group_member", names, values);
				}
			}

			if ( rights.Count != 0 )
			{
				// Iterate through the right id's and link each
				// right to the group
				foreach ( object right in rights )
				{
					// The group id goes in the "user" parameter, the same parameter RemoveRights
					// uses to delete these links.
					names = new string[] { "user", "privilege" };
					values = new object[] { groupId, ExpressDatabase.ConvertInt(right) };

					Database.ExecuteNonQuery("wc_ins_security_privilege_link", names, values);
				}
			}

			return result;
		}

		public bool Import(int groupId, string name, string domain, string description,  ArrayList members, ArrayList rights)
		{
			bool result = false;
			this.groupId = groupId;
			this.name = name;
			this.description = description;
			this.Domain = domain;
			this.members = members;
			this.rights = rights;

			// A nonzero id updates the existing row and a zero id inserts a new group, so Import
			// acts as an upsert keyed on groupId.
			if (groupId != 0)
			{
				result = Update();
			}
			else
			{
  			    result = Add();
			}

			if (result)
			{
				// Runs only after a successful write, and uses this.Domain, which still holds the
				// earlier value if the domain argument was empty.
				UpdateADMembersip(name, this.Domain);
			}

			return result;
		}

		private int GetADGroupID(string groupname, string domain)
		{
			int group_id = 0;

			string[] names = {"adgroup", "domain"};
			object[] values = {groupname, domain };

			DataSet ds = new DataSet();
			Database.GetDataSet("wc_sel_ad_group", names, values, ref ds);

			// Returns 0 when no group matches the name and domain.
			if ( ds.Tables[0].Rows.Count > 0 )
				group_id = ExpressDatabase.ConvertInt(ds.Tables[0].Rows[0][0]);

			return group_id;
		}

		internal bool UpdateADMembersip(string group, string domain)
		{
			LdapAuthentication lda = new LdapAuthentication(domain);

			// Each child group value is expected as "group:domain"; its users are appended so the
			// whole membership forms one comma-separated string.
			Hashtable objHashTable = lda.GetChildGroup(group, domain);

			string ADmember = lda.GetADGroupUsers(group, domain) ;

			string[] subgroup;
			string ADUsers;
			foreach (object child in objHashTable.Values)
			{
				subgroup = child.ToString().Split(':');
				ADUsers = lda.GetADGroupUsers(subgroup[0], subgroup[1]);
				if (!ADUsers.Equals(""))
				{
					// For example, direct users "u1:D1" and child users "u2:D2" give
					// "u1:D1,u2:D2"; if the direct list is empty the result starts with a comma,
					// and the empty entry it yields is skipped below.
					ADmember = ADmember + "," + ADUsers;
				}
			}

			string [] ADMembers = ADmember.Split(',');
			int groupid = GetADGroupID(group, domain);

			string[] names = {"group", "del_only_ad_membersip"};
			object[] values = { groupid, 1 };

			// The flag 1 restricts the delete to memberships that came from the directory, unlike
			// RemoveGroupMembers, which removes every member link of the group.
			Database.ExecuteNonQuery("wc_del_security_group_member", names, values);

			foreach (string aduser in ADMembers)
			{
				if (!aduser.Equals(""))
				{
					// Each entry is "user:domain"; the user part is encrypted with AESPassword
					// before GetMatchingUser is called with it and the domain.
					string[] userdetails = aduser.Split(':');
					names = new string[] {"aduser", "adgroup", "userdomain", "groupdomain" };
					values =  new object[] {GetMatchingUser((AESPassword.Encrypt(userdetails[0])), userdetails[1]), group, userdetails[1], domain } ;
					Database.ExecuteNonQuery("wc_upd_ad_user_membership", names, values);
				}
			}

			// Returns true whatever the individual database calls report.
			return true;
		}

		public bool AddUser(int userId, int groupId)
		{
			// Demand our administrative right
			DeploymentServerRight.Demand(this.Identity, DeploymentServerRight.RightType.Administrative);

			string[] names = { "user", "group" };
			object[] values = { userId, groupId };

			return Database.ExecuteNonQuery("wc_ins_security_group_member", names, values) > 0;
		}

		public bool RemoveUser(int userId, int groupId)
		{
			// Demand our administrative right
			DeploymentServerRight.Demand(this.Identity, DeploymentServerRight.RightType.Administrative);

			string[] names = { "user", "group" };
			object[] values = { userId, groupId };

			// True only when at least one row was deleted, so removing a user who is not a member
			// returns false.
			return Database.ExecuteNonQuery("wc_del_security_group_member", names, values) > 0;
		}

		private bool RemoveGroupMembers(int groupId)
		{
			string[] names = { "group" };
			object[] values = { groupId };

			return Database.ExecuteNonQuery("wc_del_security_group_member", names, values) > 0;
		}

		private bool RemoveRights(int userId)
		{
			string[] names = { "user" };
			object[] values = { userId };

			return Database.ExecuteNonQuery("wc_del_security_privilege_link", names, values) > 0;
		}

		public DataSet List()
		{
			// Demand our administrative right
			DeploymentServerRight.Demand(this.Identity, DeploymentServerRight.RightType.Administrative);

			// Fill a DataSet
			DataSet ds = new DataSet("Groups");

			// On failure the error message is recorded but the DataSet is still returned, possibly
			// with no tables.
			if ( !Database.GetDataSet("wc_sel_security_groups", null, null, ref ds, "Groups") )
			{
				// Register database error message
				this.errorMessage = Database.ErrorMessage;
			}

			return ds;
		}

		public bool Load(int groupId)
		{
			// Demand our administrative right
			DeploymentServerRight.Demand(this.Identity, DeploymentServerRight.RightType.Administrative);
			
			bool result = false;

			// Fill DataSet with requested group
			string[] names = { "group" };
			object[] values = { groupId };

			DataSet ds = new DataSet();

			// The call must return exactly three tables: the group row, its members and its
			// rights.
			if ( Database.GetDataSet("wc_sel_security_group", names, values, ref ds) && ds.Tables.Count == 3 )
			{
				// Clear out existing collections
				Members.Clear();
				// The lists are cleared before the row count is checked, so a group id with no
				// matching row leaves them empty, returns false and records no error message.
				Rights.Clear();

				if ( ds.Tables[0].Rows.Count == 1 )
				{
					// Populate this instance with DataSet values
					DataRow row = ds.Tables[0].Rows[0];

					// Fields are assigned directly, so the Name and Domain setter rules are not
					// applied to stored values.
					this.groupId	= ExpressDatabase.ConvertInt(row["group_id"]);
					name		= ExpressDatabase.ConvertString(row["name"]);
					description	= ExpressDatabase.ConvertString(row["description"]);
					domain		= ExpressDatabase.ConvertString(row["ad_group_domain"]);
					netbiosdomain = ExpressDatabase.ConvertString(row["ad_group_netbiosdomain"]);

					result		= true;

					// Populate members collection
					foreach ( DataRow memberRow in ds.Tables[1].Rows )
					{
						Members.Add(ExpressDatabase.ConvertInt(memberRow["user_id"]));
					}


					// Populate rights collection
					foreach ( DataRow rightRow in ds.Tables[2].Rows )
					{
						Rights.Add(ExpressDatabase.ConvertInt(rightRow["privilege_id"]));
					}
				}
			}
			else
			{
				// Register database error message
				this.errorMessage = Database.ErrorMessage;
			}

			return result;
		}

		public bool Update(int groupId, string name, string description)
		{
			this.groupId		= groupId;
			this.name			= name;
			this.description	= description;

			return Update();
		}

		public bool Update(int groupId, string name, string description, ArrayList members, ArrayList rights)
		{
			this.groupId		= groupId;
			this.name			= name;
			this.description	= description;
			this.members		= members;
			this.rights			= rights;

			return Update();
		}

		public bool Update()
		{
			// Demand our administrative right
			DeploymentServerRight.Demand(this.Identity, DeploymentServerRight.RightType.Administrative);

			bool result;

			string[] names = { "group", "name", "description" };
			object[] values = { groupId, name, description };

			// The result reflects only the group row update; the link rewrites below run whether
			// or not it succeeded.
			result = Database.ExecuteNonQuery("wc_upd_security_group", names, values) > 0;

			// Remove all member links for this group
			RemoveGroupMembers(groupId);

			// Add new list of member links
			if ( members.Count != 0 )
			{
				// Iterate through the member id's and link each
				// member to the group
				foreach ( object member in members )
				{
					names = new string[] { "user", "group" };
					values = new object[] { ExpressDatabase.ConvertInt(member), groupId };

					Database.ExecuteNonQuery("wc_ins_security_group_member", names, values);
				}
			}

			// Remove all right links for this group
			RemoveRights(groupId);

			// Add new list or right links
			if ( rights.Count != 0 )
			{
				// Iterate through the right id's and link each
				// right to the group
				foreach ( object right in rights )
				{
					names = new string[] { "user", "privilege" };
					values = new object[] { groupId, ExpressDatabase.ConvertInt(right) };

					Database.ExecuteNonQuery("wc_ins_security_privilege_link", names, values);
				}
			}

			return result;
		}

		public bool AdministratorExistsIfGroupsDeleted(string groupIds)
		{
			DataSet totalAdminsData = new DataSet();
			int totaladmincount = 0;

			// An empty id string returns false without a database call.
			if (groupIds != "")
			{
				string[] name = { "groupIds" };
				object[] value = { groupIds};

				// All ids go as one string in a single parameter, and the first cell of the result
				// is read as the remaining administrator count; any count above zero returns true.
				Database.GetDataSet("wc_sel_admingroupcount_before_groupdelete", name, value, ref totalAdminsData);

				if (totalAdminsData.Tables[0].Rows.Count > 0)
				{
					totaladmincount = ExpressDatabase.ConvertInt(totalAdminsData.Tables[0].Rows[0][0]);
				}
			}

			return (totaladmincount > 0);
		}

		public bool CheckIsAdministrator(int groupId)
		{
			bool IsAdministrator = false;

			DataSet dskg = new DataSet();
			Database.GetDataSet("wc_sel_admin_groups", null, null, ref dskg);

			// Each group we are iterating through
			foreach (DataRow row in dskg.Tables[0].Rows)
			{
				// Scans every administrator group row and stops at the first id that matches.
				if ( Convert.ToInt32(row["group_id"]) == groupId)
				{
					IsAdministrator = true;
					break;
				}
			}

			return IsAdministrator;
		}

		public bool Remove(int groupId)
		{
			// Demand our administrative right
			DeploymentServerRight.Demand(this.Identity, DeploymentServerRight.RightType.Administrative);

			bool result;

			string[] names = { "group" };
			object[] values = { groupId };

			// True when at least one row was deleted; an unknown id returns false.
			result = (this.Database.ExecuteNonQuery("wc_del_security_group", names, values) > 0);

			return result;
		}

		#region Equivalent methods from User object since removed

		public DataSet EvaluateRights(int groupId)
		{
			return DeploymentServerRight.EvaluateRights(Identity, groupId);
		}

		public bool SetRight(int groupId, SecurityUser.RightType right, bool grant)
		{
			// The SecurityUser right is cast to a DeploymentServerRight.RightType, so the two
			// enums must share underlying values.
			return DeploymentServerRight.Set(Identity, groupId, (DeploymentServerRight.RightType)right, grant);
		}

		#endregion

	}
}
