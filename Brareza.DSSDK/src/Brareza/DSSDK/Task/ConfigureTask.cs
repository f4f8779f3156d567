/*
 * Persists the settings for a configure task: domain or workgroup membership, a computer-name
 * pattern, per-NIC addressing, DNS suffixes, static routes, Netware login, OS licence and a local
 * user account. Add and Update turn the in-memory Data and NameRange into positional
 * stored-procedure parameters, write the main row, then write each suffix, route and NIC
 * configuration under the same job, condition and task. Load reverses this from the seven tables
 * returned by GetTaskDataSet. GetCloneData and Clone move the same state through a fixed DataSet
 * schema built by GetDataSet, serialised as XML and passed through AESPassword. The explicit
 * operators copy the state into two other data shapes.
 */
namespace Brareza.DSSDK.Task
{
	using System;
	using System.IO;
	using System.Collections;
	using System.Data;
	using System.Text;
	using System.Net;
	using System.Security.Principal;	
	using System.Runtime.InteropServices;
	using Brareza.DSSDK.Database;
	using Brareza.DSSDK.Security;	

	/// <summary>
	/// Data Access Component for configure task.
	/// </summary>
	[Guid("880F3C9F-41A5-4aa3-BD58-59529BF5CC64")]
	public sealed class ConfigureTask : AxTask
	{	
		/// <summary>
		/// Null means the task sets no computer name; Add and Update then send DBNull for every
		/// name column, and Load sets it back to null when the stored fixed text is empty.
		/// </summary>
		public ComputerNameRange NameRange = null;
		/// <summary>
		/// Holds every setting other than the name pattern; the Add and Update overloads overwrite
		/// its members before writing, and Load and Clone rebuild them.
		/// </summary>
		public AxConfiguration Data = new AxConfiguration();
		/// <summary>
		/// Sent as the "reconfig" parameter by Add only, never by Update; Load and Clone overwrite
		/// it, so a fresh instance inserts 1.
		/// </summary>
		private int reconfig = 1;
		
		/// <summary> 
		/// Cast operator converts ConfigureTask to ComputerConfigurationData.
		/// </summary>
 		public ComputerConfigurationData GetComputerConfigurationData()
 		{
 			// Runs the explicit operator below, so the result holds converted copies of the NIC
 			// entries but shares the other members by reference.
 			return (ComputerConfigurationData) this;
 		}
		
 		/// <summary>
 		/// Builds a new ComputerConfigurationData field by field from Data and Identity; Reboot,
 		/// UseExisting and the name pattern's variable part are not carried over.
 		/// </summary>
 		public static explicit operator ComputerConfigurationData(ConfigureTask configTask)
		{
			ComputerConfigurationData configData = new ComputerConfigurationData();
			configData.Identity = configTask.Identity;
			configData.DomainMember = configTask.Data.DomainMember;
			configData.DomainName = configTask.Data.DomainName;
			configData.DNSDomain = configTask.Data.DNSDomain;
			configData.Netware = configTask.Data.Netware;
			// Each NIC entry goes through its own explicit conversion and is appended, so the
			// target list gets new elements rather than a reference to Data.NicConfigurations.
			foreach (NicConfiguration nicConfigData in configTask.Data.NicConfigurations)
			{
				configData.NicConfigurations.Add( (NicConfigurationData) nicConfigData );
			}
			configData.OsLicense = configTask.Data.OsLicense;
			configData.UserSettings = configTask.Data.UserSettings;
			configData.domainUsername = configTask.Data.domainUsername;
			configData.domainPassword = configTask.Data.domainPassword;
			// Only the fixed text of the pattern becomes the computer name; without a pattern
			// ComputerName keeps whatever the new object starts with.
			if ( configTask.NameRange != null )
			{
				configData.ComputerName = configTask.NameRange.FixedText;
			}
			configData.DnsSuffix = configTask.Data.DnsSuffix;
			configData.StaticRoutes = configTask.Data.StaticRoutes;
			return configData;
		}
	
 		/// <summary> 
		/// Retrieves the ConfigureTask as a Configuration data object.
		/// </summary>
 		public Configuration GetConfiguration()
 		{
 			return (Configuration) this;
 		}
		
 		/// <summary>
 		/// Unlike the operator above, the NIC list is assigned, not converted, so the result and
 		/// this task share one ArrayList and changes through either show in both.
 		/// </summary>
 		public static explicit operator Configuration(ConfigureTask configTask)
		{
			return new Configuration() {
				Identity = configTask.Identity,
				DomainMember = configTask.Data.DomainMember,
				DomainName = configTask.Data.DomainName,
				Netware = configTask.Data.Netware,
				NicConfigurations = configTask.Data.NicConfigurations,
				OsLicense = configTask.Data.OsLicense,
				UserSettings = configTask.Data.UserSettings,
				domainUsername = configTask.Data.domainUsername,
				domainPassword = configTask.Data.domainPassword,
				DNSDomain = configTask.Data.DNSDomain,
				NameRange = configTask.NameRange,
				DnsSuffix = configTask.Data.DnsSuffix,
				StaticRoutes = configTask.Data.StaticRoutes };
		}

		/// <summary>
		/// Appends an empty NIC configuration stamped with this task's job, condition, task and
		/// identity, and returns its index as given by ArrayList.Add; nothing is written to the
		/// database until Add or Update runs.
		/// </summary>
		public int AddNicConfiguration()
		{
			NicConfiguration nicConfig = new NicConfiguration();
			nicConfig.JobId = jobId;
			nicConfig.Condition  = condition;
			nicConfig.Task   = task;
			nicConfig.Identity = Identity;
			return Data.NicConfigurations.Add( nicConfig );
		}
		
		/// <summary>
		/// Retrieves config set items for a job and condition.
		/// </summary>
		public ArrayList GetScheduledComputers( int job, int condition, int task )
		{
			// The identity check runs before any query; what it does on failure is up to
			// DeploymentServerIdentity.
			DeploymentServerIdentity.Demand( Identity );

			ArrayList result = new ArrayList();

			// The method's parameters shadow the condition and task fields, so the query uses the
			// values passed in, not this task's own keys.
			string[] paramNames = new string [] { "job", "condition", "task" };
			object[] paramValues = new object [] { job, condition, task };
			DataSet set = new DataSet( "ScheduledComputers" );
			// Success requires both a true result from GetDataSet and exactly one table; either
			// condition failing takes the error branch.
			if (Database.GetDataSet("wc_sel_configure_computers", paramNames, paramValues, ref set)
				&& set.Tables.Count == 1)
			{
				foreach (DataRow row in set.Tables[0].Rows)
				{
					// Each row adds one computer_id as an int, so an empty table gives an empty
					// list, not null.
					result.Add(ExpressDatabase.ConvertInt(row["computer_id"]));
				}
			}
			else
			{
				// Null signals failure to the caller, who can then read errorMessage.
				errorMessage = Database.ErrorMessage;
				result = null;
			}

			return result;
		}

		/// <summary>
		/// Adds a new configure task. If domainMember is false then domainName refers to a workgroup.
		/// </summary>
		/// <returns> The new config set task or -1 on failure. </returns>
		public int Add( int jobId, int condition, AxConfiguration.DomainMembership domainMember, string domainName, ComputerNameRange nameRange,
			ArrayList nicConfigurations, NetwareSettings netware, OSLicense osLicense, UserAccount userSettings, string domainUsername, string domainPassword)
		{
			// This overload leaves Data.DnsSuffix, StaticRoutes, Reboot and DNSDomain as they
			// were; Add() later enumerates DnsSuffix and StaticRoutes, so they must already be
			// non-null.
			this.jobId = jobId;
			this.condition = condition;
			Data.DomainMember = domainMember;
			Data.DomainName = domainName;
			NameRange = nameRange;
			Data.NicConfigurations = nicConfigurations;
			Data.Netware = netware;
			Data.OsLicense = osLicense;
			Data.UserSettings = userSettings;
			Data.SetDomainAccount(domainUsername, domainPassword);
			return Add();
		}

