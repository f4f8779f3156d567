/*
 * Represents one deployment-server security account and stores it through named stored procedures
 * on the inherited Database object, copying its fields into parameter arrays. Add, Update, Load
 * and Remove first demand the Administrative right from the caller's Identity; Add skips that
 * demand while an internal AD user is being imported. They then write the user row and replace its
 * group-membership and privilege-link rows from the members and rights lists. Domain accounts take
 * an extra path: Add resolves DNS and NetBIOS names and reads details over LDAP, and both Add and
 * Update finish by rebuilding AD-derived membership from the user's LDAP groups. The overloads set
 * fields and then call the parameterless Add or Update, so the fields are the state that every
 * call shares.
 */
using System;
using Brareza.DSSDK.Database;
using System.Collections;
using System.Data;
using System.ComponentModel;
using Brareza.DSSDK.Remoting;
using System.Runtime.InteropServices;
using System.Text;

namespace Brareza.DSSDK.Security
{
	/// <summary>
	/// GuidAttribute gives the class a fixed GUID for COM interop, so changing it changes the
	/// identity that interop clients see.
	/// </summary>
	[GuidAttribute("65FE62D1-A435-4b8b-8BD6-5348BA9D2CA2")]
	public class SecurityUser : RemotedObject
	{
		/// <summary>
		/// Only the Username setter enforces this limit; Add, Import, Update and Load assign the
		/// field directly and skip it.
		/// </summary>
		public const int	MaxUsernameLength	= 64;

		/// <summary>
		/// A new instance starts with empty strings, a null password, empty lists and userId 0
		/// until Add, Load, ValidateUser or an Update overload assigns an id.
		/// </summary>
		public SecurityUser()
		{
		}

		#region Public properties.
		/// <summary>
		/// Add sets this from the id that wc_ins_user returns; Load, ValidateUser and the Update
		/// and Import overloads also assign it.
		/// </summary>
		public int UserId
		{
			get
			{
				return userId;
			}
		}

		/// <summary>
		/// The setter accepts 1 to 64 characters: a 65-character name throws ArgumentException with
		/// 64 formatted into the localized message, and an empty name throws the required-name
		/// message.
		/// </summary>
		public string Username
		{
			get
			{
				if ( this.username.Length > 0 )
					return username;

				return this.username;
			}

			set
			{
				if ( value.Length > MaxUsernameLength)
				{
					string message = string.Format( resources.GetString("ErrorMaxUsernameLengthExceeded"), MaxUsernameLength);
					throw new ArgumentException(message);
				}
				else if ( value.Length == 0 )
				{
					throw new ArgumentException( resources.GetString("ErrorUsernameRequired" ));
				}

				this.username = value;
			}
		}

		public string FullName
		{
			get
			{
				return this.fullName;
			}

			set
			{
				this.fullName = value;
			}
		}

		public string Description
		{
			get
			{
				return this.description;
			}

			set
			{
				this.description = value;
			}
		}

		/// <summary>
		/// Only the AESPassword.Encrypt result is kept; Add and Update send this stored form, and
		/// ValidateUser encrypts the supplied password the same way before passing it to the
		/// database.
		/// </summary>
		public void SetPassword(string password)
		{
			this.password = AESPassword.Encrypt(password);
		}

		/// <summary>
		/// A null or empty domain marks a local account; Add, Update and the membership refresh
		/// branch on it.
		/// </summary>
		public string Domain
		{
			get
			{
				return this.domain;
			}

			set
			{
				this.domain = value;
			}
		}

		/// <summary>
		/// Import first sets this to the raw domain argument; Add then replaces it with the NetBIOS
		/// name from DomainAPIs.
		/// </summary>
		public string Netbiosdomain
		{
			get
			{
				return this.netbiosdomain;
			}
			
			set
			{
				this.netbiosdomain = value;
			}
		}

		public string Displayname
		{
			get
			{
				return this.displayname;
			}
			
			set
			{
				this.displayname = value;
			}
		}

		public string Upnname
		{
			get
			{
				return this.upnname;
			}
			
			set
			{
				this.upnname = value;
			}
		}

		/// <summary>
		/// Nothing in this class assigns it except this setter; Add sends it as "userguid" only for
		/// domain accounts.
		/// </summary>
		public string UserGUID
		{
			get
			{
				return this.userguid;
			}
			
			set
			{
				this.userguid = value;
			}
		}

		/// <summary>
		/// The private Load fills this from the group_id column of the second result table, the
		/// same column that fills Members; Add and Update never write it back.
		/// </summary>
		public ArrayList Groups
		{
			get
			{
				return this.groups;
			}
		}

		/// <summary>
		/// Add and Update write each element through ExpressDatabase.ConvertInt as a group id via
		/// wc_ins_security_group_member.
		/// </summary>
		public ArrayList Members
		{
			get
			{
				return this.members;
			}
		}

