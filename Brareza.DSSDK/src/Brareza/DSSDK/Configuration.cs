/*
 * Stores a deployment configuration set (domain membership, computer-name rule, Netware login, OS
 * license, local user account, DNS suffixes, static routes and per-NIC settings) through stored
 * procedures, reads it back, and turns it into task data objects. The Add and Update overloads
 * copy their arguments into fields and then call the parameterless Add or Update. Those write the
 * main row first, then the DNS suffix rows, the static routes and each NIC configuration's own
 * row. Load rebuilds every one of these objects from a single multi-table result keyed by
 * configSetId. The Add, Update and Load paths share that key and the fields inherited from
 * AxConfiguration, so configSetId must be set before the suffix, route and NIC writes run.
 */
using System;
using System.Collections;
using System.Data;
using System.Net;
using System.Runtime.InteropServices;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;

namespace Brareza.DSSDK
{   
	/// <summary>
	/// Inherits from AxConfiguration the state the methods here read and write, including
	/// domainMember, dnsSuffix, staticRoutes, Identity, Database and errorMessage.
	/// </summary>
	[Guid("AE02F31B-AB77-4b83-A387-C1E89A859683")]
	public class Configuration : AxConfiguration
	{
        /// <summary>
        /// Key of the configuration set. Load and Update query by it, and it is copied into every
        /// DNS suffix row, static route row and NIC configuration written or loaded here.
        /// </summary>
        private int configSetId;
        /// <summary>
        /// A null value means no computer-name rule. Add and Update then send DBNull for the name
        /// columns and 0 as the name method, and Load sets it back to null when the stored fixed
        /// text is empty.
        /// </summary>
        public ComputerNameRange NameRange;
		private string configurationName = "";

        /// <summary>
        /// Goes through the explicit conversion below, so both ways of converting give the same
        /// result.
        /// </summary>
        public Brareza.DSSDK.Task.ComputerConfigurationData GetComputerConfigurationData()
        {
            return (Brareza.DSSDK.Task.ComputerConfigurationData)this;
        }
        /// <summary>
        /// Builds new task data from this configuration. NIC entries are converted one at a time
        /// into NicConfigurationData. The DNS suffix table and route list are assigned, not
        /// rebuilt. Only the fixed text of the name rule reaches ComputerName, so its variable part
        /// is not carried over.
        /// </summary>
        public static explicit operator Brareza.DSSDK.Task.ComputerConfigurationData(Configuration config)
        {    
            Brareza.DSSDK.Task.ComputerConfigurationData configurationTask = new Brareza.DSSDK.Task.ComputerConfigurationData();
            configurationTask.Identity = config.Identity;
            configurationTask.DomainMember = config.DomainMember;
            configurationTask.DomainName = config.DomainName;
            configurationTask.DNSDomain = config.DNSDomain;
            configurationTask.Netware = config.Netware;
            // Every element of NicConfigurations must be a NicConfiguration, because foreach casts
            // each one.
            foreach( Brareza.DSSDK.Task.NicConfiguration nicConfig in config.NicConfigurations )
            {
                configurationTask.NicConfigurations.Add((Brareza.DSSDK.Task.NicConfigurationData)nicConfig);
            }
            configurationTask.OsLicense = config.OsLicense;
            configurationTask.UserSettings = config.UserSettings;
            configurationTask.domainUsername = config.domainUsername;
            configurationTask.domainPassword = config.domainPassword;
            configurationTask.DnsSuffix = config.dnsSuffix;
            configurationTask.StaticRoutes = config.staticRoutes;
            // With no name rule, ComputerName keeps whatever value a new ComputerConfigurationData
            // holds.
            if( config.NameRange != null )
                configurationTask.ComputerName = config.NameRange.FixedText;

            return configurationTask;
        }

        /// <summary>
        /// Goes through the explicit ConfigureTask conversion below.
        /// </summary>
        public Brareza.DSSDK.Task.ConfigureTask GetConfigureTask()
        {
            return (Brareza.DSSDK.Task.ConfigureTask)this;
        }
        /// <summary>
        /// Unlike the ComputerConfigurationData conversion, this one hands over the
        /// NicConfigurations list and the whole NameRange object as they are, so the task and this
        /// configuration refer to the same list and range.
        /// </summary>
        public static explicit operator Brareza.DSSDK.Task.ConfigureTask(Configuration config)
        {
            Brareza.DSSDK.Task.ConfigureTask configureTask = new Brareza.DSSDK.Task.ConfigureTask();
            configureTask.Identity = config.Identity;
            configureTask.Data.DomainMember = config.DomainMember;
            configureTask.Data.DomainName = config.DomainName;
            configureTask.Data.DNSDomain = config.DNSDomain;
            configureTask.Data.Netware = config.Netware;
            configureTask.Data.NicConfigurations = config.NicConfigurations;
            configureTask.Data.OsLicense = config.OsLicense;
            configureTask.Data.UserSettings = config.UserSettings;
            configureTask.Data.domainUsername = config.domainUsername;
            configureTask.Data.domainPassword = config.domainPassword;
            configureTask.NameRange = config.NameRange;
            configureTask.Data.DnsSuffix = config.dnsSuffix;
            configureTask.Data.StaticRoutes = config.staticRoutes;
            return configureTask;
        }
		public Configuration()
		{
            
		}

        public int ConfigSetId 
        {
            get
            {
                return this.configSetId;
            }
            set 
            {
                configSetId = value;
            }
        }