		/// <summary>
		/// Same as the overload above, plus DNS suffixes keyed by order, static routes and the
		/// reboot flag; DNSDomain is left unchanged.
		/// </summary>
		public int Add( int jobId, int condition, AxConfiguration.DomainMembership domainMember, string domainName, ComputerNameRange nameRange,
			ArrayList nicConfigurations, NetwareSettings netware, OSLicense osLicense, UserAccount userSettings, string domainUsername, string domainPassword, Hashtable dnsSuffix,
			ArrayList staticRoute, bool reboot)
		{
			this.jobId = jobId;
			this.condition = condition;
			Data.DomainMember = domainMember;
			Data.DomainName = domainName;
			NameRange = nameRange;
			Data.NicConfigurations = nicConfigurations;
			Data.Netware = netware;
			Data.OsLicense = osLicense;
			Data.UserSettings = userSettings;
			Data.SetDomainAccount(domainUsername, domainPassword);
			Data.DnsSuffix = dnsSuffix;
			Data.StaticRoutes = staticRoute;
			Data.Reboot = reboot;
			return Add();
		}
		
		/// <summary>
		/// The fullest Add overload: it also sets DNSDomain, so every member written by Add() comes
		/// from the arguments except UseExisting and reconfig.
		/// </summary>
		public int Add( int jobId, int condition, AxConfiguration.DomainMembership domainMember, string domainName, ComputerNameRange nameRange,
			ArrayList nicConfigurations, NetwareSettings netware, OSLicense osLicense, UserAccount userSettings, string domainUsername, string domainPassword, Hashtable dnsSuffix,
			ArrayList staticRoute, bool reboot, string dnsDomainName )
		{
			this.jobId = jobId;
			this.condition = condition;
			Data.DomainMember = domainMember;
			Data.DomainName = domainName;
			NameRange = nameRange;
			Data.NicConfigurations = nicConfigurations;
			Data.Netware = netware;
			Data.OsLicense = osLicense;
			Data.UserSettings = userSettings;
			Data.SetDomainAccount(domainUsername, domainPassword);
			Data.DnsSuffix = dnsSuffix;
			Data.StaticRoutes = staticRoute;
			Data.Reboot = reboot;
			Data.DNSDomain = dnsDomainName;
			return Add();
		}
		
		/// <summary>
		/// Inserts the main row through wc_ins_config_task, then its DNS suffixes, static routes
		/// and NIC configurations under the returned task id. The result is the new id, or -1 when
		/// the main insert or any later insert fails; a child failure does not undo the main row.
		/// </summary>
		public override int Add()
		{
			// The permission check is scoped to this task's job, so jobId must be set before
			// calling.
			DeploymentServerPermission.Demand( Identity, DeploymentServerPermission.PermissionType.ConfigureTask, jobId );
			
			// With no name pattern, every name column goes out as DBNull and the two int fields as
			// 0.
			bool valid = ( NameRange != null ); 
			object fixedText = valid? (object) NameRange.FixedText : DBNull.Value;
			object variableNumber = valid? (object) (int) NameRange.VariableNumber : DBNull.Value;
			object textType = valid? (object) (int) NameRange.Type : DBNull.Value;
			// The constant 2 is the value sent as cnameMethod whenever a pattern exists; Add and
			// Update use the same rule.
			int variableText = valid? 2 : 0;
			object variableType = valid? (object) (int) NameRange.VariableType : DBNull.Value;
			int headingZeros = valid? NameRange.HeadingZeros : 0;
			int performReboot = Data.Reboot ? 1 : 0;
			// Null sections are replaced with empty objects so the parameter array below can read
			// their members; the replacements stay in Data after the call.
			if ( Data.NicConfigurations == null )
			{
				Data.NicConfigurations = new ArrayList();
			}
			if ( Data.Netware == null )
			{
				Data.Netware = new NetwareSettings();
			}
			// Stored as 1 or 0; Load maps only an exact 1 back to true.
			int netwareRunScripts = Data.Netware.RunScripts ? 1 : 0;
			int uaMustChange = 0;
			int uaCantChange = 0;
			int uaPwNeverExpires = 0;
			if ( Data.UserSettings == null )
			{
				Data.UserSettings = new UserAccount();
			}
			// Spreads the single enum into three flag columns, e.g. CannotChangeNeverExpires gives
			// must=0, cannot=1, never=1; Load decodes them in a fixed order of precedence.
			switch ( Data.UserSettings.PasswordSetting )
			{
				case UserAccount.UserPasswordSetting.CannotChange:
					uaMustChange = 0;
					uaCantChange = 1;
					uaPwNeverExpires = 0;
					break;
				case UserAccount.UserPasswordSetting.CannotChangeNeverExpires:
					uaMustChange = 0;
					uaCantChange = 1;
					uaPwNeverExpires = 1;
					break;
				case UserAccount.UserPasswordSetting.MustChange:
					uaMustChange = 1;
					uaCantChange = 0;
					uaPwNeverExpires = 0;
					break;
				case UserAccount.UserPasswordSetting.NeverExpires:
					uaMustChange = 0;
					uaCantChange = 0;
					uaPwNeverExpires = 1;
					break;
				case UserAccount.UserPasswordSetting.None:
					uaMustChange = 0;
					uaCantChange = 0;
					uaPwNeverExpires = 0;
					break;
			}
			// Groups are joined with commas and the trailing comma dropped, so ["Admins","Users"]
			// becomes "Admins,Users" and an empty list stays "".
			string uaGroupsCsv = "";
			foreach ( String s in Data.UserSettings.Groups )
			{
				uaGroupsCsv += s + ',';
			}
			if ( uaGroupsCsv.Length > 0 )
			{
				uaGroupsCsv = uaGroupsCsv.Remove( uaGroupsCsv.Length-1, 1 );
			}
			// Done after the group join, since UserSettings was already defaulted above; OsLicense
			// is read only in the value array.
			if ( Data.OsLicense == null )
			{
				Data.OsLicense = new OSLicense();
			}
			// Names and values are matched by position: 32 entries each, so adding or moving a
			// column means changing both arrays at the same index. cnameAddl carries
			// VariableNumber, cnameNumbers the text type, cnameMethod the constant and cnameAppend
			// the variable position.
			string[] paramNames = new string[] {
				"job",
				"condition",
				"msnetDomainMember",
				"msnetDomainName",
				"reconfig",
				"cnameFixed",
				"cnameAddl",
				"cnameNumbers",
				"cnameMethod",
				"cnameAppend",
				"nwPrefServer",
				"nwPrefTree",
				"nwContext",
				"nwUserName",
				"nwLoginToTree",
				"nwRunScripts",
				"licOsUser",
				"licOsOrg",
				"licOsKey",
				"uaUsername",
				"uaFullName",
				"uaGroups",
				"uaPassword",
				"uaMustChange",
				"uaCannotChange",
				"uaPwNeverExpires",
				"msnetDomainUsername",
				"msnetDomainPassword",
				"msnetDnsDomain",
				"use_existing_data",
				"reboot_after_config",
				"cname_addl_padlength"
			};
			// Same order as paramNames; Load reads the stored columns back with this mapping, e.g.
			// cname_numbers into the text type and cname_append into the variable position.
			object[] paramValues = new object[]	{ 
				jobId,
				condition, 
				(int) Data.DomainMember,
				Data.DomainName,
				reconfig,
				fixedText,
				variableNumber,
				textType,
				variableText,
				variableType,
				Data.Netware.PreferredServer,
				Data.Netware.PreferredTree,
				Data.Netware.NdsContext,
				Data.Netware.Username,
				(int) Data.Netware.Login,
				netwareRunScripts,
				Data.OsLicense.User,
				Data.OsLicense.Organization,
				Data.OsLicense.Key,
				Data.UserSettings.username,
				Data.UserSettings.FullName,
				uaGroupsCsv,
				Data.UserSettings.password,
				uaMustChange,
				uaCantChange,
				uaPwNeverExpires,
				Data.domainUsername,
				Data.domainPassword,
				Data.DNSDomain,
				Data.UseExisting,
				performReboot,
				headingZeros
			};
			// The base Add returns the new task id, or -1 when the insert fails.
			int result = Add( "wc_ins_config_task", paramNames, paramValues );
			// On failure none of the child rows are written, since they need the new task id.
			if ( result == -1 )
			{
				errorMessage = Database.ErrorMessage;
			}
			else
			{
				// Kept apart from result because result may be set to -1 by a child failure while
				// taskId is still needed for the remaining inserts.
				int taskId = result;
				paramNames = new string [] { "job", "condition", "task", "dnsSuffix", "order" };
				//add DNS suffix
				IDictionaryEnumerator insertDnsSuffix = Data.DnsSuffix.GetEnumerator();
				// Hashtable order is unspecified, so the key, parsed as an int, is sent as the
				// order column; keys must therefore be ints or digit strings, e.g. key 2 gives
				// order 2.
				while ( insertDnsSuffix.MoveNext() )
				{
					paramValues = new object[] {jobId, condition, taskId, insertDnsSuffix.Value.ToString(), int.Parse(insertDnsSuffix.Key.ToString())};
					// A return of 0 rows counts as failure; the loop still continues, so later
					// suffixes are still tried and only the last error message survives.
					if ( Database.ExecuteNonQuery("wc_ins_dnsSuffix", paramNames, paramValues ) == 0 )
					{
						result = -1;
						errorMessage = Database.ErrorMessage;
					}
				}
				
				// Routes are inserted one row each with the same job, condition and task keys; a
				// failed row marks the result -1 but does not stop the loop.
				paramNames = new string [] { "job", "condition", "task", "destination", "netmask", "gateway", "interface", "metric", "flag", "ref", "use" };
				//add Static Routing
				foreach(StaticRouting sr in Data.StaticRoutes)
				{
					paramValues = new object[] {jobId, condition, taskId, sr.Destination, sr.Netmask, sr.Gateway, sr.Interface, sr.Metric, sr.Flag, sr.Ref, sr.Use};
					if ( Database.ExecuteNonQuery("wc_ins_static_routes_config_set", paramNames, paramValues ) == 0 )
					{
						result = -1;
						errorMessage = Database.ErrorMessage;
					}
				}

				// Every NIC entry is restamped with the new task id before its own Add, so ids set
				// earlier, e.g. by AddNicConfiguration, are replaced here.
				foreach ( NicConfiguration nicConfiguration in Data.NicConfigurations )
				{
					nicConfiguration.JobId = jobId;
					nicConfiguration.Condition = condition;
					nicConfiguration.Task = taskId;
					nicConfiguration.Identity = Identity;
					// A -1 from one NIC makes the whole Add return -1, but the remaining NICs are
					// still inserted.
					int error = nicConfiguration.Add();
					if ( error == -1 )
					{
						result = error;
						errorMessage = this.Database.ErrorMessage;
					}
				}
			}
			// A positive id means the main row and every child insert succeeded.
			return result;
		}

