using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using Brareza.DSSDK;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;

namespace Brareza.DSSDK.Task
{
	/// <summary>
	/// Represents a computer account configuration job.
	/// </summary>
	[GuidAttribute("6048760F-B000-4fdb-8D24-21DE8B091538")]
	public sealed class ComputerConfigurationData : AxConfiguration
	{
		private string computerName = "";
		/// <summary>
		/// Gets or sets the ComputerName value.
		/// </summary>
		public string ComputerName
		{
			get { return computerName; }
			set
			{
				computerName = value;
			}
		}

		private string hostname = "";
		/// <summary>
		/// Gets or sets the Hostname value.
		/// </summary>
		public string Hostname
		{
			get { return hostname; }
			set
			{
				hostname = value;
			}
		}

		private int jobId;
		/// <summary>
		/// Gets or sets the JobId value.
		/// </summary>
		public int JobId
		{
			get { return jobId; }
			set
			{
				if (Job.IsJobId(value))
				{
					jobId = value;
				}
			}
		}

		private int condition;
		/// <summary>
		/// Gets or sets the Condition value.
		/// </summary>
		public int Condition
		{
			get { return condition; }
			set
			{
				if (condition > -1)
				{
					condition = value;
				}
			}
		}

		private int task;
		/// <summary>
		/// Gets or sets the Task value.
		/// </summary>
		public int Task
		{
			get { return task; }
			set
			{
				if (value > -1)
				{
					task = value;
				}
			}
		}

		private int computerId;
		/// <summary>
		/// Gets or sets the ComputerId value.
		/// </summary>
		public int ComputerId
		{
			get { return computerId; }
			set
			{
				if (Computer.IsComputerId(value))
				{
					computerId = value;
				}
			}
		}

		/// <summary>
		/// The default constructor.
		/// </summary>
		public ComputerConfigurationData()
		{
		}

		/// <summary>
		/// Loads the saved computer account configuration data.
		/// </summary>
		/// <param name="jobId">The configuration job identifier.</param>
		/// <param name="condition">The configuration condition.</param>
		/// <param name="task">The configuration task.</param>
		/// <param name="computerId">The computer identifier.</param>
		/// <returns>True if load was successful</returns>
		/// <overloads>This method has two overloads.</overloads>
		/// <remarks>All properties will be cleared and reset.</remarks>
		/// <example>This sample shows how to call the <see cref="Load(int,int,int,int)"/> method.
		/// <code>
		/// C#
		/// int jobId = 1;
		/// int condition = -1;
		/// int task = -1;
		/// int computerId = 1;
		/// 
		/// ComputerConfigurationData configData = new ComputerConfigurationData();
		/// configData.Load(jobId, condition, task, computerId);
		/// </code>
		/// </example>
		public bool Load(int jobId, int condition, int task, int computerId)
		{
			// The four keys are stored straight into the fields, bypassing the property setters
			// and their checks, so Load can run with any values the caller passes.
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;
			this.computerId = computerId;

			// The parameterless Load reads these four fields as the stored-procedure keys.
			return Load();
		}