        public string ConfigurationName
        {
            get
            {
                return this.configurationName;
            }
            set
            {
                this.configurationName = value;
            }
        }

        /// <summary>
        /// Appends an in-memory NIC configuration stamped with the current configSetId and
        /// Identity, and returns its index from ArrayList.Add. Nothing is written to the database
        /// until Add or Update runs.
        /// </summary>
        public int AddNicConfiguration()
        {
            Brareza.DSSDK.Task.NicConfiguration nicConfig = new Brareza.DSSDK.Task.NicConfiguration();
            nicConfig.ConfigSetId = this.configSetId;
            nicConfig.Identity = this.Identity;
            return NicConfigurations.Add(nicConfig);
        }

		/// <summary>
		/// Leaves dnsSuffix, staticRoutes and dnsDomain at whatever values the object already holds
		/// before delegating to Add().
		/// </summary>
		public int Add(string configurationName, AxConfiguration.DomainMembership domainMember, string domainName, ComputerNameRange nameRange, ArrayList nicConfigurations, NetwareSettings netware, OSLicense osLicense, UserAccount userSettings, string domainUsername, string domainPassword)
		{
			this.configurationName = configurationName;
			this.domainMember = domainMember;
			this.domainName = domainName;
			this.NameRange = nameRange;
			this.NicConfigurations = nicConfigurations;
			this.netware = netware;
			this.osLicense = osLicense;
			this.userSettings = userSettings;
			this.domainUsername = domainUsername;
			this.domainPassword = domainPassword;

			return this.Add();
		}

		/// <summary>
		/// Sets the DNS suffixes and static routes as well, but leaves dnsDomain unchanged.
		/// </summary>
		public int Add(string configurationName, AxConfiguration.DomainMembership domainMember, string domainName, ComputerNameRange nameRange, ArrayList nicConfigurations, NetwareSettings netware, OSLicense osLicense, UserAccount userSettings, string domainUsername, string domainPassword, Hashtable dnsSuffix, ArrayList staticRoutes)
		{
			this.configurationName = configurationName;
			this.domainMember = domainMember;
			this.domainName = domainName;
			this.NameRange = nameRange;
			this.NicConfigurations = nicConfigurations;
			this.netware = netware;
			this.osLicense = osLicense;
			this.userSettings = userSettings;
			this.domainUsername = domainUsername;
			this.domainPassword = domainPassword;
			this.dnsSuffix = dnsSuffix;
			this.staticRoutes = staticRoutes;
			return this.Add();
		}

		/// <summary>
		/// The only Add overload that also sets dnsDomain.
		/// </summary>
		public int Add(string configurationName, AxConfiguration.DomainMembership domainMember, string domainName, ComputerNameRange nameRange, ArrayList nicConfigurations, NetwareSettings netware, OSLicense osLicense, UserAccount userSettings, string domainUsername, string domainPassword, Hashtable dnsSuffix, ArrayList staticRoutes, string dnsDomainName)
		{
			this.configurationName = configurationName;
			this.domainMember = domainMember;
			this.domainName = domainName;
			this.NameRange = nameRange;
			this.NicConfigurations = nicConfigurations;
			this.netware = netware;
			this.osLicense = osLicense;
			this.userSettings = userSettings;
			this.domainUsername = domainUsername;
			this.domainPassword = domainPassword;
			this.dnsDomain = dnsDomainName;
			this.dnsSuffix = dnsSuffix;
			this.staticRoutes = staticRoutes;
			return this.Add();
		}