		/// <summary>
		/// Rebuilds Data and NameRange from GetTaskDataSet's seven tables: table 0 holds reconfig,
		/// 1 the main row, 2 the NIC rows, 3 the per-NIC interface rows, 5 the DNS suffixes and 6
		/// the static routes. True is returned only when the main table has exactly one row.
		/// </summary>
		public override bool Load()
		{
			DeploymentServerIdentity.Demand( Identity );

			bool result = false;
			// On a failed query the set may hold fewer tables; the count check below then skips
			// everything and Load returns false with errorMessage already set.
			DataSet set = GetTaskDataSet();
			// With any other table count no field is touched, so the instance keeps its previous
			// state.
			if ( set.Tables.Count == 7 )
			{
				if ( set.Tables[0].Rows.Count > 0 )
				{
					// Only the first row is read; with no rows reconfig keeps its current value.
					reconfig = ExpressDatabase.ConvertInt(set.Tables[0].Rows[0]["reconfig"]);
				}
				// Zero or several main rows leave result false, yet the NIC, suffix and route
				// tables below are still loaded.
				if ( set.Tables[1].Rows.Count == 1)
				{
					DataRow row = set.Tables[1].Rows[0];
					Data.DomainMember	= (AxConfiguration.DomainMembership) ExpressDatabase.ConvertInt(row["msnet_is_domain_member"]);
					Data.DomainName = ExpressDatabase.ConvertString(row["msnet_domain_name"]);
					Data.UseExisting	= ExpressDatabase.ConvertInt(row["use_existing_data"]);
					Data.DNSDomain = ExpressDatabase.ConvertString(row["msnet_dns_domain"]);
					// For a domain member with a non-empty OU, the OU is appended after a slash:
					// DomainName "corp" with OU "Sales" becomes "corp/Sales". If DomainName is
					// empty it goes on DNSDomain instead, and if both are empty it is dropped.
					if( Data.DomainMember == AxConfiguration.DomainMembership.Domain && !ExpressDatabase.ConvertString(row["msnet_domain_ou"]).Equals("") )
					{
						if ( !Data.DomainName.Equals("") )
						{
							Data.DomainName += "/" + ExpressDatabase.ConvertString(row["msnet_domain_ou"]);
						}
						else if ( !Data.DNSDomain.Equals("") )
						{
							Data.DNSDomain += "/" + ExpressDatabase.ConvertString(row["msnet_domain_ou"]);
						}
					}
					// An empty fixed text means no pattern, matching how Add writes DBNull when
					// NameRange is null.
					string cnameFixed = ExpressDatabase.ConvertString(row["cname_fixed"]);
					if ( cnameFixed.Length > 0 )
					{
						NameRange = new ComputerNameRange();
						NameRange.FixedText		= cnameFixed;
						NameRange.textType		= (ComputerNameRange.TextType) ExpressDatabase.ConvertInt(row["cname_numbers"]);
						NameRange.VariableType	= (ComputerNameRange.VariablePosition) ExpressDatabase.ConvertInt(row["cname_append"]);
						NameRange.variableNumber= ExpressDatabase.ConvertUInt(row["cname_addl"]);
						NameRange.headingZeros	= ExpressDatabase.ConvertInt(row["cname_addl_padlength"]);
						// Alpha text is made from the number by aitoa. Otherwise the number is
						// left-padded with zeros to HeadingZeros, so 7 with 3 gives "007". A pad
						// length no greater than the digit count leaves the number as it is.
						if ( NameRange.Type == ComputerNameRange.TextType.Alpha )
						{
							NameRange.variableText = ComputerNameRange.aitoa( NameRange.VariableNumber );
						}
						else
						{
							string varString = NameRange.VariableNumber.ToString();
							NameRange.variableText = varString.PadLeft(NameRange.HeadingZeros, '0');
						}
					}
					else
					{
						NameRange = null;
					}
					// Each section is rebuilt as a new object, so references held from an earlier
					// Load are not updated.
					Data.Netware = new NetwareSettings();
					Data.Netware.Login = (NetwareSettings.LoginType) ExpressDatabase.ConvertInt(row["nw_login_to_tree"]);
					Data.Netware.NdsContext = ExpressDatabase.ConvertString(row["nw_context"]);
					Data.Netware.PreferredServer = ExpressDatabase.ConvertString(row["nw_pref_server"]);
					Data.Netware.PreferredTree = ExpressDatabase.ConvertString(row["nw_pref_tree"]);
					// Only an exact 1 counts as true; any other stored value reads as false.
					Data.Netware.RunScripts = ExpressDatabase.ConvertInt(row["nw_run_scripts"]) == 1 ? true : false;
					Data.Netware.Username = ExpressDatabase.ConvertString(row["nw_user_name"]);
					Data.OsLicense = new OSLicense();
					Data.OsLicense.Key = ExpressDatabase.ConvertString(row["lic_os_key"]);
					Data.OsLicense.Organization = ExpressDatabase.ConvertString(row["lic_os_org"]);
					Data.OsLicense.User = ExpressDatabase.ConvertString(row["lic_os_user"]);
					Data.UserSettings = new UserAccount();
					Data.UserSettings.FullName = ExpressDatabase.ConvertString(row["ua_fullname"]);
					// Splitting "Admins,Users," gives three entries, the last empty; the loop
					// below removes blank ones.
					Data.UserSettings.Groups = new ArrayList( ExpressDatabase.ConvertString(row["ua_groups"]).Split(',') );
					//get rid of solitary empty ones from trailing comma
					for ( int i = 0; i < Data.UserSettings.Groups.Count; i++ )
					{
						// Entries are trimmed only for the emptiness test; the stored string keeps
						// its spaces.
						string trim = (string) Data.UserSettings.Groups[i];
						trim = trim.Trim();
						if ( trim.Length == 0 )
						{
							Data.UserSettings.Groups.Remove(Data.UserSettings.Groups[i]);
							i--;	//need to roll back so we don't skip the element!
						}
					}	
					// The three flags collapse back into one enum by precedence: cannot-change
					// first, then never-expires, then must-change. For example must=1 with
					// cannot=1 loads as CannotChange, and must=1 alone as MustChange.
					int uaMustChange = ExpressDatabase.ConvertInt(row["ua_must_change"]);
					int uaCanChange = ExpressDatabase.ConvertInt(row["ua_cannot_change"]);
					int uaPwNeverExpires = ExpressDatabase.ConvertInt(row["ua_pw_never_expires"]);
					if ( uaCanChange > 0 && uaPwNeverExpires > 0 )
					{
						Data.UserSettings.PasswordSetting = UserAccount.UserPasswordSetting.CannotChangeNeverExpires;
					}
					else if ( uaCanChange > 0 )
					{
						Data.UserSettings.PasswordSetting = UserAccount.UserPasswordSetting.CannotChange;
					}
					else if ( uaPwNeverExpires > 0 )
					{
						Data.UserSettings.PasswordSetting = UserAccount.UserPasswordSetting.NeverExpires;
					}
					else if ( uaMustChange > 0 )
					{
						Data.UserSettings.PasswordSetting = UserAccount.UserPasswordSetting.MustChange;
					}
					else
					{
						Data.UserSettings.PasswordSetting = UserAccount.UserPasswordSetting.None;
					}
					Data.UserSettings.username = ExpressDatabase.ConvertString(row["ua_username"]);
					Data.UserSettings.password = ExpressDatabase.ConvertString(row["ua_password"]);
					Data.domainUsername = ExpressDatabase.ConvertString(row["msnet_domain_username"]);
					Data.domainPassword = ExpressDatabase.ConvertString(row["msnet_domain_password"]);
					// Only an exact 1 turns the reboot flag on.
					Data.Reboot = (ExpressDatabase.ConvertInt(row["reboot_after_config"]) == 1 ? true : false);
					result = true;
				}
				// The NIC list is replaced even when the main row was missing, so Load always
				// leaves a non-null list once seven tables came back.
				Data.NicConfigurations = new ArrayList();
				foreach ( DataRow row in set.Tables[2].Rows )
				{
					NicConfiguration nicConfig = new NicConfiguration();
					nicConfig.Identity = Identity;
					nicConfig.JobId = jobId;
					nicConfig.Condition = condition;					
					// Each NIC gets this task's own job, condition and task, since the rows carry
					// only nic_id.
					nicConfig.Task   = task;
					nicConfig.NicId = ExpressDatabase.ConvertInt(row["nic_id"]);
					nicConfig.IpMethod = (Nic.IpAssignment) ExpressDatabase.ConvertInt(row["ip_method"]);
					nicConfig.DomainSuffix = ExpressDatabase.ConvertString(row["ip_domain"]);
					nicConfig.NetBIOS = ExpressDatabase.ConvertInt(row["netbios"]);
					// A value of 1 means DHCP; 0 or any other value means static.
					int dnsIp = ExpressDatabase.ConvertInt(row["dns_use_dhcp"]);
					nicConfig.DnsIpMethod = (dnsIp == 1 ? Nic.IpAssignment.DHCP : Nic.IpAssignment.Static );
					int winsIp = ExpressDatabase.ConvertInt(row["wins_use_dhcp"]);
					nicConfig.WinsIpMethod = (winsIp == 1 ? Nic.IpAssignment.DHCP : Nic.IpAssignment.Static );
					// The DNS column holds comma-separated addresses, so two entries give two
					// IPAddress objects and an empty column gives an empty list.
					string ipList = ExpressDatabase.ConvertString(row["ip_dns"]);
					string[] ips = ipList.Split(',');
					nicConfig.Dns = new ArrayList();
					foreach ( string ip in ips )
					{
						// Empty pieces from an empty column or stray commas are skipped;
						// IPAddress.Parse throws on any other text it cannot parse, and that
						// exception leaves Load.
						if ( ip.Length > 0 )
						{
							IPAddress ipAdr = IPAddress.Parse(ip);
							nicConfig.Dns.Add( ipAdr );
						}
					}
					ipList = ExpressDatabase.ConvertString(row["ip_wins"]);
					ips = ipList.Split(',');
					nicConfig.Wins = new ArrayList();
					foreach ( string ip in ips )
					{
						if ( ip.Length > 0 )
						{
							IPAddress ipAdr = IPAddress.Parse(ip);
							nicConfig.Wins.Add( ipAdr );
						}
					}
					// Addresses and gateways are collected from table 3, which is scanned in full
					// for every NIC row and filtered by nic_id.
					nicConfig.IpAddress = new ArrayList();
					nicConfig.Gateway = new ArrayList();
					// Every interface row whose nic_id matches becomes one IpInterface, so a NIC
					// with three matching rows gets three addresses.
					foreach ( DataRow ipRow in set.Tables[3].Rows )
					{
						int nicID = ExpressDatabase.ConvertInt(ipRow["nic_id"]);
						if ( nicID == nicConfig.NicId )
						{
							IpInterface ip = new IpInterface();
							string address = ExpressDatabase.ConvertString(ipRow["ip"]);
							if ( address.Length > 0 )
							{
								ip.Address = IPAddress.Parse( address );
							}
							address = ExpressDatabase.ConvertString(ipRow["broadcast"]);
							if ( address.Length > 0 )
							{
								ip.Broadcast = IPAddress.Parse( address );
							}
							ip.SetInterfaceId(ExpressDatabase.ConvertInt(ipRow["interface_id"]));
							ip.Name = ExpressDatabase.ConvertString(ipRow["name"]);
							address = ExpressDatabase.ConvertString(ipRow["mask"]);
							if ( address.Length > 0 )
							{
								ip.Netmask = IPAddress.Parse( address );
							}
							ip.State = (IpInterface.InterfaceState) ExpressDatabase.ConvertInt(ipRow["state"]);
							nicConfig.IpAddress.Add(ip);
							// Gateways come from the same interface rows, one per row that has
							// one, so the Gateway list can be shorter than IpAddress.
							string gw = ExpressDatabase.ConvertString(ipRow["gateway"]);
							if ( gw.Length > 0 )
							{
								IPAddress gwIP = IPAddress.Parse( gw );
								nicConfig.Gateway.Add( gwIP );
							}
						}
					}

					// A NIC row with no matching interface rows is still added, with empty address
					// and gateway lists.
					Data.NicConfigurations.Add( nicConfig );
				}
					/*********	Load DNS Suffix	**********/
					Data.DnsSuffix = new Hashtable();
					// The suffixes and routes are rebuilt once, after the NIC rows are read, so
					// they are loaded even when there are no NIC rows.
					foreach ( DataRow row2 in set.Tables[5].Rows )
					{
						// Hashtable.Add throws on a repeated order value, so two suffixes sharing
						// an order stop Load with an exception.
						Data.DnsSuffix.Add( ExpressDatabase.ConvertInt(row2["order"]), ExpressDatabase.ConvertString(row2["dns_suffix"]) );
					}
					
					/*********	Load Static Routing	***********/
					Data.StaticRoutes = new ArrayList();
					// Each route row maps straight to one StaticRouting, with no filtering by NIC.
					foreach ( DataRow row3 in set.Tables[6].Rows )
					{
						StaticRouting staticRouting = new StaticRouting();
						staticRouting.Destination	= ExpressDatabase.ConvertString(row3["destination"]);
						staticRouting.Netmask		= ExpressDatabase.ConvertString(row3["netmask"]);
						staticRouting.Gateway		= ExpressDatabase.ConvertString(row3["gateway"]);
						staticRouting.Interface		= ExpressDatabase.ConvertString(row3["interface"]);
						staticRouting.Metric		= ExpressDatabase.ConvertInt(row3["metric"]);
						staticRouting.Flag			= ExpressDatabase.ConvertString(row3["flag"]);
						staticRouting.Ref			= ExpressDatabase.ConvertInt(row3["ref"]);
						staticRouting.Use			= ExpressDatabase.ConvertInt(row3["use"]);

						Data.StaticRoutes.Add(staticRouting);
					}
			}
			// False when the set did not have seven tables or the main table did not hold exactly
			// one row.
			return result;
		}