		/// <summary>
		/// Loads the saved computer account configuration data.
		/// </summary>
		/// <returns>True if load was successful</returns>
		/// <example>This sample shows how to create a new <see cref="ComputerConfigurationData"/> object and call the Load() method.
		/// <code>
		/// C#
		/// ComputerConfigurationData configData = new ComputerConfigurationData();
		/// configData.Load();
		/// </code>
		/// </example>
		/// <remarks>The JobId, Condition, Task, and ComputerId properties must be set prior to calling this method.  All properties
		/// will be cleared and reset. </remarks>
		public bool Load()
		{
			// Demand runs before any database access, so a caller without rights gets no data at
			// all.
			DeploymentServerIdentity.Demand(Identity);

			bool ret = false;
			DataSet ds = new DataSet();
			string[] fields = new string[] { "job",
											   "condition",
											   "task",
											   "computer" };

			// These values must stay in the same order as the names in fields, because the two
			// arrays are paired by position.
			object[] values = new object[] { jobId,
											   condition,
											   task,
											   computerId };

			if (Database.GetDataSet("wc_sel_computer_configuration", fields, values, ref ds))
			{
				// Load reads only the first row of the first table as the computer settings.
				// Tables 1 and 2 must hold the DNS suffixes and static routes in that order.
				DataRow dr = ds.Tables[0].Rows[0];

				// computer
				computerName = ExpressDatabase.ConvertString(dr["computer_name"]);
				hostname = ExpressDatabase.ConvertString(dr["ip_hostname"]);

				// membership
				domainMember = (DomainMembership) ExpressDatabase.ConvertInt(dr["domain_member"]);
				// For a workgroup only the name is read, and dnsDomain keeps whatever value it had
				// before.
				if (domainMember == DomainMembership.Workgroup)
				{
					domainName = ExpressDatabase.ConvertString(dr["domain_name"]);
				}
				else
				{
					domainName = ExpressDatabase.ConvertString(dr["domain_name"]);
					dnsDomain = ExpressDatabase.ConvertString(dr["msnet_dns_domain"]);
					// The OU is appended only for Domain membership with a non-empty OU, and only
					// to names that are non-empty. For example, domain "corp" with OU "ou1"
					// becomes "corp/ou1".
					if (domainMember == DomainMembership.Domain && !ExpressDatabase.ConvertString(dr["msnet_domain_ou"]).Equals(""))
					{
						if (!domainName.Equals(""))
							domainName = domainName + "/" + ExpressDatabase.ConvertString(dr["msnet_domain_ou"]);
						if (!dnsDomain.Equals(""))
							dnsDomain = dnsDomain + "/" + ExpressDatabase.ConvertString(dr["msnet_domain_ou"]);
					}
				}

				// netware
				netware = new NetwareSettings();
				netware.Login = (NetwareSettings.LoginType) ExpressDatabase.ConvertInt(dr["nw_login_to_tree"]);
				netware.NdsContext = ExpressDatabase.ConvertString(dr["nw_nds_context"]);
				netware.PreferredServer = ExpressDatabase.ConvertString(dr["nw_pref_server"]);
				netware.PreferredTree = ExpressDatabase.ConvertString(dr["nw_pref_tree"]);
				netware.RunScripts = (ExpressDatabase.ConvertInt(dr["nw_run_scripts"]) == 1);
				netware.Username = ExpressDatabase.ConvertString(dr["nw_user_name"]);

				// license
				osLicense = new OSLicense();
				osLicense.Key = ExpressDatabase.ConvertString(dr["lic_os_key"]);
				osLicense.Organization = ExpressDatabase.ConvertString(dr["lic_os_org"]);
				osLicense.User = ExpressDatabase.ConvertString(dr["lic_os_user"]);

				// user
				int ua_must_change = ExpressDatabase.ConvertInt(dr["ua_must_change"]);
				int ua_cannot_change = ExpressDatabase.ConvertInt(dr["ua_cannot_change"]);
				int ua_pw_never_expires = ExpressDatabase.ConvertInt(dr["ua_pw_never_expires"]);

				userSettings = new UserAccount();
				userSettings.FullName = ExpressDatabase.ConvertString(dr["ua_fullname"]);

				userSettings.Groups = new ArrayList();
				// Groups are stored as one comma-separated string. Empty pieces from ",," or a
				// trailing comma are dropped, so "a,,b," yields two groups.
				string[] groups = ExpressDatabase.ConvertString(dr["ua_groups"]).Split(new char[] { ',' });
				foreach (string s in groups)
				{
					if (s.Length > 0)
						userSettings.Groups.Add(s);
				}

				// The three stored flags map back to one PasswordSetting. Any combination not
				// listed, such as all zeros, leaves PasswordSetting at its default from the new
				// UserAccount.
				if (ua_must_change == 0 && ua_cannot_change == 1 && ua_pw_never_expires == 0)
				{
					userSettings.PasswordSetting = UserAccount.UserPasswordSetting.CannotChange;
				}
				else if (ua_must_change == 0 && ua_cannot_change == 1 && ua_pw_never_expires == 1)
				{
					userSettings.PasswordSetting = UserAccount.UserPasswordSetting.CannotChangeNeverExpires;
				}
				else if (ua_must_change == 1 && ua_cannot_change == 0 && ua_pw_never_expires == 0)
				{
					userSettings.PasswordSetting = UserAccount.UserPasswordSetting.MustChange;
				}
				else if (ua_must_change == 0 && ua_cannot_change == 0 && ua_pw_never_expires == 1)
				{
					userSettings.PasswordSetting = UserAccount.UserPasswordSetting.NeverExpires;
				}

				userSettings.username = ExpressDatabase.ConvertString(dr["ua_username"]);
				userSettings.password = ExpressDatabase.ConvertString(dr["ua_password"]);

				domainUsername = ExpressDatabase.ConvertString(dr["msnet_domain_username"]);
				domainPassword = ExpressDatabase.ConvertString(dr["msnet_domain_password"]);

				// reboot
				Reboot = (ExpressDatabase.ConvertInt(dr["reboot_after_config"]) == 1);


				//dns suffix
				dnsSuffix = new Hashtable();

				// Suffixes are keyed by their order column. Hashtable.Add throws ArgumentException
				// if two rows share the same order.
				foreach (DataRow dnsSuffixRow in ds.Tables[1].Rows)
				{
					dnsSuffix.Add(ExpressDatabase.ConvertInt(dnsSuffixRow["order"]), ExpressDatabase.ConvertString(dnsSuffixRow["dns_suffix"]));
				}
				//static routes
				staticRoutes = new ArrayList();
				foreach (DataRow staticRouteRow in ds.Tables[2].Rows)
				{
					StaticRouting staticRoute = new StaticRouting();
					staticRoute.Destination = ExpressDatabase.ConvertString(staticRouteRow["destination"]);
					staticRoute.Netmask = ExpressDatabase.ConvertString(staticRouteRow["netmask"]);
					staticRoute.Gateway = ExpressDatabase.ConvertString(staticRouteRow["gateway"]);
					staticRoute.Interface = ExpressDatabase.ConvertString(staticRouteRow["interface"]);
					staticRoute.Metric = ExpressDatabase.ConvertInt(staticRouteRow["metric"]);
					staticRoute.Flag = ExpressDatabase.ConvertString(staticRouteRow["flag"]);
					staticRoute.Ref = ExpressDatabase.ConvertInt(staticRouteRow["ref"]);
					staticRoute.Use = ExpressDatabase.ConvertInt(staticRouteRow["use"]);

					staticRoutes.Add(staticRoute);
				}

				// nics
				NicConfigurationData data = new NicConfigurationData();
				// NIC settings are loaded separately with the same four keys.
				nicConfigurations = data.Load(jobId, condition, task, computerId);

				ret = true;
			}

			return ret;
		}

