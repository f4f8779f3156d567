using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Security.Principal;
using System.Xml.Serialization;
using System.DirectoryServices;
using System.Data;
using System.Resources;
using System.Reflection;
using Brareza.DSSDK.Database;


namespace Brareza.DSSDK.Security
{
	/// <summary>
	/// DeploymentServerIdentity class contains the ID, username and password of the logged in user.
	/// </summary>
	internal class DeploymentServerIdentity : GenericIdentity
	{
		#region Inner Classes

		public enum IdRanges
		{
			MinUserId = 14000001,
			MaxUserId = 15000000
		}
		#endregion

		#region Variables

		private int id = 0;
		private bool exists = false;
		private bool authenticated = false;
		private string username = "";
		private string password = "";
		private string upnname = "";
		private string browsingUser = "";
		private string domain = "";

		#endregion

		public DeploymentServerIdentity(string username, string password) : base(username, "Deployment Server Role-Based Security")
		{
			this.password = AESPassword.Encrypt(password);
			this.username = username;

			Authenticate();
		}

		public DeploymentServerIdentity(string username, string password, string domain) : base(username, "Deployment Server Role-Based Security")
		{
			this.password = AESPassword.Encrypt(password);
			this.username = username;
			this.domain = domain;

			Authenticate();
		}

		public DeploymentServerIdentity(string username, string password, string domain, string browsinguser) : base(username, "Deployment Server Role-Based Security")
		{
			this.password = AESPassword.Encrypt(password);
			this.upnname = username.ToLower();
			if (username.IndexOf('@') > 0) 
			{
				this.username = username.Split('@')[0];
			}
			else
			{
				this.username = username;
			}
			this.domain = domain;
			this.browsingUser = browsinguser;

			Authenticate();
		}
		#region Properties

		/// <summary>
		/// Gets/Sets the upnname.
		/// </summary>
		/// <value>The upnname.</value>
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
		/// Gets the id of the user.
		/// </summary>
		/// <value> The id of the user.</value>
		public int Id
		{
			get
			{
				return this.id;
			}
		}

		public string BrowsingUser
		{
			get
			{
				return this.browsingUser;
			}
			set
			{
				this.browsingUser = value;
			}
		}
		/// <summary>
		/// Determines whether the specified id is user id.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <returns>
		/// 	<c>true</c> if the specified id is user id; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsUserId(int id)
		{
			return (id >= (int)IdRanges.MinUserId && id <= (int)IdRanges.MaxUserId);
		}

		/// <summary>
		/// Gets the name of the authenticated user.
		/// </summary>
		/// <value>The name of the user.</value>
		public string UserName
		{
			get
			{
				return this.username;
			}
		}