		/// <summary>
		/// Retrieves the config items set for this conditoin.
		/// </summary>
		/// <returns> DataSet with the tables of the ConfigureTask, its interfaces, DNS suffixes and static routes. On error the Tables[] may be
		/// incomplete and the error message has been set. </returns>
		public DataSet GetTaskDataSet()
		{
			// Load and the Update path both rely on this identity check happening before the
			// query.
			DeploymentServerIdentity.Demand( Identity );
				
			string[] paramNames	= new string [] { "jobId", "condition", "task" };
			object[] paramValues = new object [] { jobId, condition, task };
			DataSet set = new DataSet("ConfigureTask" );
			// The seven-table check is the same one Load makes, so a set that fails here is
			// skipped by Load.
			if ( Database.GetDataSet("wc_sel_configure_task", paramNames, paramValues, ref set ) 
				&& set.Tables.Count == 7 )
			{
				// The username value in the returned row is replaced with its ConvertString result
				// before callers see it.
				if ( set.Tables[1].Rows.Count == 1 )
				{
					DataRow row = set.Tables[1].Rows[0];
					row["ua_username"] = ExpressDatabase.ConvertString(row["ua_username"]);	//strip out leading/trailing blanks
				}
			}
			else
			{
				// The set is still returned, possibly partial, so callers must check its table
				// count rather than expect null.
				errorMessage = Database.ErrorMessage;
			}
			return set;
		}