		/// <summary>
		/// Add and Update write each element through ExpressDatabase.ConvertInt as a privilege id
		/// via wc_ins_security_privilege_link.
		/// </summary>
		public ArrayList Rights
		{
			get
			{
				return this.rights;
			}
		}
		#endregion

		#region Methods.
		/// <summary>
		/// The domain is reset to "" so Add takes the local-account path; members and rights keep
		/// whatever the lists already hold.
		/// </summary>
		public bool Add(string username, string fullName, string description, string password)
		{
            this.username	= username;
			this.fullName	= fullName;
			this.description = description;
			this.password	= AESPassword.Encrypt(password);
			this.domain		= "";
			return Add();
		}

		/// <summary>
		/// The caller's lists replace the fields by reference, and Add reads Count on both, so
		/// neither may be null.
		/// </summary>
		public bool Add(string username, string fullName, string description, string password, ArrayList members, ArrayList rights)
		{
			this.username	= username;
			this.fullName	= fullName;
			this.description = description;
			this.password	= AESPassword.Encrypt(password);
			this.domain		= "";
			this.members	= members;
			this.rights		= rights;
			return Add();
		}

		/// <summary>
		/// Creates a domain account with an encrypted empty password; Add later swaps Domain and
		/// Netbiosdomain for the names that DomainAPIs resolves.
		/// </summary>
		public bool Import(string username, string fullName, string description, string domain)
		{
            this.username	= username;
			this.fullName	= fullName;
			this.description = description;
			this.password	= AESPassword.Encrypt("");
			this.Domain		= domain;
			this.Netbiosdomain = domain;
			return Add();
		}

		/// <summary>
		/// A nonzero id updates the existing row, and 0 inserts a new one; for example, 42 runs
		/// Update for user 42, while 0 runs Add, which assigns a fresh id.
		/// </summary>
		public bool Import(int userId,
			string username, 
			string fullName, 
			string description,
			string domain, 
			string displayname, 
			ArrayList members, 
			ArrayList rights )
		{
            this.username	= username;
			this.fullName	= fullName;
			this.description = description;
			this.password	= AESPassword.Encrypt("");
			this.Displayname = displayname;
			this.Domain		= domain;
			this.Netbiosdomain = domain;
			this.members	= members;
			this.rights		= rights;
			// The Update path always demands the Administrative right, whereas Add may skip the
			// demand when the import flag is set.
			if(userId != 0)//Update if imported and exist
			{
				this.userId		= userId;
				return Update();
			}
			else//Add if internal/local
			{
				return Add();
			}
		}

		/// <summary>
		/// The flag must be set before Import, because Add reads it to skip the Administrative
		/// demand; the domain argument is lowercased and the display name is set to the user name.
		/// </summary>
		internal bool ImportInternalADUser(string username, string domain)
		{
			this.bImportingInternalADUser = true;
			bool result = false;
			this.Displayname = username;
			result = Import(username,"","Internal AD User",domain.ToLower());

			this.bImportingInternalADUser = false;

			// After a successful insert, the user is marked hidden using this.Domain, which Add
			// has already replaced with the resolved DNS name.
			if(result)
			{
				string [] paramNames1 = new string [] { "aduser", "domain" };
				object [] paramValues1 = new object [] { username, this.Domain};

				Database.ExecuteNonQuery
					("wc_upd_user_as_hidden", paramNames1, paramValues1);
			}
			return result;
		}