		public string Domain
		{
			get
			{
				return this.domain;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the user exists in the database.
		/// </summary>
		/// <value><c>true</c> if the user exists; otherwise, <c>false</c>.</value>
		public bool Exists
		{
			get
			{
				return this.exists;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the user has been authenticated or not.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if the user has been authenticated; otherwise, <c>false</c>.
		/// </value>
		public override bool IsAuthenticated
		{
			get
			{
				return this.authenticated;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Attempts to authenticate the credentials provided.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if successfully authenticated, otherwise <c>false</c>.
		/// </returns>
		private bool Authenticate()
		{
			ExpressDatabase dbExpress = new ExpressDatabase();

			this.authenticated = false;
			this.exists = false;

			string[] names = new string[] { "username", "password", "domain", "upnname" };
			object[] values = new object[] { this.username, this.password, this.domain, this.upnname };
			DataSet result = new DataSet("User");

			dbExpress.GetDataSet("wc_sel_security_authenticate", names, values, ref result);

			if (result.Tables[0].Rows.Count == 1)
			{
				DataRow row = result.Tables[0].Rows[0];

				int intAuthenticated = ExpressDatabase.ConvertInt(row["authenticated"]);
				this.id = ExpressDatabase.ConvertInt(row["user_id"]);
				string localUsername = ExpressDatabase.ConvertString(row["securityuser"]);
				if (localUsername.Equals("")) localUsername = this.username;

				switch (intAuthenticated)
				{
					case 0: // External user
						LdapAuthentication lda = new LdapAuthentication(this.domain);
						string[] groups = lda.GetGroups(this.username).Split(',');

						foreach (string adGrp in groups)
						{
							if (adGrp != "")
							{
								string[] dota_Split = adGrp.Split(':'); //grpName, grpDomain
								//check if group exists in DotA
								names = new string[] { "adgroup", "domain" };
								values = new object[] { dota_Split[0], dota_Split[1] };
								DataSet data = new DataSet();
								dbExpress.GetDataSet("wc_sel_admin_ad_group", names, values, ref data);
								if (data.Tables[0].Rows.Count != 0)
								{
									this.id = ExpressDatabase.ConvertInt(data.Tables[0].Rows[0][0]);
									if (this.browsingUser.Equals(this.domain + "\\" + this.username))
									{
										this.authenticated = true;
									}
									else
									{
										this.authenticated = lda.IsAuthenticated(this.domain, this.username, AESPassword.Decrypt(this.password));
									}
									if (this.authenticated)
									{
										this.username = localUsername;
										break;
									}
								}
								else
								{
									names = new string[] { "adgroup", "domain" };
									values = new object[] { dota_Split[0], dota_Split[1] };
									DataSet data1 = new DataSet();
									dbExpress.GetDataSet("wc_sel_ad_group", names, values, ref data1);
									if (data1.Tables[0].Rows.Count != 0)
									{
										this.id = ExpressDatabase.ConvertInt(data1.Tables[0].Rows[0][0]); //parent group
										if (this.browsingUser.Equals(this.domain + "\\" + this.username))
										{
											this.authenticated = true;
										}
										else
										{
											this.authenticated = lda.IsAuthenticated(this.domain, this.username, AESPassword.Decrypt(this.password));
										}
										if (this.authenticated)
										{
											this.username = localUsername;
											break;
										}
									}
								}

							}

						}

						if (this.authenticated) //user is AD member - import user in DotA
						{
							SecurityUser usr = new SecurityUser();
							usr.Identity = this;
							usr.ImportInternalADUser(username, domain.ToLower());
						}
						break;
					case 1: // Internal user
						this.authenticated = true;
						this.username = localUsername;
						this.exists = true;
						break;
					case 2: // Domain user
						this.exists = true;
						if (this.browsingUser.Equals(this.domain + "\\" + this.username))
						{
							this.authenticated = true;
						}
						else
						{
							LdapAuthentication lda1 = new LdapAuthentication(this.domain);
							this.authenticated = lda1.IsAuthenticated(this.domain, this.username, AESPassword.Decrypt(this.password));
						}

						if (this.authenticated)
						{
							this.username = localUsername;
						}
						break;
				}
			}

			return this.authenticated;
		}

		#region Static Methods

		/* These methods are used to enforce Rights and Permissions security on the
		 * Engine.  These methods were written to be accessed from the Web Service.
		 * The actual communications part of the code is in the implementation project
		 * so it can be modified easily.
		 */

		/// <summary>
		/// Determines whether the authenticated user has administrative rights and throws a 
		/// GSSecurityException if the authentication fails.
		/// </summary>
		/// <param name="identity">The authenticated identity of the user.</param>
		public static void Demand(DeploymentServerIdentity identity)
		{
			// Make sure role based security has been enabled on the Engine
			ExpressDatabase dbExpress = new ExpressDatabase();

			if (dbExpress.ErrorMessage.Length > 0)
				throw dbExpress.LastException;

			object result = dbExpress.ExecuteScalar("wc_sel_security_state", null, null);

			if (result != null)
			{
				if (Convert.IsDBNull(result))
					return;

				short numResult = Convert.ToInt16(result);
				
				if (numResult == 0)
					return;
			}

			if (identity == null || !identity.IsAuthenticated)
			{
				ResourceManager rm = new ResourceManager("Brareza.DSSDK.DataManager", Assembly.GetExecutingAssembly());

				string msg = rm.GetString("ErrorNotAuthenticated");

				throw new RbsSecurityException(msg);
			}
		}
        #endregion

		#endregion
    }

}