		/// <summary>
		/// Unlike the Add overloads, the domain credentials are stored straight into the fields
		/// rather than through SetDomainAccount. DNS suffixes, routes, Reboot and DNSDomain are
		/// left as they are, and Update() rewrites them from those current values.
		/// </summary>
		public bool Update( int jobId, int condition,
			AxConfiguration.DomainMembership domainMember, 
			string domainName, 
			ComputerNameRange nameRange, 
			ArrayList nicConfigurations, 
			NetwareSettings netware, 
			OSLicense osLicense, 
			UserAccount userSettings, 
			string domainUsername, 
			string domainPassword )
		{
			this.jobId = jobId;
			this.condition = condition;
			Data.DomainMember = domainMember;
			Data.DomainName = domainName;
			NameRange = nameRange;
			Data.NicConfigurations = nicConfigurations;
			Data.Netware = netware;
			Data.OsLicense = osLicense;
			Data.UserSettings = userSettings;
			Data.domainUsername = domainUsername;
			Data.domainPassword = domainPassword;

			return Update();
		}

		/// <summary>
		/// Same as the overload above but also replaces the DNS suffix table and static routes that
		/// Update() will rewrite.
		/// </summary>
		public bool Update(int jobId, int condition,
			AxConfiguration.DomainMembership domainMember, 
			string domainName, 
			ComputerNameRange nameRange, 
			ArrayList nicConfigurations, 
			NetwareSettings netware, 
			OSLicense osLicense, 
			UserAccount userSettings, 
			string domainUsername, 
			string domainPassword,
			Hashtable dnsSuffix,
			ArrayList staticRoutes )
		{
			this.jobId = jobId;
			this.condition = condition;
			Data.DomainMember = domainMember;
			Data.DomainName = domainName;
			NameRange = nameRange;
			Data.NicConfigurations = nicConfigurations;
			Data.Netware = netware;
			Data.OsLicense = osLicense;
			Data.UserSettings = userSettings;
			Data.domainUsername = domainUsername;
			Data.domainPassword = domainPassword;
			Data.DnsSuffix = dnsSuffix;
			Data.StaticRoutes = staticRoutes;

			return Update();
		}

		/// <summary>
		/// The fullest Update overload, also setting DNSDomain; Reboot is not a parameter, so the
		/// stored flag comes from the current Data.Reboot.
		/// </summary>
		public bool Update(int jobId, int condition,
			AxConfiguration.DomainMembership domainMember, 
			string domainName, 
			ComputerNameRange nameRange, 
			ArrayList nicConfigurations, 
			NetwareSettings netware, 
			OSLicense osLicense, 
			UserAccount userSettings, 
			string domainUsername, 
			string domainPassword,
			Hashtable dnsSuffix,
			ArrayList staticRoutes,
			string dnsDomainName)
		{
			this.jobId = jobId;
			this.condition = condition;
			Data.DomainMember = domainMember;
			Data.DomainName = domainName;
			NameRange = nameRange;
			Data.NicConfigurations = nicConfigurations;
			Data.Netware = netware;
			Data.OsLicense = osLicense;
			Data.UserSettings = userSettings;
			Data.domainUsername = domainUsername;
			Data.domainPassword = domainPassword;
			Data.DnsSuffix = dnsSuffix;
			Data.StaticRoutes = staticRoutes;
			Data.DNSDomain = dnsDomainName;

			return Update();
		}