		/// <summary>
		/// Reads the user by id through wc_sel_user1; only rows whose ad_user is above 0 get an
		/// LDAP refresh, and non-AD users count as success. A missing row returns false.
		/// </summary>
		internal bool UpdateADMembersip(int userId)
		{
			bool result = false;
			//Load information about user to look up by userId
			string [] userParamNames = new string [] { "user" };
			object [] userParamValues = new object [] { userId };

			DataSet dsUser = new DataSet();

			if(Database.GetDataSet( "wc_sel_user1", userParamNames, userParamValues, ref dsUser )
				&& dsUser.Tables.Count == 1 && dsUser.Tables[0].Rows.Count >= 1 )
			{
				int adUser = ExpressDatabase.ConvertInt(dsUser.Tables[0].Rows[0]["ad_user"]);
				
				if(adUser>0)
				{
					result = UpdateADMembersip(ExpressDatabase.ConvertString(dsUser.Tables[0].Rows[0]["username"]),
						ExpressDatabase.ConvertString(dsUser.Tables[0].Rows[0]["domain"]));
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// GetGroups returns comma-separated "group:domain" entries; for example,
		/// "Admins:corp,Users:corp" splits into two entries, each split again at ':' into a group
		/// name and that group's domain.
		/// </summary>
		internal bool UpdateADMembersip(string user , string domain)
		{
			LdapAuthentication LDAPObj = new LdapAuthentication(domain);
			
			// Get the groups of an AD user and update the membership table
			string []groups = LDAPObj.GetGroups(user).Split(new char[]{','});
			// GetADUserID returns 0 when wc_sel_security_user finds no matching row.
			int userId = GetADUserID(user,domain);
            
			// The delete passes del_only_ad_membersip = 1 and must run before the inserts below,
			// so that each LDAP group gets exactly one fresh row.
			string [] paramNames3 = new string [] { "user", "del_only_ad_membersip" };
			object [] paramValues3 = new object [] { userId, 1 };
			Database.ExecuteNonQuery("wc_del_security_user_member", paramNames3, paramValues3);
			
			foreach(string g in groups)
			{
				string [] grp = g.Split(new char[]{':'});
				// An empty GetGroups result splits into a single empty entry, which this test
				// skips.
				if(g != "")
				{
					paramNames3 = new String [] {"aduser","adgroup","userdomain","groupdomain"};
					paramValues3 = new object [] {user, grp[0], domain,grp[1]};
					Database.ExecuteNonQuery("wc_upd_ad_user_membership", paramNames3, paramValues3);
				}
			}
			// Returns true whatever the delete and inserts report, so Update's result for domain
			// users is always true from here.
			return true;
		}

		/// <summary>
		/// Inserts the user row and returns true once wc_ins_user yields a nonzero id; the
		/// membership, rights and AD refresh calls that follow are not checked and don't change the
		/// result.
		/// </summary>
		public bool Add()
		{
			if(bImportingInternalADUser == false)
			{
				DeploymentServerRight.Demand(this.Identity, DeploymentServerRight.RightType.Administrative);
			}

			bool result	= false;

			string [] paramNames1;
			object [] paramValues1;
			// For a domain account, the names are resolved and the user must pass IsValidLDAPUser;
			// otherwise Add returns false and inserts nothing.
			if(this.domain != null && this.domain.Length>0)//Added for domain user
			{
				DomainAPIs act_domain = new DomainAPIs();
				// Domain is replaced with the DNS form before the LdapAuthentication object is
				// built, so LDAP queries use the resolved name.
				this.Domain = act_domain.DnsDomainName(this.domain);
				this.Netbiosdomain = act_domain.NetbiosDomainName(this.domain);
			
				LdapAuthentication LDAPObj = new LdapAuthentication(this.Domain);
				if(LDAPObj.IsValidLDAPUser(username))
				{
					Hashtable details = LDAPObj.GetUserDetails(username,domain);
					// With no LDAP details, the full name falls back to the user name and upnname
					// keeps its current value.
					if(details.Count != 0)
					{
						this.FullName = details[ "displayname" ].ToString();
						this.Upnname = details[ "userprincipalname" ].ToString();
					}
					else
					{
						this.FullName = username;
					}
					// Domain accounts send nine parameters, which adds the domain names, display
					// name, UPN and GUID to the four local ones.
					paramNames1 = new string [] 
					{ 
						"username", 
						"fullName",
						"description", 
						"password", 
						"domain", 
						"netbiosdomain",
						"displayname",
						"upnname",
						"userguid" 
					};

					paramValues1 = new object [] 
					{ 
						this . username,
						this . fullName,
						this . description, 
						this . password, 
						this . domain, 
						this . netbiosdomain,
						this . displayname,
						this . upnname,
						this . userguid 
					};
				}
				else
				{
					return result;
				}
			}
			else
			{

				// Local accounts send only the name, full name, description and encrypted
				// password.
				paramNames1 = new string [] 
				{ 
					"username", 
					"fullName",
					"description", 
					"password" 
				};

				paramValues1 = new object [] 
				{ 
					this . username, 
					this . fullName,
					this . description, 
					this . password  
				};
			}

			// The procedure's first cell of the first row holds the new user id.
			DataSet dataSet = new DataSet( "UserId");
			
			bool inserted = this.Database.GetDataSet( "wc_ins_user", paramNames1, paramValues1, ref dataSet );
			int newUserId = 0;
			if ( inserted && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0 )
			{
				newUserId = ExpressDatabase.ConvertInt( dataSet.Tables[0].Rows[0][0] );
			}

			// An id of 0 means the insert failed or returned no row; the database error is kept in
			// errorMessage and no membership rows are written.
			if ( newUserId == 0 )
			{
				this.errorMessage = this.Database.ErrorMessage;
				return result;
			}
			else
			{
				this.userId = newUserId;
				result		= true;
			}

			// Groups.
			if ( this.members.Count > 0 )
			{
				// Each group id is linked to the new user id; a failed link is ignored.
				foreach (object groupId in this.members )
				{
					string [] paramNames = new string [] { "user", "group" };
					object [] paramValues = new Object [] { newUserId, ExpressDatabase.ConvertInt( groupId ) };

					this.Database.ExecuteNonQuery( "wc_ins_security_group_member", paramNames, paramValues );
				}
			}

			// Rights.
			if ( this.rights.Count > 0 )
			{
				// Each privilege id is linked to the new user id the same way, with results
				// ignored.
				foreach (object privilegeId in this.rights )
				{
					string [] paramNames = new string [] { "user", "privilege" };
					object [] paramValues = new Object [] { newUserId, ExpressDatabase.ConvertInt( privilegeId ) };

					this.Database.ExecuteNonQuery( "wc_ins_security_privilege_link", paramNames, paramValues );
				}
			}

			// The AD membership refresh runs after the explicit member rows have been written.
			if(domain != null && domain.Length>0)//Added for domain user
			{
				UpdateADMembersip(username ,domain); 
			}

			return result;
		}
		
		/// <summary>
		/// Returns the "Users" table from wc_sel_users; on failure, the empty DataSet comes back
		/// and errorMessage holds the database error.
		/// </summary>
		public DataSet List()
		{
			DeploymentServerRight.Demand(this.Identity, DeploymentServerRight.RightType.Administrative);

			DataSet dataSet = new DataSet( "Users" );

			bool result = this . Database . GetDataSet( "wc_sel_users", null, null, ref dataSet, "Users" );
			if (result)
			{
				// Each username cell is rewritten with its ExpressDatabase.ConvertString form.
				for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
				{
					string username = ExpressDatabase.ConvertString(dataSet.Tables[0].Rows[i]["username"]);
					dataSet.Tables[0].Rows[i]["username"] = username;
				}

			}
			else
			{
				this.errorMessage = this.Database.ErrorMessage;
			}

			return dataSet;
		}

		/// <summary>
		/// Expects three result tables from wc_sel_user: the user row, group ids and privilege ids.
		/// Any other table count leaves the lists untouched and sets errorMessage.
		/// </summary>
		public bool Load(int userId)
		{
			DeploymentServerRight.Demand(this.Identity, DeploymentServerRight.RightType.Administrative);

			bool result = false;

			string [] paramNames = new string [] { "user" };
			object [] paramValues = new object [] { userId };

			DataSet dataSet = new DataSet();
			
			if ( this.Database.GetDataSet( "wc_sel_user", paramNames, paramValues, ref dataSet ) && dataSet . Tables . Count == 3 )
			{
				// The lists are cleared before the row-count check, so an id with zero rows leaves
				// them empty and returns false.
				this.Members.Clear();
				this.Rights .Clear();
				if ( dataSet.Tables[0].Rows.Count == 1 )
				{
					result = Load( ref dataSet );

					foreach ( DataRow row in dataSet.Tables[1].Rows )
					{
						Members.Add( ExpressDatabase.ConvertInt( row[ "group_id" ] ) );
					}

					foreach ( DataRow row in dataSet.Tables[2].Rows )
					{
						Rights.Add( ExpressDatabase.ConvertInt( row[ "privilege_id" ] ) );
					}
				}
			}
			else
			{
				this . errorMessage	= this . Database . ErrorMessage;
			}

			return result;
		}

		/// <summary>
		/// Copies the first row of the first table into the fields; upnname and userguid are not
		/// read and keep their earlier values. The password is kept in the stored form as read.
		/// </summary>
		private bool Load( ref DataSet dataSet )
		{
			DataRow row = dataSet . Tables[0].Rows[0];

			this.userId			= ExpressDatabase.ConvertInt(row["user_id"]);
			this.username		= ExpressDatabase.ConvertString(row["username"]);
			this.fullName		= ExpressDatabase.ConvertString(row["fullname"]);
			this.description	= ExpressDatabase.ConvertString(row["description"]);
			this.domain			= ExpressDatabase.ConvertString(row["domain"]);
			this.netbiosdomain	= ExpressDatabase.ConvertString(row["netbiosdomain"]);
			this.password		= ExpressDatabase.ConvertString(row["password"]);
			this.displayname	= ExpressDatabase.ConvertString(row["displayname"]);

			this.Groups.Clear();
			foreach( DataRow grouprow in dataSet . Tables[1].Rows )
			{
				Groups.Add( ExpressDatabase.ConvertInt(grouprow["group_id"]) );
			}

			return true;
		}

		/// <summary>
		/// The members and rights lists are not replaced, so Update rewrites whatever they hold,
		/// for example the lists from an earlier Load.
		/// </summary>
		public bool Update(int userId, string username, string fullName, string description, string password)
		{
			this.userId		= userId;
			this.username	= username;
			this.fullName	= fullName;
			this.description = description;
			this.password	= AESPassword.Encrypt(password);
			return Update();
		}

		/// <summary>
		/// The password field becomes an empty string and is sent to wc_upd_user in that form,
		/// without encryption.
		/// </summary>
		public bool Update(int userId, string username, string fullName, string description, ArrayList members, ArrayList rights)
		{
			this.userId		= userId;
			this.username	= username;
			this.fullName	= fullName;
			this.description = description;
			this.members	= members;
			this.rights		= rights;
			this.password	= "";
			return Update();
		}

		public bool Update(int userId, string username, string fullName, string description, string password, ArrayList members, ArrayList rights)
		{
			this.userId		= userId;
			this.username	= username;
			this.fullName	= fullName;
			this.description = description;
			this.password	= AESPassword.Encrypt(password);
			this.members	= members;
			this.rights		= rights;
			return Update();
		}

		/// <summary>
		/// Writes the user row, then replaces all group and privilege links for this.userId; a
		/// domain account's result is then taken from UpdateADMembersip instead of the row count.
		/// </summary>
		public bool Update()
		{
			DeploymentServerRight.Demand(this.Identity, DeploymentServerRight.RightType.Administrative);

			bool result		= false;
			string [] paramNames1;
			object [] paramValues1;
			// Domain and local accounts send the same five parameters here.
			if(this.domain != null && this.domain.Length>0)//Added for domain user
			{
				paramNames1 = new string [] 
				{ 
					"user", 
					"username", 
					"fullName",
					"description", 
					"password" 
				};

				paramValues1 = new object [] 
				{ 
					this . userId, 
					this . username, 
					this . fullName,
					this . description, 
					this . password  
				};
			}
			else
			{
				paramNames1 = new string [] 
				{
					"user", 
					"username", 
					"fullName",
					"description", 
					"password" 
				};

				paramValues1 = new object [] 
				{ 
					this . userId, 
					this . username, 
					this . fullName,
					this . description, 
					this . password  
				};
			}

			// The result is true when wc_upd_user reports at least one affected row; the
			// membership steps below run either way.
			result = ( this . Database . ExecuteNonQuery( "wc_upd_user", paramNames1, paramValues1 ) > 0 );

			// All membership rows are deleted, with no AD-only flag, before the members list is
			// re-inserted; UpdateADMembersip then replaces the AD-derived rows.
			RemoveUserMembership( this.userId );
			// Groups.
			if ( this.members.Count > 0 )
			{
				foreach (object groupId in this.members )
				{
					string [] paramNames = new string [] { "user", "group" };
					object [] paramValues = new Object [] { userId, ExpressDatabase.ConvertInt ( groupId ) };

					this.Database.ExecuteNonQuery( "wc_ins_security_group_member", paramNames, paramValues );
				}
			}

			// Privilege links are deleted before the rights list is re-inserted, so the list
			// becomes the user's full set of rights.
			RemoveRights( this.userId );
			// Rights.
			if ( this.rights.Count > 0 )
			{
				foreach (object privilegeId in this.rights )
				{
					string [] paramNames = new string [] { "user", "privilege" };
					object [] paramValues = new Object [] { userId, ExpressDatabase.ConvertInt( privilegeId ) };

					this.Database.ExecuteNonQuery( "wc_ins_security_privilege_link", paramNames, paramValues );
				}
			}
			if(domain != null && domain.Length>0)
			{
				result = UpdateADMembersip(username ,domain); 
			}
			return result;
		}

		/// <summary>
		/// Keeps unexecuted schedules unless the user has none.
		/// </summary>
		public bool Remove(int userId)
		{
			return Remove(userId, false);
		}

		/// <summary>
		/// A user with no unexecuted schedules always sends true; for example, with 3 pending
		/// schedules and false passed in, false is sent to wc_del_user.
		/// </summary>
		public bool Remove(int userId, bool deleteUnexecutedSchdeule)
		{
			DeploymentServerRight.Demand(this.Identity, DeploymentServerRight.RightType.Administrative);

			// Check No Of Unexecuted Schedules
			if ( 0 >= GetUnexecutedSchedules( userId ).Count  )
				deleteUnexecutedSchdeule=true;

			bool result;

			string [] paramNames = new string [] { "user", "del_unexec_schedule" };
			object [] paramValues = new object [] { userId , deleteUnexecutedSchdeule};

			result = ( this . Database . ExecuteNonQuery( "wc_del_user", paramNames, paramValues ) > 0 );

			return result;
		}

		/// <summary>
		/// Returns true only when at least one row is reported as deleted; Update ignores the
		/// value.
		/// </summary>
		private bool RemoveUserMembership( int userId )
		{
			string [] paramNames = new string [] { "user" };
			object [] paramValues = new object [] { userId };

			return ( this . Database . ExecuteNonQuery( "wc_del_security_user_member", paramNames, paramValues ) > 0 );
		}


		/// <summary>
		/// A non-null scalar from wc_sel_administrator means the user is an administrator.
		/// Otherwise, when wc_sel_user1 finds no row, the user's LDAP groups are checked against
		/// wc_sel_admin_ad_group, and any match sets isAdmin.
		/// </summary>
		public bool CheckIsAdministrator (int userId)
		{
			bool isAdmin = false;

			string [] paramNames;
			object [] paramValues;
			object result;

			paramNames = new string [] { "user_id" };
			paramValues = new object [] { userId };
			result = Database.ExecuteScalar( "wc_sel_administrator",paramNames,paramValues);
			
			if(result == null && !IsUserPresent(userId) )
			{
				// Load demands the Administrative right; if it finds no row, the LDAP lookup uses
				// the username and domain already held in the fields.
				this.Load( userId );
				
				LdapAuthentication LDAPObj = new LdapAuthentication(this.domain);
				
				// Get the groups of an AD user and check if the user is an admin
				string []groups = LDAPObj.GetGroups(this.username).Split(new char[]{','});
				foreach(string g in groups)
				{
					if(g!="")
					{
						string [] grp = g.Split(new char[]{':'});
						paramNames = new string [] {"adgroup","domain"};
						paramValues= new object [] {grp[0],grp[1]};
						result = Database.ExecuteScalar("wc_sel_admin_ad_group",paramNames,paramValues);
						if(result != null)
						{
							isAdmin = true;
						}
					}
				}
			}
			if(result != null)
			{
				isAdmin = true;
			}

			return isAdmin;
		}

		/// <summary>
		/// A first cell above 0 from wc_sel_isadministrator means administrator. Otherwise, for a
		/// user that wc_sel_security_user doesn't find, each LDAP group found by
		/// wc_sel_admin_ad_group overwrites temp with its first cell.
		/// </summary>
		public bool CheckIsAdministrator (string name, string domain)
		{
			string [] paramNames;
			object [] paramValues;
			paramNames = new string [] {"name"};
			paramValues = new object [] {name};

			System.Data.DataSet dataSet = new System.Data.DataSet();
			this.Database.GetDataSet("wc_sel_isadministrator", paramNames, paramValues, ref dataSet);
			int temp = 0;
			if ( dataSet.Tables[0].Rows.Count != 0 )
			{
				temp = Brareza.DSSDK.Database.ExpressDatabase.ConvertInt( dataSet.Tables[0].Rows[0][0] );
			}

			if(temp == 0 && !IsUserPresent(name,domain) )
			{
				LdapAuthentication LDAPObj = new LdapAuthentication(domain);
				
				// Get the groups of an AD user and check if the user is an admin
				string []groups = LDAPObj.GetGroups(name).Split(new char[]{','});
				foreach(string g in groups)
				{
					if(g!="")
					{
						string [] grp = g.Split(new char[]{':'});
						paramNames = new string [] {"adgroup","domain"};
						paramValues= new object [] {grp[0],grp[1]};
						System.Data.DataSet group = new System.Data.DataSet();
						this.Database.GetDataSet("wc_sel_admin_ad_group", paramNames, paramValues, ref group);
						// Only matching groups overwrite temp, so the last matching group decides;
						// for example, A returning 5 followed by an unmatched B leaves 5.
						if ( group.Tables[0].Rows.Count != 0 )
						{
							temp = Brareza.DSSDK.Database.ExpressDatabase.ConvertInt( group.Tables[0].Rows[0][0] );
						}
						
					}
				}
			}
			return temp > 0;
		}
		
		/// <summary>
		/// Joins the first column of every wc_sel_admin_users row with '|'; i counts rows so that
		/// no trailing separator is added. For example, rows a, b and c give "a|b|c", and zero rows
		/// give "".
		/// </summary>
		public string GetAdminUserString()
		{
			StringBuilder sb = new StringBuilder();
			System.Data.DataSet dataSet = new System.Data.DataSet();
			this.Database.GetDataSet("wc_sel_admin_users", null, null, ref dataSet);
			int i=1;
			foreach(System.Data.DataRow row in dataSet.Tables[0].Rows)
			{
				sb.Append(row[0].ToString());
				if(i!=dataSet.Tables[0].Rows.Count)
				{
					sb.Append("|");
				}
				i++;
			}
			
			return sb.ToString();
		}

		/// <summary>
		/// Joins the first column of wc_sel_admin_groups rows with '|' in the same way as
		/// GetAdminUserString.
		/// </summary>
		public string GetAdminGroupsString()
		{
			StringBuilder sb = new StringBuilder();
			
			System.Data.DataSet dataSet = new System.Data.DataSet();
			this.Database.GetDataSet("wc_sel_admin_groups", null, null, ref dataSet);
			int i=1;
			foreach(System.Data.DataRow row in dataSet.Tables[0].Rows)
			{
				sb.Append(row[0].ToString());
				if(i!=dataSet.Tables[0].Rows.Count)
				{
					sb.Append("|");
				}
				i++;
			}
			
			return sb.ToString();
		}

		/// <summary>
		/// Returns true only when at least one privilege link is reported as deleted; Update
		/// ignores the value.
		/// </summary>
		private bool RemoveRights( int userId )
		{
			string [] paramNames = new string [] { "user" };
			object [] paramValues = new object [] { userId };

			return ( this.Database.ExecuteNonQuery( "wc_del_security_privilege_link", paramNames, paramValues ) > 0 );
		}

		/// <summary>
		/// Uses its own ExpressDatabase instance and needs exactly one row from
		/// wc_sel_security_authenticate; any other row count returns false. That row's
		/// authenticated code picks the check, and its user_id is stored in the userId field.
		/// </summary>
		public bool ValidateUser(string user, string pass, string dom)
		{
			bool result		= false;
			ExpressDatabase database = new ExpressDatabase();
			string [] paramNames;
			Object [] paramValues;
			paramNames = new string [] { "username", "password", "domain" };
			paramValues = new Object [] { user, AESPassword.Encrypt(pass),dom };

			DataSet dataSet = new DataSet("User");

			database . GetDataSet( "wc_sel_security_authenticate", paramNames, paramValues, ref dataSet);
			if(dataSet.Tables[0].Rows.Count==1)
			{
				DataRow row = dataSet.Tables[0].Rows[0];

				//These values are taken from procedure
				int authenticated = ExpressDatabase.ConvertInt(row["authenticated"]);
				this.userId		= ExpressDatabase.ConvertInt(row["user_id"]);

				switch ( ExpressDatabase . ConvertInt( authenticated ) )
				{
					// Code 0 checks each LDAP group. An admin AD group accepts only when the
					// browsing user matches and then stops. Any other known AD group accepts on a
					// browsing-user match or an LDAP IsAuthenticated call, and later groups can
					// overwrite that result.
					case 0:
						//Get Domain Groups for a user.. to check if the user is part of any admin groups.
						//if for a group represents admin. Then check if the password for this user
						//matches the password (supplied) from the authentication page. Then let the user login.
						LdapAuthentication LDAPObj = new LdapAuthentication(dom);
				
						string []groups = LDAPObj.GetGroups(user).Split(new char[]{','});
						foreach(string g in groups)
						{
							if(g == "")
							{
								continue;
							}
							string [] grp = g.Split(new char[]{':'});
							paramNames = new string [] {"adgroup","domain"};
							paramValues= new object [] {grp[0],grp[1]};
							DataSet grpIDDS = new DataSet();
							database.GetDataSet("wc_sel_admin_ad_group", paramNames, paramValues, ref grpIDDS);
							if ( grpIDDS.Tables[0].Rows.Count != 0 )//Returns userid???....acurately its group id
							{
								// This assigns the userId field, replacing the value read from the
								// authenticate row.
								userId = ExpressDatabase.ConvertInt( grpIDDS.Tables[0].Rows[0][0] );
								// The expected browsing user is built as dom + "\" + user; for
								// example, CORP and jdoe give CORP\jdoe.
								if(	this.Identity.BrowsingUser.Equals(dom+"\\"+user))
								{
									result = true;
									break;
								}
							}
							else
							{
								paramNames = new string [] {"adgroup","domain"};
								paramValues= new object [] {grp[0],grp[1]};
								grpIDDS = new DataSet();
								database.GetDataSet("wc_sel_ad_group", paramNames, paramValues, ref grpIDDS);
								if ( grpIDDS.Tables[0].Rows.Count != 0 )//Returns userid???....acurately its group id
								{
									//Check if the user has logged in using a local user account
									//while an AD user account is already logged in! G... if user is a memeber of Admin group..
									userId = ExpressDatabase.ConvertInt( grpIDDS.Tables[0].Rows[0][0] );
									if(this.Identity.BrowsingUser.Equals(dom+"\\"+user) )
									{
										result = true;
									}
									else
									{
										result = LDAPObj.IsAuthenticated(dom,user,pass);
									}
								}
							}
						}
						break;
					// Code 1 accepts immediately.
					case 1:
						result = true;
						break;
					// Code 2 binds through LDAP first; the browsing-user fallback runs only when
					// Identity is set and the bind failed.
					case 2:
						//It has a Common Administrators account.
						//which holds Domain users if not added explicitly.
						LdapAuthentication LDAPObjCommonAdmin = new LdapAuthentication(dom);
						result = LDAPObjCommonAdmin.IsAuthenticated(dom,user,pass);
						if(this.Identity!=null)
						{
							if(!result && this.Identity.BrowsingUser.Equals(dom+"\\"+user) )
							{
								result = true;
							}
						}
						break;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns true when wc_sel_security_user returns a first cell above 0 for the raw user
		/// name and domain.
		/// </summary>
		private bool IsUserPresent(string username, string domain)
		{
			bool result = false;
			int userid=0;
			string [] paramNames;
			Object [] paramValues;
			paramNames = new string [] {"aduser", "domain"};
			paramValues = new Object [] {username, domain};
			DataSet userIDDS = new DataSet();
			
			this.Database.GetDataSet("wc_sel_security_user", paramNames, paramValues, ref userIDDS);
			if ( userIDDS.Tables[0].Rows.Count != 0 )
			{
				userid = ExpressDatabase.ConvertInt( userIDDS.Tables[0].Rows[0][0] );
			}

			if(userid > 0)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Same lookup as IsUserPresent, except the name first passes through GetMatchingUser;
		/// returns 0 when no row comes back.
		/// </summary>
		private int GetADUserID(string username, string domain)
		{
			int userid=0;
			string [] paramNames;
			Object [] paramValues;
			paramNames = new string [] {"aduser", "domain"};
			paramValues = new Object [] {this.GetMatchingUser(username,domain), domain};
			DataSet userIDDS = new DataSet();
			
			this.Database.GetDataSet("wc_sel_security_user", paramNames, paramValues, ref userIDDS);
			if ( userIDDS.Tables[0].Rows.Count != 0 )
			{
				userid = ExpressDatabase.ConvertInt( userIDDS.Tables[0].Rows[0][0] );
			}
			return userid;
		}

		/// <summary>
		/// Returns true when wc_sel_user1 returns a first cell above 0 for the id.
		/// </summary>
		private bool IsUserPresent(int userId)
		{
			bool result = false;
			int userid=0;
			string [] paramNames;
			Object [] paramValues;
			paramNames = new string [] {"user"};
			paramValues = new Object [] {userId};
			DataSet userIDDS = new DataSet();
			
			this.Database.GetDataSet("wc_sel_user1", paramNames, paramValues, ref userIDDS);
			if ( userIDDS.Tables[0].Rows.Count != 0 )
			{
				userid = ExpressDatabase.ConvertInt( userIDDS.Tables[0].Rows[0][0] );
			}

			if(userid > 0)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// The id string is passed whole to the procedure; an empty string skips the query and
		/// returns false. A first cell above 0 means an administrator remains.
		/// </summary>
		public bool AdministratorExistsIfUsersDeleted(string userIds)
		{
			DataSet dataSet = new DataSet();
			int count=0;
			if(userIds!="")
			{
				string [] paramNames = new string [] { "userIds" };
				object [] paramValues = new object [] { userIds };
				this.Database.GetDataSet( "wc_sel_adminusercount_before_userdelete", paramNames, paramValues, ref dataSet );
				if ( dataSet.Tables[0].Rows.Count != 0 )
				{
					count = Brareza.DSSDK.Database.ExpressDatabase.ConvertInt( dataSet.Tables[0].Rows[0][0] );
				}
			}
			return count>0;
		}

		/// <summary>
		/// Collects the first column of every row as an int; Remove uses only the Count.
		/// </summary>
		public ArrayList GetUnexecutedSchedules(int userId)
		{
			ArrayList arrayList = new ArrayList();
			string [] paramNames = new string [] { "user_id" };
			object [] paramValues = new object [] { userId };
			System.Data.DataSet dataSet = new System.Data.DataSet();
			this.Database.GetDataSet( "wc_sel_unexecuted_schedules", paramNames, paramValues, ref dataSet );
			if ( dataSet.Tables[0] != null )
			{
				foreach(System.Data.DataRow row in dataSet.Tables[0].Rows)
				{
				arrayList.Add(Brareza.DSSDK.Database.ExpressDatabase.ConvertInt( row[0] ));
				}
			}
			return arrayList;
		}

		#endregion

		/// <summary>
		/// Evaluates rights for the given user using the caller's Identity.
		/// </summary>
		public System.Data.DataSet EvaluateRights( int userId )
		{
			return DeploymentServerRight.EvaluateRights( this.Identity, userId );
		}

		/// <summary>
		/// The cast keeps the numeric value, so each member of this enum must match the same number
		/// in DeploymentServerRight.RightType.
		/// </summary>
		public bool SetRight( int userId, RightType right, bool grant )
		{
			return DeploymentServerRight.Set( this.Identity, userId, (DeploymentServerRight.RightType)right, grant );
		}


		/// <summary>
		/// The values run from 0x01 to 0x0B; the indentation under ConsoleOptions is only visual
		/// and creates no bit nesting.
		/// </summary>
		public enum RightType : int
		{
			None						= 0,

			Administrative				= 0x01,		// Administrator of Brareza Deployment Server

			// Console Options
			ConsoleOptions				= 0x02,
				// Global Options
				GlobalOptions			= 0x03,
				DomainAccountOptions	= 0x04,
				RapidDeployOptions		= 0x05,
				AgentSettingOptions		= 0x06,
			CustomDataSourceOptions		= 0x07,
			ManageRejectedComputers		= 0x08,
			RefreshClients				= 0x09,
			AllComputersDragAndDrop		= 0x0A,
			ImportExport				= 0x0B
		}

		#region Private Members

		private int			userId;
		private string		username	= "";
		private string		fullName	= "";
		private string		description	= "";
		private string		domain	= "";
		private string		netbiosdomain	= "";
		private string		displayname	= "";
		private string		upnname	= "";
		private string		userguid	= "";
		/// <summary>
		/// Holds the encrypted form, an empty string set by one Update overload, or the stored
		/// value read by Load; it is null until one of these assigns it.
		/// </summary>
		private string		password;
		/// <summary>
		/// Set only while ImportInternalADUser runs, so that Add skips the Administrative demand.
		/// </summary>
		private bool		bImportingInternalADUser;

		/// <summary>
		/// Filled only by the private Load; members and rights are the lists that Add and Update
		/// write.
		/// </summary>
		private ArrayList	groups		= new ArrayList();
		private ArrayList	members		= new ArrayList();
		private ArrayList	rights		= new ArrayList();
		#endregion

	}
}