		/// <summary>
		/// Needs Modify permission. Inserts the main configuration row, then the suffixes, routes
		/// and NICs. Returns the value that the insert procedure places in retVal, or -1 if any of
		/// the later inserts failed.
		/// </summary>
		public int Add()
		{
 			// Apply Permission check here
 			DeploymentServerPermission.Demand( this.Identity, DeploymentServerPermission.PermissionType.Modify, 2000001) ;

			int retVal = 0;

			// A name rule is stored with method 2. With no rule, every name column becomes DBNull,
			// and the method and pad length become 0.
			bool cnameExists = (this.NameRange != null);

			object cnameFixed	= (cnameExists ? this.NameRange.FixedText : Convert.DBNull);
			object cnameAddl	= (cnameExists ? ((int)this.NameRange.VariableNumber) : Convert.DBNull);
			object cnameNumbers	= (cnameExists ? ((int)this.NameRange.Type) : Convert.DBNull);
			int    cnameMethod	= (cnameExists ? 2 : 0);
			object cnameAppend	= (cnameExists ? ((int)this.NameRange.VariableType) : Convert.DBNull);
			int    cnamePad		= (cnameExists ? this.NameRange.HeadingZeros : 0);
			
			// The NIC list, Netware settings, user account and OS license are each replaced by a
			// new empty object when null, so the parameter array below can read them. These
			// replacements stay on the object after Add returns.
			if(this.NicConfigurations == null)
				this.NicConfigurations = new ArrayList();

			if(Netware == null)
				Netware = new NetwareSettings();

			int nwRunScripts	= (this.Netware.RunScripts ? 1 : 0);
			
            

			int uaMustChange = 0;
			int uaCannotChange = 0;
			int uaPwNeverExpires = 0;			

            if (this.userSettings == null)
                this.userSettings = new UserAccount();
			// Turns the password setting into three 0/1 flags. For example,
			// CannotChangeNeverExpires gives must=0, cannot=1, never=1. Any value outside these
			// cases leaves all three flags at 0.
			switch(this.userSettings.PasswordSetting){
				case UserAccount.UserPasswordSetting.CannotChange:
					uaMustChange = 0;
					uaCannotChange = 1;
					uaPwNeverExpires = 0;
					break;
				case UserAccount.UserPasswordSetting.CannotChangeNeverExpires:
					uaMustChange = 0;
					uaCannotChange = 1;
					uaPwNeverExpires = 1;
					break;
				case UserAccount.UserPasswordSetting.MustChange:
					uaMustChange = 1;
					uaCannotChange = 0;
					uaPwNeverExpires = 0;
					break;
				case UserAccount.UserPasswordSetting.NeverExpires:
					uaMustChange = 0;
					uaCannotChange = 0;
					uaPwNeverExpires = 1;
					break;
				case UserAccount.UserPasswordSetting.None:
					uaMustChange = 0;
					uaCannotChange = 0;
					uaPwNeverExpires = 0;
					break;
			}

			// Joins the groups with commas and then removes the trailing comma. For example, "A"
			// and "B" give "A,B," and then "A,B". An empty group list stays "".
			string groups = "";

			foreach(string group in this.userSettings.Groups)
			{
				groups = groups+group+',';
			}

			if(groups.Length > 0)
			{
				groups = groups.Remove(groups.Length-1, 1);
			}

            if (this.osLicense == null)
                this.osLicense = new OSLicense();

			// Names and values are matched by position. A new parameter has to go in at the same
			// index in both arrays. Unlike Update, this list sends neither configSetId nor
			// reboot_after_config.
			string[] paramNames ={	"msnetDomainMember","msnetDomainName",
									 "cnameFixed", "cnameAddl", "cnameNumbers",
									 "cnameMethod", "cnameAppend",
									 "nwPrefServer", "nwPrefTree", "nwContext", "nwUserName", "nwLoginToTree", "nwRunScripts",
									 "licOsUser", "licOsOrg", "licOsKey",
									 "uaUsername", "uaFullName", "uaGroups",
									 "uaPassword", "uaMustChange", "uaCannotChange", "uaPwNeverExpires",
									 "msnetDomainUsername", "msnetDomainPassword",
									 "msnetDnsDomain",
									 "configName",
                                     "cname_addl_padlength"
			};

			object[] paramValues = {	(int)this.domainMember, this.domainName,
										cnameFixed, cnameAddl, cnameNumbers,
										cnameMethod, cnameAppend,
										this.Netware.PreferredServer, this.Netware.PreferredTree, this.Netware.NdsContext, this.Netware.Username, (int)this.Netware.Login, nwRunScripts,
										this.osLicense.User, this.osLicense.Organization, this.osLicense.Key,
										this.userSettings.username, this.userSettings.FullName,
										groups,
										this.userSettings.password, uaMustChange, uaCannotChange, uaPwNeverExpires,
										this.domainUsername, this.domainPassword,
										this.dnsDomain,
										this.configurationName,
                                        cnamePad
			};
			
			// The procedure reports its result through the ref argument. Only -1 is treated as
			// failure.
			this.Database.ExecuteNonQuery("wc_ins_init_dep_config", paramNames, paramValues, ref retVal);

			// When the main insert fails, no suffix, route or NIC rows are written.
			if(retVal == -1)
			{
				this.errorMessage = this.Database.ErrorMessage;
			}
			else
			{
                // insert dnsSuffix
                if( this.dnsSuffix != null )
                {
                    paramNames = new string []{
                                                  "configSetId", 
                                                  "dnsSuffix",
                                                  "order"
                                              };

                    // Each entry maps an order to a suffix. The key is turned into text and parsed
                    // as Int32, so keys can be int or numeric strings. For example, key 2 gives
                    // order 2. A non-numeric key throws FormatException. The hashtable gives no
                    // fixed order, so sequence is carried only by the order column.
                    IDictionaryEnumerator dictionaryEnumerator = this.dnsSuffix.GetEnumerator();

                    while (dictionaryEnumerator.MoveNext())
                    {
                        paramValues = new object[]{
                                                      this.configSetId,
                                                      dictionaryEnumerator.Value.ToString(),
                                                      Int32.Parse( dictionaryEnumerator.Key.ToString() )
                                                  };
                        // A return of 0 counts as failure. retVal becomes -1 but the loop keeps
                        // going, so later suffixes are still inserted and errorMessage keeps the
                        // last failure.
                        if( 0 == this.Database.ExecuteNonQuery("wc_ins_dnsSuffix", paramNames, paramValues) )
                        {
                            retVal = -1;
                            this.errorMessage = this.Database.ErrorMessage;
                        }
                    }
                }

                // insert Static Routing
                if( this.staticRoutes != null )
                {
                    paramNames = new string []{"configSetId",
                                                  "destination", 
                                                  "netmask", 
                                                  "gateway", 
                                                  "interface", 
                                                  "metric", 
                                                  "flag", 
                                                  "ref", 
                                                  "use"
                                              };
                    // Every element of staticRoutes must be a StaticRouting, because foreach casts
                    // each one.
                    foreach( StaticRouting route in this.staticRoutes )
                    {
                        paramValues = new object []{ this.configSetId,
                                                       route.Destination,
                                                       route.Netmask,
                                                       route.Gateway,
                                                       route.Interface,
                                                       route.Metric,
                                                       route.Flag,
                                                       route.Ref, 
                                                       route.Use};

                        // Same failure handling as the suffix loop: record the failure and carry
                        // on with the remaining routes.
                        if( 0 == this.Database.ExecuteNonQuery("wc_ins_static_routes_config_set", paramNames, paramValues) )
                        {
                            retVal = -1;
                            this.errorMessage = this.Database.ErrorMessage;
                        }
                    }
                }


				// Each NIC is given this set's id before it writes itself. A -1 from any NIC makes
				// the whole Add return -1, and the error message is taken from this object's
				// Database.
				foreach(Brareza.DSSDK.Task.NicConfiguration nicConfig in this.NicConfigurations)
                {
					nicConfig.ConfigSetId = this.configSetId;

                    int nicRetVal = nicConfig.Add();
                    if (nicRetVal == -1)
                    {
                        retVal = nicRetVal;
                        this.errorMessage = this.Database.ErrorMessage;
                    }
				}
			}

			return retVal;
		}