		/// <summary>
		/// Rewrites the main row through wc_upd_config_task and, if that succeeds, replaces
		/// suffixes and routes, updates each NIC, then runs the config-item procedure. Nothing here
		/// replaces a null Netware, UserSettings, OsLicense, DnsSuffix, StaticRoutes or
		/// NicConfigurations, so callers must supply them all.
		/// </summary>
		public override bool Update()
		{
			DeploymentServerPermission.Demand( Identity, DeploymentServerPermission.PermissionType.ConfigureTask, jobId );
			
			// 31 entries matched by position with the value array: task is included, while
			// reconfig and use_existing_data, which Add sends, are not.
			string[] paramNames = new string[] {
				"job",
				"condition",
				"task",
				"msnetDomainMember",
				"msnetDomainName",
				"cnameFixed",
				"cnameAddl",
				"cnameNumbers",
				"cnameMethod",
				"cnameAppend",
				"nwPrefServer",
				"nwPrefTree",
				"nwContext",
				"nwUserName",
				"nwLoginToTree",
				"nwRunScripts",
				"licOsUser",
				"licOsOrg",
				"licOsKey",
				"uaUsername",
				"uaFullName",
				"uaGroups",
				"uaPassword",
				"uaMustChange",
				"uaCannotChange",
				"uaPwNeverExpires",
				"msnetDomainUsername",
				"msnetDomainPassword",
				"msnetDnsDomain",
				"reboot_after_config",
				"cname_addl_padlength"
			};
			// Same name-pattern encoding as Add, so a task loaded and updated unchanged writes
			// back the same columns.
			bool valid = ( NameRange != null ); 
			object fixedText = valid? (object) NameRange.FixedText : DBNull.Value;
			object variableNumber = valid? (object) (int) NameRange.VariableNumber : DBNull.Value;
			object textType = valid? (object) (int) NameRange.Type : DBNull.Value;
			int variableText = valid? 2 : 0;
			object variableType = valid? (object) (int) NameRange.VariableType : DBNull.Value;
			int headingZeros = valid? NameRange.HeadingZeros : 0;

			// Read directly from Data.Netware with no default, unlike Add.
			int netwareRunScripts = Data.Netware.RunScripts ? 1 : 0;
			int performReboot = Data.Reboot ? 1 : 0;
			int uaMustChange = 0;
			int uaCantChange = 0;
			int uaPwNeverExpires = 0;
			// Same flag spreading as in Add; None and any value not listed leave all three at 0.
			switch ( Data.UserSettings.PasswordSetting )
			{
				case UserAccount.UserPasswordSetting.CannotChange:
					uaMustChange = 0;
					uaCantChange = 1;
					uaPwNeverExpires = 0;
					break;
				case UserAccount.UserPasswordSetting.CannotChangeNeverExpires:
					uaMustChange = 0;
					uaCantChange = 1;
					uaPwNeverExpires = 1;
					break;
				case UserAccount.UserPasswordSetting.MustChange:
					uaMustChange = 1;
					uaCantChange = 0;
					uaPwNeverExpires = 0;
					break;
				case UserAccount.UserPasswordSetting.NeverExpires:
					uaMustChange = 0;
					uaCantChange = 0;
					uaPwNeverExpires = 1;
					break;
				case UserAccount.UserPasswordSetting.None:
					uaMustChange = 0;
					uaCantChange = 0;
					uaPwNeverExpires = 0;
					break;
			}

			// Same comma join as Add, e.g. ["Admins"] gives "Admins".
			string uaGroupsCsv = "";
			foreach ( String s in Data.UserSettings.Groups )
			{
				uaGroupsCsv += s + ',';
			}
			if ( uaGroupsCsv.Length > 0 )
			{
				uaGroupsCsv = uaGroupsCsv.Remove( uaGroupsCsv.Length-1, 1 ); //get rid of trailing
			}

			// Same positional order as the names above; the task field identifies which row is
			// updated.
			object[] paramValues = new object[]	{ jobId,
													condition,
													task,
													(int) Data.DomainMember,
													Data.DomainName,
													fixedText,
													variableNumber,
													textType,
													variableText,
													variableType,
													Data.Netware.PreferredServer,
													Data.Netware.PreferredTree,
													Data.Netware.NdsContext,
													Data.Netware.Username,
													(int) Data.Netware.Login,
													netwareRunScripts,
													Data.OsLicense.User,
													Data.OsLicense.Organization,
													Data.OsLicense.Key,
													Data.UserSettings.username,
													Data.UserSettings.FullName,
													uaGroupsCsv,
													Data.UserSettings.password,
													uaMustChange,
													uaCantChange,
													uaPwNeverExpires,
													Data.domainUsername,
													Data.domainPassword,
													Data.DNSDomain,
													performReboot,
													headingZeros
			};
			// The child tables are touched only when the main update succeeded.
			bool result = Update( "wc_upd_config_task", paramNames, paramValues );

			/***********	Replace the old DNS suffixes and static routes with the new ones (i.e. delete old ones, insert new ones)	***********/
			if ( result )
			{
				// These three keys select the rows of this task to delete.
				string[] paramNames2 = new string[] {"jobId", "condition", "task"};
				object[] paramValues2 = new object[] {jobId, condition, task};
				
				// Old suffixes are deleted before the new ones are inserted, so a suffix with a
				// repeated order is not mixed with stale rows; the delete's row count is not
				// checked.
				int delStatus = Database.ExecuteNonQuery("wc_del_dnsSuffix", paramNames2, paramValues2);
				
				paramNames = new string [] { "job", "condition", "task", "dnsSuffix", "order" };
				//add DNS suffix
				IDictionaryEnumerator insertDnsSuffix = Data.DnsSuffix.GetEnumerator();
				// Each new suffix is inserted with its key parsed as the order, as in Add.
				while( insertDnsSuffix.MoveNext() )
				{
					paramValues = new object [] { jobId, condition, task, insertDnsSuffix.Value.ToString(), int.Parse(insertDnsSuffix.Key.ToString()) }; 
					if ( Database.ExecuteNonQuery( "wc_ins_dnsSuffix", paramNames, paramValues ) == 0 )
					{
						result = false;
						errorMessage = Database.ErrorMessage;
					}
				}

				// Old routes are deleted even when a suffix insert just failed.
				int delStatusSSet = Database.ExecuteNonQuery("wc_del_static_routes_config_set", paramNames2, paramValues2);

				// New routes are inserted only when every suffix insert succeeded, so a suffix
				// failure leaves the task with no routes.
				if( result )
				{
					paramNames = new string [] { "job", "condition", "task", "destination", "netmask", "gateway", "interface", "metric", "flag", "ref", "use" };
					//add Static Routing
					foreach(StaticRouting sr in Data.StaticRoutes)
					{
						paramValues = new object[] {jobId, condition, task, sr.Destination, sr.Netmask, sr.Gateway, sr.Interface, sr.Metric, sr.Flag, sr.Ref, sr.Use};
						if ( Database.ExecuteNonQuery("wc_ins_static_routes_config_set", paramNames, paramValues ) == 0 )
						{
							result = false;
							errorMessage = Database.ErrorMessage;
						}
					}
				}

				// NIC updates run whatever happened to the suffixes and routes, and each NIC is
				// restamped with this task's keys first.
				foreach ( NicConfiguration nicConfiguration in Data.NicConfigurations )
				{
					nicConfiguration.JobId = jobId;
					nicConfiguration.Condition = condition;
					nicConfiguration.Task = task;
					nicConfiguration.Identity = Identity;
					// The loop stops at the first NIC whose Update fails, so later NICs keep their
					// old stored values.
					if ( !nicConfiguration.Update() )
					{
						result = false;
						break;
					}
				}

				// Runs once the main row is updated, even if a child step failed; setId is sent as
				// null and the scalar result is not used.
				string[] paramNames_confstat = new string[] {"ijob","icondition","itask","isetId"};
				object[] paramValues_confstat = new object[] {jobId,condition,task,null}; 
				object i = this.Database.ExecuteScalar("wc_upd_configitem_on_update_of_configset",paramNames_confstat,paramValues_confstat);
			}

			// True only when the main update and every suffix, route and NIC step succeeded.
			return result;
		}