		/// <summary>
		/// Updates the database with the computer configuration account data.
		/// </summary>
		/// <param name="jobId">The configuration job identifier.</param>
		/// <param name="condition">The configuration condition.</param>
		/// <param name="task">The configuration task.</param>
		/// <param name="computerId">The computer identifier.</param>
		/// <param name="computerName">The computer name.</param>
		/// <param name="hostname">The computer hostname.</param>
		/// <param name="domainMember">The computer domain membership type.</param>
		/// <param name="domainName">The existing domain or workgroup name.</param>
		/// <param name="netware">The Netware settings.</param>
		/// <param name="osLicense">The OS license settings.</param>
		/// <param name="userSettings">The user account settings.</param>
		/// <param name="domainUsername">The domain username.</param>
		/// <param name="domainPassword">The domain password.</param>
		public bool Update(int jobId, int condition, int task, int computerId,
							  string computerName, string hostname,
							  DomainMembership domainMember, string domainName,
							  NetwareSettings netware, OSLicense osLicense, UserAccount userSettings, string domainUsername, string domainPassword)
		{
			// This overload never sets dnsDomain, so the value saved is whatever the instance
			// already holds.
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;
			this.computerId = computerId;
			this.computerName = computerName;
			this.hostname = hostname;
			this.domainMember = domainMember;
			this.domainName = domainName;
			this.netware = netware;
			this.osLicense = osLicense;
			this.userSettings = userSettings;
			this.domainUsername = domainUsername;
			this.domainPassword = domainPassword;

			return Update();
		}