		/// <summary>
		/// Sets the key and then delegates, so the field keeps the new id even if loading fails.
		/// </summary>
		public bool Load(int configSetId)
		{
			this.configSetId = configSetId;

			return this.Load();
		}

		/// <summary>
		/// Needs only identity, not Modify permission. Expects seven result tables: 1 holds the
		/// main row, 2 the NICs, 3 the IP rows, 4 the name, 5 the suffixes and 6 the routes. Table
		/// 0 is not read here. Returns true only when table 1 held exactly one row, yet the other
		/// tables are loaded either way.
		/// </summary>
		public bool Load()
		{
			// Apply Permission check here
			DeploymentServerIdentity.Demand( this.Identity );

			bool retVal = false;

			string[] paramNames ={	"configSetId"};

			object[] paramValues = {	this.configSetId};

			DataSet domainTable = new DataSet("ConfigureTask");

			this.Database.GetDataSet("wc_sel_configure_task", paramNames, paramValues, ref domainTable);

			// Any other table count leaves every field unchanged except errorMessage, and returns
			// false.
			if(domainTable.Tables.Count == 7)
			{
				DataRow dataRow;
				
				if(domainTable.Tables[1].Rows.Count == 1)
				{
					dataRow = domainTable.Tables[1].Rows[0];

					this.domainMember = (AxConfiguration.DomainMembership)ExpressDatabase.ConvertInt(dataRow["msnet_is_domain_member"]);
					this.domainName = ExpressDatabase.ConvertString(dataRow["msnet_domain_name"]);
					this.dnsDomain = ExpressDatabase.ConvertString(dataRow["msnet_dns_domain"]);

					// Only for domain members with a non-empty OU. The OU is appended to the
					// domain name, for example "D" and "O" give "D/O". If the domain name is empty
					// it goes on dnsDomain instead. If both are empty the OU is dropped.
					if(this.domainMember == AxConfiguration.DomainMembership.Domain && !ExpressDatabase.ConvertString(dataRow["msnet_domain_ou"]).Equals(""))
					{
						if(!this.domainName.Equals(""))
						{
							this.domainName = this.domainName + @"/" + ExpressDatabase.ConvertString(dataRow["msnet_domain_ou"]);
						}
						else if(!this.dnsDomain.Equals(""))
						{
							this.dnsDomain = this.dnsDomain + @"/" + ExpressDatabase.ConvertString(dataRow["msnet_domain_ou"]);
						}
					}

					string cnameFixed = ExpressDatabase.ConvertString(dataRow["cname_fixed"]);

					// The rule is rebuilt only when the fixed text is non-empty, so a range saved
					// with empty fixed text loads back as null.
					if(cnameFixed.Length > 0)
					{
						this.NameRange = new ComputerNameRange();

						this.NameRange.FixedText = ExpressDatabase.ConvertString(dataRow["cname_fixed"]);
						// Sets the range's inner fields directly. Add and Update later read them
						// through the Type, VariableNumber, VariableType and HeadingZeros
						// properties.
						this.NameRange.textType = (ComputerNameRange.TextType)ExpressDatabase.ConvertInt(dataRow["cname_numbers"]);
						this.NameRange.VariableType = (ComputerNameRange.VariablePosition)ExpressDatabase.ConvertInt(dataRow["cname_append"]);
						this.NameRange.variableNumber = ExpressDatabase.ConvertUInt(dataRow["cname_addl"]);

                        this.NameRange.headingZeros = ExpressDatabase.ConvertInt(dataRow["cname_addl_padlength"]);

                        // Alpha ranges get their text from aitoa. Other ranges use the decimal
                        // number, left-padded with zeros to HeadingZeros. For example, 7 with
                        // width 3 gives "007", while 1234 with width 3 stays "1234".
                        if( this.NameRange.Type == ComputerNameRange.TextType.Alpha)
                            this.NameRange.variableText = ComputerNameRange.aitoa(this.NameRange.VariableNumber);
                        else
                        {
                            string variableText = this.NameRange.VariableNumber.ToString();
                            this.NameRange.variableText = variableText.PadLeft(this.NameRange.HeadingZeros, '0');
                        }

                    }
					else
					{
						this.NameRange = null;
					}

					// Netware, OS license and user account are always replaced with new objects
					// filled from the row.
					this.Netware = new NetwareSettings();
					this.Netware.Login = (NetwareSettings.LoginType)ExpressDatabase.ConvertInt(dataRow["nw_login_to_tree"]);
					this.Netware.NdsContext = ExpressDatabase.ConvertString(dataRow["nw_context"]);
					this.Netware.PreferredServer = ExpressDatabase.ConvertString(dataRow["nw_pref_server"]);
					this.Netware.PreferredTree = ExpressDatabase.ConvertString(dataRow["nw_pref_tree"]);
					this.Netware.RunScripts = (ExpressDatabase.ConvertInt(dataRow["nw_run_scripts"])==1)?true:false;
					this.Netware.Username = ExpressDatabase.ConvertString(dataRow["nw_user_name"]);

					this.OsLicense = new OSLicense();
					this.OsLicense.Key = ExpressDatabase.ConvertString(dataRow["lic_os_key"]);
					this.OsLicense.Organization = ExpressDatabase.ConvertString(dataRow["lic_os_org"]);
					this.OsLicense.User = ExpressDatabase.ConvertString(dataRow["lic_os_user"]);

					this.UserSettings = new UserAccount();
					this.UserSettings.FullName = ExpressDatabase.ConvertString(dataRow["ua_fullname"]);
					// Splitting "" gives one empty entry, and the loop below removes it, leaving
					// an empty list.
					this.UserSettings.Groups = new ArrayList(ExpressDatabase.ConvertString(dataRow["ua_groups"]).Split(','));

					// Removes entries that are blank after trimming. Kept entries are not trimmed:
					// "A, ,B" becomes "A","B", but "A, B" keeps " B". i is decremented so that the
					// element shifted into slot i is checked next.
					for(int i=0;i<this.UserSettings.Groups.Count; i++)
					{
						string s = (string)this.UserSettings.Groups[i];
						s=s.Trim();
						if(s.Length == 0)
						{
							this.UserSettings.Groups.Remove(this.UserSettings.Groups[i]);
							i--;
						}
					}

					int uaMustChange		= ExpressDatabase.ConvertInt(dataRow["ua_must_change"]);
					int uaCannotChange		= ExpressDatabase.ConvertInt(dataRow["ua_cannot_change"]);
					int uaPwNeverExpires	= ExpressDatabase.ConvertInt(dataRow["ua_pw_never_expires"]);
					// Flags are read back with a precedence order. cannot and never together give
					// CannotChangeNeverExpires, then cannot alone, then never, then must,
					// otherwise None. For example, must=1 with never=1 loads as NeverExpires.
					this.UserSettings.PasswordSetting = 
						((uaCannotChange>0 && uaPwNeverExpires>0)?UserAccount.UserPasswordSetting.CannotChangeNeverExpires:
						((uaCannotChange>0)?UserAccount.UserPasswordSetting.CannotChange:
						((uaPwNeverExpires>0)?UserAccount.UserPasswordSetting.NeverExpires:
						((uaMustChange>0)?UserAccount.UserPasswordSetting.MustChange:
												UserAccount.UserPasswordSetting.None))));

					this.UserSettings.username = ExpressDatabase.ConvertString(dataRow["ua_username"]);
					this.UserSettings.password = ExpressDatabase.ConvertString(dataRow["ua_password"]);

					this.domainUsername = ExpressDatabase.ConvertString(dataRow["msnet_domain_username"]);
					this.domainPassword = ExpressDatabase.ConvertString(dataRow["msnet_domain_password"]);

					// True only when the column equals 1. Update writes this column, but Add does
					// not.
					this.Reboot = (ExpressDatabase.ConvertInt(dataRow["reboot_after_config"])==1)?true:false;

					retVal = true;
				}

				// get dnsSuffix
                this.dnsSuffix = new Hashtable();
                foreach( DataRow dnsSuffixRow in domainTable.Tables[5].Rows )
                {
                    this.dnsSuffix.Add(
                        ExpressDatabase.ConvertInt( dnsSuffixRow["order"] ), ExpressDatabase.ConvertString( dnsSuffixRow["dns_suffix"] )
                        );
                }

                // get Static Route
                this.staticRoutes = new ArrayList();
                // Routes are rebuilt in table order. The field always ends up as a list, empty
                // when table 6 has no rows.
                foreach( DataRow staticRouteRow in domainTable.Tables[6].Rows )
                {
                    StaticRouting route = new StaticRouting();
                    
                    route.Destination = ExpressDatabase.ConvertString(staticRouteRow["destination"]);
                    route.Netmask = ExpressDatabase.ConvertString(staticRouteRow["netmask"]);
                    route.Gateway = ExpressDatabase.ConvertString(staticRouteRow["gateway"]);
                    route.Interface = ExpressDatabase.ConvertString(staticRouteRow["interface"]);
                    route.Metric = ExpressDatabase.ConvertInt(staticRouteRow["metric"]);
                    route.Flag = ExpressDatabase.ConvertString(staticRouteRow["flag"]);
                    route.Ref = ExpressDatabase.ConvertInt(staticRouteRow["ref"]);
                    route.Use = ExpressDatabase.ConvertInt(staticRouteRow["use"]);

                    this.staticRoutes.Add(route);
                }

				
                
			
				// The name is read only when table 4 has exactly one row. Otherwise
				// configurationName keeps its earlier value.
				if(domainTable.Tables[4].Rows.Count == 1)
				{
					dataRow = domainTable.Tables[4].Rows[0];
					this.configurationName = ExpressDatabase.ConvertString(dataRow["name"]);
				}

				// A fresh list is assigned before the NIC rows are added, so configurations held
				// before are dropped.
				this.nicConfigurations = new ArrayList();

				foreach(DataRow nicDataRow in domainTable.Tables[2].Rows)
				{
					Brareza.DSSDK.Task.NicConfiguration nicConfiguration = new Brareza.DSSDK.Task.NicConfiguration();

					nicConfiguration.ConfigSetId = this.configSetId;
					nicConfiguration.NicId = ExpressDatabase.ConvertInt(nicDataRow["nic_id"]);
					nicConfiguration.IpMethod = (Nic.IpAssignment)ExpressDatabase.ConvertInt(nicDataRow["ip_method"]);
					nicConfiguration.DomainSuffix = ExpressDatabase.ConvertString(nicDataRow["ip_domain"]); 
					nicConfiguration.NetBIOS = ExpressDatabase.ConvertInt(nicDataRow["netbios"]);

					// A stored 1 means DHCP. Any other value, including a missing one, means
					// Static.
					int dns_use_dhcp = ExpressDatabase.ConvertInt(nicDataRow["dns_use_dhcp"]);
					nicConfiguration.DnsIpMethod = (dns_use_dhcp == 1) ? Nic.IpAssignment.DHCP : Nic.IpAssignment.Static;

					int wins_use_dhcp = ExpressDatabase.ConvertInt(nicDataRow["wins_use_dhcp"]);
					nicConfiguration.WinsIpMethod = (wins_use_dhcp == 1) ? Nic.IpAssignment.DHCP : Nic.IpAssignment.Static;

					// The DNS servers are a comma-separated list. A malformed entry makes
					// IPAddress.Parse throw FormatException, which ends Load. An empty column
					// leaves Dns as it is on the new object.
					string ipDns = ExpressDatabase.ConvertString(nicDataRow["ip_dns"]);
					if(ipDns.Length>0)
					{
						string[] ipList = ipDns.Split(',');

						nicConfiguration.Dns = new ArrayList();

						foreach(string s in ipList)
						{
							IPAddress ip = IPAddress.Parse(s);
							nicConfiguration.Dns.Add(ip);
						}
					}

					// The same parsing rules as the DNS list apply to the WINS servers.
					string ipWins = ExpressDatabase.ConvertString(nicDataRow["ip_wins"]);
					if(ipWins.Length>0)
					{
						string[] ipList = ipWins.Split(',');

						nicConfiguration.Wins = new ArrayList();

						foreach(string s in ipList)
						{
							IPAddress ip = IPAddress.Parse(s);
							nicConfiguration.Wins.Add(ip);
						}
					}

					nicConfiguration.IpAddress = new ArrayList();
					nicConfiguration.Gateway = new ArrayList();

					// The whole IP table is scanned for every NIC and matched on nic_id. Gateways
					// are collected only when present, so Gateway need not line up with IpAddress.
					// For example, three rows with gateways g, empty and h give three addresses
					// but two gateways.
					foreach(DataRow ipDataRow in domainTable.Tables[3].Rows)
					{
						int idNic = ExpressDatabase.ConvertInt(ipDataRow["nic_id"]);
						
						if(idNic == nicConfiguration.NicId)
						{
							IpInterface ipProfile = new IpInterface();
							
							string ip = ExpressDatabase.ConvertString(ipDataRow["ip"]);
							if(ip.Length>0)
							{
								ipProfile.Address = IPAddress.Parse(ip);
							}

							ip = ExpressDatabase.ConvertString(ipDataRow["broadcast"]);
							if(ip.Length>0)
							{
								ipProfile.Broadcast = IPAddress.Parse(ip);
							}

							// Empty address, broadcast and mask columns leave those properties
							// unset. The interface id, name and state are always set.
							ipProfile.SetInterfaceId(ExpressDatabase.ConvertInt(ipDataRow["interface_id"]));
							ipProfile.Name = ExpressDatabase.ConvertString(ipDataRow["name"]);

							ip = ExpressDatabase.ConvertString(ipDataRow["mask"]);
							if(ip.Length>0)
							{
								ipProfile.Netmask = IPAddress.Parse(ip);
							}

							ipProfile.State = (IpInterface.InterfaceState)ExpressDatabase.ConvertInt(ipDataRow["state"]);
							nicConfiguration.IpAddress.Add(ipProfile);

							string ipGateway = ExpressDatabase.ConvertString(ipDataRow["gateway"]);
							
							if(ipGateway.Length>0)
							{
								IPAddress ipg = IPAddress.Parse(ipGateway);
								nicConfiguration.Gateway.Add(ipg);
							}
						}
					}

					this.NicConfigurations.Add(nicConfiguration);
				}
			}
			else
			{
				this.errorMessage = this.Database.ErrorMessage;
			}

			return retVal;
		}