		/// <summary>
		/// Rebuilds the task's state from text made by GetCloneData. Any exception, from
		/// decryption, parsing or a missing row, is caught and turned into false; members assigned
		/// before the exception stay changed.
		/// </summary>
		public override bool Clone(string cloneData)
		{
			bool returnVal = true;
			try
			{
				// Reading into this prebuilt schema lets ReadXml put values into the typed columns
				// and tables that the code below looks up by name.
				DataSet set = GetDataSet();
				
				UTF8Encoding encoder = new UTF8Encoding();
				// The text is passed through AESPassword.Decrypt and then to UTF-8 bytes,
				// reversing the Encrypt call at the end of GetCloneData.
				byte[] byteArray = encoder.GetBytes(AESPassword.Decrypt(cloneData));
				MemoryStream xmlMemoryStream = new MemoryStream(byteArray);

				// Rows from the XML are added to the empty tables of the schema, so each table
				// holds only what the clone text carried.
				set.ReadXml(xmlMemoryStream);

				// The main table must have a row; with none, Rows[0] throws and Clone returns
				// false.
				DataRow row = set.Tables["ConfigureTask"].Rows[0];
				Data.DomainMember = (AxConfiguration.DomainMembership) System.Convert.ToInt32(row["DomainMember"]);
				Data.DomainName = System.Convert.ToString(row["DomainName"]);
				Data.DNSDomain = ExpressDatabase.ConvertString(row["DNSDomain"]);
				Data.SetDomainAccount(System.Convert.ToString(row["DomainUsername"]), System.Convert.ToString(row["DomainPassword"]));
				Data.Reboot = (System.Convert.ToInt32(row["reboot_after_config"]) == 1 ? true : false);
				reconfig = System.Convert.ToInt32(row["reconfig"]);
				
				// An empty section table sets the member to null, matching GetCloneData, which
				// writes no row for a null member.
				NameRange = null;
				if ( set.Tables["ComputerNameRange"].Rows.Count > 0 )
				{
					row =	set.Tables["ComputerNameRange"].Rows[0];
					NameRange = new ComputerNameRange();
					NameRange.FixedText = System.Convert.ToString(row["FixedText"]);
					NameRange.textType = (ComputerNameRange.TextType) System.Convert.ToInt32(row["TextType"]);
					NameRange.variableNumber = System.Convert.ToUInt32(row["VariableNumber"]);
					NameRange.VariableText = System.Convert.ToString(row["VariableText"]);
					NameRange.VariableType = (ComputerNameRange.VariablePosition) System.Convert.ToInt32(row["VariableType"]);
					NameRange.headingZeros = ExpressDatabase.ConvertInt(row["HeadingZeros"]);
				}

				// Netware, OsLicense and UserSettings may stay null after Clone; Add replaces them
				// with defaults but Update does not.
				Data.Netware = null;
				if ( set.Tables["NetwareSettings"].Rows.Count > 0 )
				{
					row =	set.Tables["NetwareSettings"].Rows[0];
					Data.Netware = new NetwareSettings();
					Data.Netware.Login = (NetwareSettings.LoginType) System.Convert.ToInt32(row["LoginType"]);
					Data.Netware.NdsContext = System.Convert.ToString(row["NdsContext"]);
					Data.Netware.PreferredServer = System.Convert.ToString(row["PreferredServer"]);
					Data.Netware.PreferredTree = System.Convert.ToString(row["PreferredTree"]);
					Data.Netware.RunScripts = System.Convert.ToBoolean(row["RunScripts"]);
					Data.Netware.Username = System.Convert.ToString(row["Username"]);
				}

				Data.OsLicense = null;
				if ( set.Tables["OSLicense"].Rows.Count > 0 )
				{
					row =	set.Tables["OSLicense"].Rows[0];
					Data.OsLicense = new OSLicense();
					Data.OsLicense.Key = System.Convert.ToString(row["Key"]);
					Data.OsLicense.Organization = System.Convert.ToString(row["Organization"]);
					Data.OsLicense.User = System.Convert.ToString(row["User"]);
				}

				Data.UserSettings = null;
				if ( set.Tables["UserAccount"].Rows.Count > 0 )
				{
					row = set.Tables["UserAccount"].Rows[0];
					Data.UserSettings = new UserAccount();
					Data.UserSettings.FullName = System.Convert.ToString(row["FullName"]);
					// The pieces are kept exactly as split, so "Admins,Users" gives two groups and
					// an empty value gives one empty string.
					string groupList = System.Convert.ToString(row["Groups"]);
					string[] splitList = groupList.Split(',');
					Data.UserSettings.Groups = new ArrayList();
					foreach ( string s in splitList )
					{
						Data.UserSettings.Groups.Add(s);
					}
					// The enum is stored as its int in the clone, not as the three flags used in
					// the database.
					Data.UserSettings.PasswordSetting = (UserAccount.UserPasswordSetting) System.Convert.ToInt32(row["PasswordSetting"]);
					Data.UserSettings.Username = System.Convert.ToString(row["Username"]);
					Data.UserSettings.password = System.Convert.ToString(row["Password"]);
				}
				// The suffix table is rebuilt even when empty, so DnsSuffix is never null after a
				// successful Clone; a repeated order value makes Hashtable.Add throw.
				Data.DnsSuffix = new Hashtable();
				if ( set.Tables["DNSSuffix"].Rows.Count >0 )
				{
					foreach( DataRow row2 in set.Tables["DNSSuffix"].Rows )
					{
						// Column names here are the lowercase ones from the schema and must match
						// GetDataSet exactly.
						Data.DnsSuffix.Add(ExpressDatabase.ConvertInt(row2["order"]), ExpressDatabase.ConvertString(row2["dns_suffix"]));
					}
				}
				Data.StaticRoutes = new ArrayList();
				foreach( DataRow row3 in set.Tables["StaticRouting"].Rows )
				{
					StaticRouting sr = new StaticRouting();
					sr.Destination = ExpressDatabase.ConvertString(row3["destination"]);
					sr.Netmask = ExpressDatabase.ConvertString(row3["netmask"]);
					sr.Gateway = ExpressDatabase.ConvertString(row3["gateway"]);
					sr.Interface = ExpressDatabase.ConvertString(row3["interface"]);
					sr.Metric = ExpressDatabase.ConvertInt(row3["metric"]);
					sr.Flag = ExpressDatabase.ConvertString(row3["flag"]);
					sr.Ref = ExpressDatabase.ConvertInt(row3["ref"]);
					sr.Use = ExpressDatabase.ConvertInt(row3["use"]);
					Data.StaticRoutes.Add(sr);
				}
				Data.NicConfigurations = new ArrayList();
				// NIC entries get only Identity here; job, condition and task are stamped later by
				// the loops in Add and Update.
				foreach ( DataRow row2 in set.Tables["NicConfiguration"].Rows )
				{
					NicConfiguration nic = new NicConfiguration();
					nic.Identity = Identity;
					nic.NicId = System.Convert.ToInt32(row2["nicId"]);
					nic.IpMethod = (Nic.IpAssignment) System.Convert.ToInt32(row2["IpMethod"]);
					nic.DomainSuffix = System.Convert.ToString(row2["DomainSuffix"]);
					nic.NetBIOS = ExpressDatabase.ConvertInt(row2["NetBIOS"]);
					int dnsIp = ExpressDatabase.ConvertInt(row2["DnsIpMethod"]);
					nic.DnsIpMethod = (dnsIp == 1 ? Nic.IpAssignment.DHCP : Nic.IpAssignment.Static );
					int winsIp = ExpressDatabase.ConvertInt(row2["WinsIpmethod"]);
					nic.WinsIpMethod = (winsIp == 1 ? Nic.IpAssignment.DHCP : Nic.IpAssignment.Static );
					// Each list is rebuilt from the comma-joined text of GetCloneData; empty text
					// gives an empty list, and an unparsable piece throws and ends Clone.
					string ipList = System.Convert.ToString(row2["Wins"]);
					nic.Wins = new ArrayList();
					if ( ipList.Length > 0 )
					{

						string[] splitList = ipList.Split(',');
						foreach ( string s in splitList )
						{
							nic.Wins.Add( IPAddress.Parse(s) );
						}
					}
					ipList = System.Convert.ToString(row2["Dns"]);
					nic.Dns = new ArrayList();
					if ( ipList.Length > 0 )
					{

						string[] splitList = ipList.Split(',');
						foreach ( string s in splitList )
						{
							nic.Dns.Add( IPAddress.Parse(s) );
						}
					}
					ipList = System.Convert.ToString(row2["Gateway"]);
					nic.Gateway = new ArrayList();
					if ( ipList.Length > 0 )
					{

						string[] splitList = ipList.Split(',');
						foreach ( string s in splitList )
						{
							nic.Gateway.Add( IPAddress.Parse(s) );
						}
					}
					nic.IpAddress = new ArrayList();
					// Interface rows are matched to their NIC by NicId, as Load does with table 3.
					foreach ( DataRow row3 in set.Tables["IpInterface"].Rows )
					{
						int rowNicID = System.Convert.ToInt32(row3["NicId"]);
						if ( rowNicID == nic.NicId )
						{
							IpInterface ip = new IpInterface();
							string address = System.Convert.ToString(row3["Address"]);
							if ( address.Length > 0 )
							{
								ip.Address = IPAddress.Parse( address );
							}
							address = System.Convert.ToString(row3["Broadcast"]);
							if ( address.Length > 0 )
							{
								ip.Broadcast = IPAddress.Parse( address );
							}
							ip.Name = System.Convert.ToString(row3["Name"]);
							address = System.Convert.ToString(row3["Netmask"]);
							if ( address.Length > 0 )
							{
								ip.Netmask = IPAddress.Parse( address );
							}
							ip.State = (IpInterface.InterfaceState) System.Convert.ToInt32(row3["State"]);
							nic.IpAddress.Add(ip);
						}
					}
					Data.NicConfigurations.Add( nic );
				}
			}
			catch ( Exception e )
			{
				// The exception details go to StoreErrorMessage so the caller can read them after
				// the false result.
				StoreErrorMessage(ref e);
				returnVal = false;
			}

			return returnVal;
		}
		