		/// <summary>
		/// Updates the database with the computer configuration account data.
		/// </summary>
		/// <param name="jobId">The configuration job identifier.</param>
		/// <param name="condition">The configuration condition.</param>
		/// <param name="task">The configuration task.</param>
		/// <param name="computerId">The computer identifier.</param>
		/// <param name="computerName">The computer name.</param>
		/// <param name="hostname">The computer hostname.</param>
		/// <param name="domainMember">The computer domain membership type.</param>
		/// <param name="domainName">The existing domain or workgroup name.</param>
		/// <param name="netware">The Netware settings.</param>
		/// <param name="osLicense">The OS license settings.</param>
		/// <param name="userSettings">The user account settings.</param>
		/// <param name="domainUsername">The domain username.</param>
		/// <param name="domainPassword">The domain password.</param>
		/// <param name="dnsDomain">The dns domain.</param>
		public bool Update(int jobId, int condition, int task, int computerId,
			string computerName, string hostname,
			DomainMembership domainMember, string domainName,
			NetwareSettings netware, OSLicense osLicense, UserAccount userSettings, string domainUsername, string domainPassword, string dnsDomain)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;
			this.computerId = computerId;
			this.computerName = computerName;
			this.hostname = hostname;
			this.domainMember = domainMember;
			this.domainName = domainName;
			this.netware = netware;
			this.osLicense = osLicense;
			this.userSettings = userSettings;
			this.domainUsername = domainUsername;
			this.domainPassword = domainPassword;
			this.dnsDomain = dnsDomain;

			return Update();
		}

		/// <summary>
		/// Updates the database with the computer configuration account data.
		/// </summary>
		/// <returns>True if update was successful</returns>		
		public bool Update()
		{
			// Update needs the ConfigureTask permission for this job, which is stricter than the
			// identity check in Load.
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.ConfigureTask, jobId);

			bool ret = false;

			string[] fields = new string[] {"job",
											 "condition",
											 "task",
											 "computer",
											 "computer_name",
											 "ip_hostname",
											 "domain_member",
											 "domain_name",
											 "nw_pref_server",
											 "nw_pref_tree",
											 "nw_nds_context",
											 "nw_username",
											 "nw_login_to_tree",
											 "nw_run_scripts",
											 "lic_os_user",
											 "lic_os_org",
											 "lic_os_key",
											 "ua_username",
											 "ua_full_name",
											 "ua_groups",
											 "ua_password",
											 "ua_must_change",
											 "ua_cannot_change",
											 "ua_pw_never_expires",
											 "msnet_domain_username",
											 "msnet_domain_password",
											 "msnet_dns_domain",
											 "reboot_after_config"};

			// Booleans are written to the database as 1 or 0.
			int reboot = Reboot ? 1 : 0;

			// Null settings objects are replaced with defaults before their members are read, so
			// Update does not throw on them. The defaults are also kept on the instance.
			if (netware == null)
			{
				netware = new NetwareSettings();
			}

			int runScripts = netware.RunScripts ? 1 : 0;

			if (osLicense == null)
			{
				osLicense = new OSLicense();
			}
			if (userSettings == null)
			{
				userSettings = new UserAccount();
			}

			// This is the reverse of the mapping in Load. A setting not listed in the switch is
			// saved as all three flags 0.
			int ua_must_change = 0;
			int ua_cannot_change = 0;
			int ua_pw_never_expires = 0;

			switch (userSettings.PasswordSetting)
			{
				case UserAccount.UserPasswordSetting.CannotChange:
					{
						ua_must_change = 0;
						ua_cannot_change = 1;
						ua_pw_never_expires = 0;
						break;
					}
				case UserAccount.UserPasswordSetting.CannotChangeNeverExpires:
					{
						ua_must_change = 0;
						ua_cannot_change = 1;
						ua_pw_never_expires = 1;
						break;
					}
				case UserAccount.UserPasswordSetting.MustChange:
					{
						ua_must_change = 1;
						ua_cannot_change = 0;
						ua_pw_never_expires = 0;
						break;
					}
				case UserAccount.UserPasswordSetting.NeverExpires:
					{
						ua_must_change = 0;
						ua_cannot_change = 0;
						ua_pw_never_expires = 1;
						break;
					}
			}

			string groups = "";
			foreach (string s in userSettings.Groups)
			{
				groups = groups + s + ',';
			}

			// The trailing comma is removed, so groups "a" and "b" are saved as "a,b". No groups
			// are saved as "".
			if (groups.Length > 0)
				groups = groups.Remove(groups.Length - 1, 1);