		/// <summary>
		/// Like the Add overloads, but configSetId is set first so Update writes the existing set.
		/// This overload leaves dnsSuffix, staticRoutes and dnsDomain unchanged.
		/// </summary>
		public bool Update(string configurationName, int configSetId, AxConfiguration.DomainMembership domainMember, string domainName, ComputerNameRange nameRange, ArrayList nicConfigurations, NetwareSettings netware, OSLicense osLicense, UserAccount userSettings, string domainUsername, string domainPassword)
		{
			this.configSetId = configSetId;
			this.configurationName = configurationName;
			this.domainMember = domainMember;
			this.domainName = domainName;
			this.NameRange = nameRange;
			this.NicConfigurations = nicConfigurations;
			this.netware = netware;
			this.osLicense = osLicense;
			this.userSettings = userSettings;
			this.domainUsername = domainUsername;
			this.domainPassword = domainPassword;

			return this.Update();
		}

		/// <summary>
		/// Sets suffixes and routes but leaves dnsDomain unchanged.
		/// </summary>
		public bool Update(string configurationName, int configSetId, AxConfiguration.DomainMembership domainMember, string domainName, ComputerNameRange nameRange, ArrayList nicConfigurations, NetwareSettings netware, OSLicense osLicense, UserAccount userSettings, string domainUsername, string domainPassword, Hashtable dnsSuffix, ArrayList staticRoutes)
		{
			this.configSetId = configSetId;
			this.configurationName = configurationName;
			this.domainMember = domainMember;
			this.domainName = domainName;
			this.NameRange = nameRange;
			this.NicConfigurations = nicConfigurations;
			this.netware = netware;
			this.osLicense = osLicense;
			this.userSettings = userSettings;
			this.domainUsername = domainUsername;
			this.domainPassword = domainPassword;
			this.dnsSuffix = dnsSuffix;
			this.staticRoutes = staticRoutes;
			return this.Update();
		}