		/// <summary>
		/// Writes the task's state into the schema of GetDataSet, one table per section, and
		/// returns the XML passed through AESPassword.Encrypt. Data.NicConfigurations and each
		/// NIC's Wins, Dns, Gateway and IpAddress lists are read without null checks.
		/// </summary>
		public override string GetCloneData()
		{
			// Rows.Add with an object array fills columns by position, so every array below must
			// follow the column order declared in GetDataSet.
			DataSet set = GetDataSet();

			// Seven values for the seven main columns; the reboot flag is written as 1 or 0
			// because that column is an int.
			set.Tables["ConfigureTask"].Rows.Add(new Object[] {
				Data.DomainMember,
				Data.DomainName,
				Data.DNSDomain,
				Data.domainUsername,
				Data.domainPassword,
				(Data.Reboot ? 1 : 0),
				reconfig
			});
			// No row is written for a null section, and Clone reads an empty table back as null.
			if ( NameRange != null )
			{
				set.Tables["ComputerNameRange"].Rows.Add(new Object[] {
					NameRange.FixedText,
					(int) NameRange.Type,
					NameRange.VariableNumber,
					NameRange.VariableText,
					NameRange.VariableType,
					NameRange.HeadingZeros
				});
			}
			if ( Data.Netware != null )
			{
				set.Tables["NetwareSettings"].Rows.Add(new Object[] {
					Data.Netware.PreferredServer,
					Data.Netware.PreferredTree,
					Data.Netware.NdsContext,
					Data.Netware.Username,
					(int) Data.Netware.Login,
					Data.Netware.RunScripts
				});
			}
			if ( Data.OsLicense != null )
			{
				set.Tables["OSLicense"].Rows.Add(new Object[] {
					Data.OsLicense.User,
					Data.OsLicense.Organization,
					Data.OsLicense.Key
				});
			}
			// Groups are comma-joined so Clone can split them again; "Admins,Users" round-trips to
			// two entries.
			if ( Data.UserSettings != null )
			{
				string groups = "";
				foreach ( String s in Data.UserSettings.Groups )
				{
					groups += s + ',';
				}
				if ( groups.Length > 0 )
				{
					groups = groups.Remove( groups.Length-1, 1 ); //get rid of trailing
				}
				set.Tables["UserAccount"].Rows.Add(new Object[] {
					Data.UserSettings.Username,
					Data.UserSettings.FullName,
					Data.UserSettings.password,
					groups,
					(int) Data.UserSettings.PasswordSetting
				});
			}

			// DNS suffix
			if( Data.DnsSuffix != null )
			{
				// Each entry becomes a row of suffix and order; a key that is not an int or digit
				// string makes int.Parse throw.
				IDictionaryEnumerator DSuffix = Data.DnsSuffix.GetEnumerator();
				while( DSuffix.MoveNext() )
				{
					set.Tables["DNSSuffix"].Rows.Add(new Object[] {
						DSuffix.Value.ToString(),
						int.Parse(DSuffix.Key.ToString())
					});
				}
			}

			// Static routing
			if( Data.StaticRoutes != null )
			{
				ArrayList sr = Data.StaticRoutes;
				foreach(StaticRouting staticRt in sr)
				{
					object[] dataRow = new Object[] {
													staticRt.Destination,
													staticRt.Netmask,
													staticRt.Gateway,
													staticRt.Interface,
													staticRt.Metric,
													staticRt.Flag,
													staticRt.Ref,
													staticRt.Use
					};
					set.Tables["StaticRouting"].Rows.Add(dataRow);
				}
			}

			// Each NIC's address lists are comma-joined with the trailing comma removed, so two
			// WINS servers become one "a,b" string that Clone splits.
			foreach ( NicConfiguration nic in Data.NicConfigurations )
			{
				string winsList = "";
				foreach ( IPAddress ip in nic.Wins )
				{
					winsList += ip.ToString() + ',';
				}
				if ( winsList.Length > 0 )
				{
					winsList = winsList.Remove( winsList.Length-1, 1 ); //get rid of trailing
				}
				string dnsList = "";
				foreach ( IPAddress ip in nic.Dns )
				{
					dnsList += ip.ToString() + ',';
				}
				if ( dnsList.Length > 0 )
				{
					dnsList = dnsList.Remove( dnsList.Length-1, 1 ); //get rid of trailing
				}
				string gatewayList = "";
				foreach ( IPAddress ip in nic.Gateway )
				{
					gatewayList += ip.ToString() + ',';
				}
				if ( gatewayList.Length > 0 )
				{
					gatewayList = gatewayList.Remove( gatewayList.Length-1, 1 ); //get rid of trailing
				}
				// Nine values for the nine NIC columns; the DNS and WINS methods are stored as 1
				// for DHCP and 0 otherwise, matching how Clone reads them.
				set.Tables["NicConfiguration"].Rows.Add(new Object[] {
					nic.NicId,
					(int) nic.IpMethod,
					winsList,
					dnsList,
					gatewayList,
					nic.DomainSuffix,
					nic.NetBIOS,
					nic.DnsIpMethod == Nic.IpAssignment.DHCP ? 1 : 0,
					nic.WinsIpMethod == Nic.IpAssignment.DHCP ? 1 : 0,
				} );
				// Each interface is written as its own row keyed by the NIC id; a null address
				// becomes a missing value, which Clone reads back as an empty string and skips.
				foreach ( IpInterface ip in nic.IpAddress )
				{
					set.Tables["IpInterface"].Rows.Add(new Object[] {
						nic.NicId,
						ip.Address == null ? null : ip.Address.ToString(),
						ip.Netmask == null ? null : ip.Netmask.ToString(),
						ip.Broadcast == null ? null : ip.Broadcast.ToString(),
						ip.Name,
						(int) ip.State
					});
				}
			}
			// GetXml gives the data without schema, which is why Clone reads it into a schema
			// built by GetDataSet.
			string cloneData = set.GetXml();
			
			return AESPassword.Encrypt(cloneData);
		}	

		/// <summary>
		/// Builds the empty nine-table schema shared by GetCloneData and Clone. Table and column
		/// names are looked up by string in Clone, and column order fixes the positional arrays in
		/// GetCloneData, so a change here needs matching changes in both.
		/// </summary>
		private DataSet GetDataSet()
		{
			DataSet set = new DataSet("ConfigureTask");
			// Seven columns, one row per clone: the domain settings, reboot flag and reconfig
			// value.
			DataTable t1 = set.Tables.Add();
			t1.TableName = "ConfigureTask";
			t1.Columns.Add("DomainMember", typeof(int));
			t1.Columns.Add("DomainName", typeof(string));
			t1.Columns.Add("DNSDomain", typeof(string));
			t1.Columns.Add("DomainUsername", typeof(string));
			t1.Columns.Add("DomainPassword", typeof(string));
			t1.Columns.Add("reboot_after_config", typeof(int));
			t1.Columns.Add("reconfig", typeof(int));

			DataTable t2 = set.Tables.Add();
			t2.TableName = "ComputerNameRange";
			t2.Columns.Add("FixedText", typeof(string));
			t2.Columns.Add("TextType", typeof(int));
			t2.Columns.Add("VariableNumber", typeof(uint));
			t2.Columns.Add("VariableText", typeof(string));
			t2.Columns.Add("VariableType", typeof(int));
			t2.Columns.Add("HeadingZeros", typeof(int));

			DataTable t3 = set.Tables.Add();
			t3.TableName = "NetwareSettings";
			t3.Columns.Add("PreferredServer", typeof(string));
			t3.Columns.Add("PreferredTree", typeof(string));
			t3.Columns.Add("NdsContext", typeof(string));
			t3.Columns.Add("Username", typeof(string));
			t3.Columns.Add("LoginType", typeof(int));
			t3.Columns.Add("RunScripts", typeof(bool));

			DataTable t4 = set.Tables.Add();
			t4.TableName = "OSLicense";
			t4.Columns.Add("User", typeof(string));
			t4.Columns.Add("Organization", typeof(string));
			t4.Columns.Add("Key", typeof(string));

			DataTable t5 = set.Tables.Add();
			t5.TableName = "UserAccount";
			t5.Columns.Add("Username", typeof(string));
			t5.Columns.Add("FullName", typeof(string));
			t5.Columns.Add("Password", typeof(string));
			t5.Columns.Add("Groups", typeof(string));
			t5.Columns.Add("PasswordSetting", typeof(int));
			
			// One row per NIC; Wins, Dns and Gateway hold comma-joined address strings rather than
			// child rows.
			DataTable t6 = set.Tables.Add();
			t6.TableName = "NicConfiguration";
			t6.Columns.Add("NicId", typeof(int));
			t6.Columns.Add("IpMethod", typeof(int));
			t6.Columns.Add("Wins", typeof(string));
			t6.Columns.Add("Dns", typeof(string));
			t6.Columns.Add("Gateway", typeof(string));
			t6.Columns.Add("DomainSuffix", typeof(string));
			t6.Columns.Add("NetBIOS", typeof(int));
			t6.Columns.Add("DnsIpMethod", typeof(int));
			t6.Columns.Add("WinsIpmethod", typeof(int));
			
			DataTable t7 = set.Tables.Add();
			t7.TableName = "IpInterface";
			t7.Columns.Add("NicId", typeof(int));
			t7.Columns.Add("Address", typeof(string));
			t7.Columns.Add("Netmask", typeof(string));
			t7.Columns.Add("Broadcast", typeof(string));
			t7.Columns.Add("Name", typeof(string));
			t7.Columns.Add("State", typeof(int));

			// Suffixes are stored as text with their order so the Hashtable can be rebuilt with
			// the same keys.
			DataTable t8 = set.Tables.Add();
			t8.TableName = "DNSSuffix";
			t8.Columns.Add("dns_suffix", typeof(string));
			t8.Columns.Add("order", typeof(int));

			DataTable t9 = set.Tables.Add();
			t9.TableName = "StaticRouting";
			t9.Columns.Add("destination", typeof(string));
			t9.Columns.Add("netmask", typeof(string));
			t9.Columns.Add("gateway", typeof(string));
			t9.Columns.Add("interface", typeof(string));
			t9.Columns.Add("metric", typeof(int));
			t9.Columns.Add("flag", typeof(string));
			t9.Columns.Add("ref", typeof(int));
			t9.Columns.Add("use", typeof(int));
			
			return set; 
		}
	}
}