			// The order must match fields exactly, because names and values are paired by index.
			object[] values = new object[] { jobId,
											   condition,
											   task,
											   computerId,
											   computerName,
											   hostname,
											   (int)domainMember,
											   domainName,
											   netware.PreferredServer,
											   netware.PreferredTree,
											   netware.NdsContext,
											   netware.Username,
											   (int)netware.Login,
											   runScripts,
											   osLicense.User,
											   osLicense.Organization,
											   osLicense.Key,
											   userSettings.username,
											   userSettings.FullName,
											   groups,
											   userSettings.password,
                                               ua_must_change,
                                               ua_cannot_change,
                                               ua_pw_never_expires,
											   domainUsername,
											   domainPassword,
											   dnsDomain,
											   reboot };

			int updated = Database.ExecuteNonQuery("wc_upd_computer_configuration", fields, values);
			if (updated == 0)
			{
				errorMessage = Database.ErrorMessage;
			}
			// Child rows are rewritten only when the main row was updated.
			ret = (updated > 0);

			//update dns suffix
			if (ret)
			{
				fields = new string[] { "job",
											 "condition",
											 "task",
											 "computer"};
				values = new object[] { jobId,
											   condition,
											   task,
											   computerId};
				// Existing suffix rows are deleted before re-inserting, so the saved set always
				// mirrors dnsSuffix. The result of this delete is not checked.
				this.Database.ExecuteNonQuery("wc_del_dnsSuffixItem", fields, values);

				fields = new string[] { "job",
											 "condition",
											 "task",
											 "computer",
											 "dnsSuffix",
											 "order"};

				IDictionaryEnumerator iEnum = dnsSuffix.GetEnumerator();
				while (iEnum.MoveNext())
				{
					// Keys go back through ToString and int.Parse, so a non-integer key throws
					// FormatException here.
					values = new object[] { jobId,
											   condition,
											   task,
											   computerId,
											   iEnum.Value.ToString(),
											   int.Parse(iEnum.Key.ToString())};
					// A failed insert marks the update as failed but the loop continues, and
					// errorMessage keeps only the last failure.
					if (this.Database.ExecuteNonQuery("wc_ins_dnsSuffixItem", fields, values) == 0)
					{
						ret = false;
						errorMessage = this.Database.ErrorMessage;
					}


				}
				// Static routes are rewritten only if every suffix insert succeeded.
				if (ret)
				{
					fields = new string[] { "job",
											 "condition",
											 "task",
											 "computer"};
					values = new object[] { jobId,
											   condition,
											   task,
											   computerId};
					this.Database.ExecuteNonQuery("wc_del_static_routes_config_items", fields, values);
					fields = new string[] { "job",
											 "condition",
											 "task",
											 "computer",
											 "destination",
											 "netmask",
											 "gateway",
											 "interface",
											 "metric",
											 "flag",
											 "ref",
											 "use"};
					try
					{
						//insert static routes
						foreach (StaticRouting staticRoute in StaticRoutes)
						{
							values = new object[] { jobId,
												   condition,
												   task,
												   computerId,
												   staticRoute.Destination,
												   staticRoute.Netmask,
												   staticRoute.Gateway,
												   staticRoute.Interface,
												   staticRoute.Metric,
												   staticRoute.Flag,
												   staticRoute.Ref,
												   staticRoute.Use};
							if (this.Database.ExecuteNonQuery("wc_ins_static_routes_config_item", fields, values) == 0)
							{
								ret = false;
								errorMessage = this.Database.ErrorMessage;
							}
						}
					}
					catch (InvalidCastException)
					{
						ret = false;
						errorMessage = this.Database.ErrorMessage;
					}
				}
				// NIC updates run whenever the main row was updated, even if a suffix or route
				// step failed. Each NIC gets this instance's Identity before its own Update.
				foreach (NicConfigurationData data in nicConfigurations)
				{
					data.Identity = Identity;
					if (!data.Update())
					{
						ret = false;
					}
				}


			}