		/// <summary>
		/// The only Update overload that also sets dnsDomain.
		/// </summary>
		public bool Update(string configurationName, int configSetId, AxConfiguration.DomainMembership domainMember, string domainName, ComputerNameRange nameRange, ArrayList nicConfigurations, NetwareSettings netware, OSLicense osLicense, UserAccount userSettings, string domainUsername, string domainPassword, Hashtable dnsSuffix, ArrayList staticRoutes, string dnsDomainName)
		{
			this.configSetId = configSetId;
			this.configurationName = configurationName;
			this.domainMember = domainMember;
			this.domainName = domainName;
			this.NameRange = nameRange;
			this.NicConfigurations = nicConfigurations;
			this.netware = netware;
			this.osLicense = osLicense;
			this.userSettings = userSettings;
			this.domainUsername = domainUsername;
			this.domainPassword = domainPassword;
			this.dnsSuffix = dnsSuffix;
			this.staticRoutes = staticRoutes;
			this.dnsDomain = dnsDomainName;
			return this.Update();
		}

		/// <summary>
		/// Needs Modify permission. Unlike Add, it does not replace null Netware, userSettings,
		/// osLicense or NicConfigurations, so these must be set, for example by Load. Returns true
		/// only if the main update touched a row and every suffix, route and NIC write succeeded.
		/// </summary>
		public bool Update()
		{
 			// Apply Permission check here
 			DeploymentServerPermission.Demand( this.Identity, DeploymentServerPermission.PermissionType.Modify, 2000001) ;

			bool retVal = false;

			// Must stay in step with paramValues position by position. It starts with configSetId
			// and configName and also sends reboot_after_config.
			string[] paramNames ={	"configSetId", "configName",
									 "msnetDomainMember","msnetDomainName",
									 "cnameFixed", "cnameAddl", "cnameNumbers",
									 "cnameMethod", "cnameAppend",
									 "nwPrefServer", "nwPrefTree", "nwContext", "nwUserName", "nwLoginToTree", "nwRunScripts",
									 "licOsUser", "licOsOrg", "licOsKey",
									 "uaUsername", "uaFullName", "uaGroups",
									 "uaPassword", "uaMustChange", "uaCannotChange", "uaPwNeverExpires",
									 "msnetDomainUsername", "msnetDomainPassword",
									 "msnetDnsDomain",
									 "reboot_after_config",
                                     "cname_addl_padlength"
						    };

			bool cnameExists = (this.NameRange != null);

			object cnameFixed	= (cnameExists ? this.NameRange.FixedText : Convert.DBNull);
			object cnameAddl	= (cnameExists ? ((int)this.NameRange.VariableNumber) : Convert.DBNull);
			object cnameNumbers	= (cnameExists ? ((int)this.NameRange.Type) : Convert.DBNull);
			int    cnameMethod	= (cnameExists ? 2 : 0);
			object cnameAppend	= (cnameExists ? ((int)this.NameRange.VariableType) : Convert.DBNull);

			int rebootAfterConfig = this.Reboot?1:0;
			
			int nwRunScripts	= (this.Netware.RunScripts ? 1 : 0);

            int cnamePad		= (cnameExists ? this.NameRange.HeadingZeros : 0);
			
			int uaMustChange = 0;
			int uaCannotChange = 0;
			int uaPwNeverExpires = 0;			

			switch(userSettings.PasswordSetting){
				case UserAccount.UserPasswordSetting.CannotChange:
					uaMustChange = 0;
					uaCannotChange = 1;
					uaPwNeverExpires = 0;
					break;
				case UserAccount.UserPasswordSetting.CannotChangeNeverExpires:
					uaMustChange = 0;
					uaCannotChange = 1;
					uaPwNeverExpires = 1;
					break;
				case UserAccount.UserPasswordSetting.MustChange:
					uaMustChange = 1;
					uaCannotChange = 0;
					uaPwNeverExpires = 0;
					break;
				case UserAccount.UserPasswordSetting.NeverExpires:
					uaMustChange = 0;
					uaCannotChange = 0;
					uaPwNeverExpires = 1;
					break;
				case UserAccount.UserPasswordSetting.None:
					uaMustChange = 0;
					uaCannotChange = 0;
					uaPwNeverExpires = 0;
					break;
			}

			string groups = "";

			foreach(string group in userSettings.Groups)
			{
				groups = groups+group+',';
			}

			if(groups.Length > 0)
			{
				groups = groups.Remove(groups.Length-1, 1);
			}

            object[] paramValues ={	this.configSetId, this.configurationName,
										  (int)this.domainMember, this.domainName,
										  cnameFixed, cnameAddl, cnameNumbers,
										  cnameMethod, cnameAppend,
										  this.Netware.PreferredServer, this.Netware.PreferredTree, this.Netware.NdsContext, this.Netware.Username, (int)this.Netware.Login, nwRunScripts,
										  this.osLicense.User, this.osLicense.Organization, this.osLicense.Key,
										  this.userSettings.username, this.userSettings.FullName,
										  groups,
										  this.userSettings.password, uaMustChange, uaCannotChange, uaPwNeverExpires,
										  this.domainUsername, this.domainPassword,
										  this.dnsDomain,
										  rebootAfterConfig,
                                          cnamePad
						    };

			// The result is recorded but nothing returns early, so suffixes, routes and NICs are
			// rewritten even when the main update touched no row.
			retVal = this.Database.ExecuteNonQuery("wc_upd_config_task", paramNames, paramValues)>0;

            // delete dnsSuffix
            string [] paramNames2 = new string []{"configSetId"};
            object [] paramValues2 = new object [] { this.configSetId };
            // All suffixes for the set are deleted and then re-inserted from DnsSuffix, and the
            // delete's result is not checked. A null DnsSuffix therefore leaves the set with no
            // suffixes.
            this.Database.ExecuteNonQuery("wc_del_dnsSuffix", paramNames2, paramValues2);

            // insert dnsSuffix
            if( this.DnsSuffix != null )
            {
                paramNames = new string []{
                                              "configSetId", 
                                              "dnsSuffix",
                                              "order"
                                          };

                IDictionaryEnumerator dictionaryEnumerator = this.DnsSuffix.GetEnumerator();

                while (dictionaryEnumerator.MoveNext())
                {
                    paramValues = new object[]{
                                                  this.configSetId,
                                                  dictionaryEnumerator.Value.ToString(),
                                                  Int32.Parse( dictionaryEnumerator.Key.ToString() )
                                              };
                    // A return of 0 marks Update as failed and keeps errorMessage, but the loop
                    // goes on with the remaining suffixes.
                    if( 0 == this.Database.ExecuteNonQuery("wc_ins_dnsSuffix", paramNames, paramValues) )
                    {
                        retVal = false;
                        this.errorMessage = this.Database.ErrorMessage;
                    }
                }
            }

            // delete static routing
            this.Database.ExecuteNonQuery("wc_del_static_routes_config_set", paramNames2, paramValues2);

            // Routes are deleted every time, then inserted again from StaticRoutes.
            if( this.staticRoutes != null ) // insert static route
            {
                paramNames = new string []{"configSetId",
                                              "destination", 
                                              "netmask", 
                                              "gateway", 
                                              "interface", 
                                              "metric", 
                                              "flag", 
                                              "ref", 
                                              "use"
                                          };
                foreach( StaticRouting route in this.staticRoutes )
                {
                    paramValues = new object []{this.configSetId,
                                                   route.Destination,
                                                   route.Netmask,
                                                   route.Gateway,
                                                   route.Interface,
                                                   route.Metric,
                                                   route.Flag,
                                                   route.Ref, 
                                                   route.Use};

                    // As with suffixes, a failed route insert is recorded and the rest are still
                    // attempted.
                    if( 0 == this.Database.ExecuteNonQuery("wc_ins_static_routes_config_set", paramNames, paramValues) )
                    {
                        retVal = false;
                        this.errorMessage = this.Database.ErrorMessage;
                    }
                }
            }
			
			// Each NIC is stamped with this set's id and Identity before updating itself. Any
			// false makes the whole Update false, though errorMessage is not set here.
			foreach(Brareza.DSSDK.Task.NicConfiguration nicConfig in this.NicConfigurations)
			{
				nicConfig.ConfigSetId = this.configSetId;
                nicConfig.Identity = this.Identity;

                bool nicRetVal = nicConfig.Update();
                if (!nicRetVal)
                {
                    retVal = nicRetVal;
                }
            }

			return retVal;
		}

		/// <summary>
		/// Uses its argument, not the configSetId field, and needs Modify permission. It calls
		/// del_config_set with choice 1 and succeeds only when at least one row was affected.
		/// Otherwise it copies the database error.
		/// </summary>
		public bool Remove(int configSetId)
		{
 			// Apply Permission check here
 			DeploymentServerPermission.Demand( this.Identity, DeploymentServerPermission.PermissionType.Modify, 2000001) ;

			bool retVal = false;

			string[] paramNames = new string []{"config_set_id", "del_config_choice"};
			object[] paramValues = new object[] {configSetId, 1};

			retVal = (this.Database.ExecuteNonQuery("del_config_set", paramNames, paramValues) > 0);

			if(!retVal)
			{
				this.errorMessage = this.Database.ErrorMessage;
			}

			return retVal;
		}
	}
}