			return ret;
		}

		/// <summary>
		/// Adds a network interface configuration to the computer configuration.
		/// </summary>
		public int AddNicConfiguration()
		{
			// The new NIC takes its keys and Identity from this instance, so these fields should
			// be set before calling this method.
			NicConfigurationData data = new NicConfigurationData();

			data.JobId = jobId;
			data.Condition = condition;
			data.Task = task;
			data.ComputerId = computerId;
			data.Identity = Identity;

			// The return value is the index that ArrayList.Add gives the new entry.
			return NicConfigurations.Add(data);
		}

		/// <summary>
		/// Gets a <see cref="ConfigureTask"/> object that represents the configuration information in this instance.
		/// </summary>
		/// <returns>The <see cref="ConfigureTask"/> instance.</returns>
		public ConfigureTask GetConfigureTask()
		{
			return (ConfigureTask) this;
		}

		/// <summary>
		/// Converts a <see cref="ComputerConfigurationData"/> object to a <see cref="ConfigureTask"/> object.
		/// </summary>
		/// <param name="configData">The <see cref="ComputerConfigurationData"/> instance being converted.</param>
		/// <returns>The <see cref="ConfigureTask"/> instance this <see cref="ComputerConfigurationData"/> converts to.</returns>
		public static explicit operator ConfigureTask(ComputerConfigurationData configData)
		{
			ConfigureTask configTask = new ConfigureTask();
			configTask.Identity = configData.Identity;

			configTask.Data.DomainMember = configData.DomainMember;
			configTask.Data.DomainName = configData.DomainName;
			configTask.Data.DNSDomain = configData.DNSDomain;

			configTask.Data.Netware = configData.Netware;

			foreach (NicConfigurationData nicData in configData.NicConfigurations)
			{
				configTask.Data.NicConfigurations.Add((NicConfiguration) nicData);
			}

			configTask.Data.OsLicense = configData.OsLicense;
			configTask.Data.UserSettings = configData.UserSettings;
			configTask.Data.domainUsername = configData.domainUsername;
			configTask.Data.domainPassword = configData.domainPassword;

			// The computer name becomes the fixed text of a fresh range, with no variable part
			// set.
			configTask.NameRange = new ComputerNameRange();
			configTask.NameRange.FixedText = configData.ComputerName;

			configTask.Data.DnsSuffix = configData.dnsSuffix;
			configTask.Data.StaticRoutes = configData.staticRoutes;

			return configTask;
		}

		/// <summary>
		/// Gets a <see cref="Configuration"/> object that represents the configuration information in this instance.
		/// </summary>
		/// <returns>The <see cref="Configuration"/> instance.</returns>
		public Configuration GetConfiguration()
		{
			return (Configuration) this;
		}

		/// <summary>
		/// Converts a <see cref="ComputerConfigurationData"/> object to a <see cref="Configuration"/> object.
		/// </summary>
		/// <param name="configData">The <see cref="ComputerConfigurationData"/> instance being converted.</param>
		/// <returns>The <see cref="Configuration"/> instance this <see cref="ComputerConfigurationData"/> converts to.</returns>
		public static explicit operator Configuration(ComputerConfigurationData configData)
		{
			Configuration configTask = new Configuration();
			configTask.Identity = configData.Identity;

			configTask.DomainMember = configData.DomainMember;
			configTask.DomainName = configData.DomainName;
			configTask.DNSDomain = configData.DNSDomain;

			configTask.Netware = configData.Netware;

			foreach (NicConfigurationData nicData in configData.NicConfigurations)
			{
				configTask.NicConfigurations.Add((NicConfiguration) nicData);
			}

			configTask.NicConfigurations = configData.NicConfigurations;
			configTask.OsLicense = configData.OsLicense;
			configTask.UserSettings = configData.UserSettings;
			configTask.domainUsername = configData.domainUsername;
			configTask.domainPassword = configData.domainPassword;

			configTask.NameRange = new ComputerNameRange();
			configTask.NameRange.FixedText = configData.ComputerName;

			configTask.DnsSuffix = configData.dnsSuffix;
			configTask.StaticRoutes = configData.staticRoutes;

			return configTask;
		}

		/// <summary>
		/// Used to get the recordsets of existing computers, IP addresses and MAC addresses that may be duplicates.
		/// </summary>
		/// <param name="computer_Id">Computer id to look up</param>
		/// <returns>Dataset of records</returns>
		public DataSet GetExistingValues(int computer_Id)
		{
			// GetDataSet's result is ignored, so if the query fails, indexing Tables below throws.
			DataSet ds = new DataSet();
			string[] fields = new string[] { "id"};

			object[] values = new object[] { computer_Id };
			this.Database.GetDataSet("wc_sel_duplicates", fields, values, ref ds);

			// The tables are renamed by position, so the procedure must return computers, IP
			// addresses and MAC addresses in that order.
			ds.Tables[0].TableName = "Computers";
			ds.Tables[1].TableName = "IPAddress";
			ds.Tables[2].TableName = "MacAddress";

			return ds;
		}
		
	}
}
