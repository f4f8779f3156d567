using System;
using Microsoft.Win32;
using System.ServiceProcess;
using System.Data.SqlClient;
using System.Management;
using System.Reflection;
using System.Text;
using System.Net.Sockets;
using System.Web.Services;
using System.Data;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.AccessControl;
using System.Security.Principal;
using System.DirectoryServices;
using System.Resources;
using Brareza.DSSDK.Tools;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;

namespace Brareza.DSSDK.Remoting
{
	#region RemotedObject Class

	/// <summary>
	/// Base class of all classes that are exposed via remoting
	/// </summary>
	public abstract class RemotedObject : MarshalByRefObject
	{
		internal ExpressDatabase Database = new ExpressDatabase();
		const string strReleaseVersion = "6.9";
		protected string errorMessage = "";
		protected ResourceManager resources = new ResourceManager("Brareza.DSSDK.DataManager",Assembly.GetExecutingAssembly());
		protected internal string browsingUser = "";
		private DeploymentServerIdentity identity;
		private string username = "";
		internal DMLog dmlog = DMLog.Instance;

		/// <summary>
		/// The error message returned by the function called.
		/// </summary>
		public string ErrorMessage{get{return errorMessage;}}

		/// <summary>
		/// Construnct formatted error message give a SqlException
		/// </summary>
		/// <param name="exception">SqlException encountered</param>
		protected void StoreErrorMessage(ref SqlException exception)
		{
			String msg;

			errorMessage = exception.Message;
			msg = string.Format(resources.GetString("GenericError"),exception.Number, errorMessage);
			errorMessage = msg;

			dmlog.LogEvent(DMLogLevel.Error, "DataManager", errorMessage);
		}

		/// <summary>
		/// Construnct formatted error message give a general exception
		/// </summary>
		/// <param name="exception">Exception encountered</param>
		protected void StoreErrorMessage(ref Exception exception)
		{
			errorMessage = exception.Message;

			dmlog.LogEvent(DMLogLevel.Error, "DataManager", errorMessage);
		}

		internal DeploymentServerIdentity Identity 
		{
			get {return identity;}
			set { identity = value;}
		}

		/// <summary>
		/// " Sets the browsint account information
		/// </summary>
		public string BrowsingUser
		{set{browsingUser=value;}}

		/// <summary>
		/// Gets the current user name.
		/// </summary>
		public string Username
		{
			get{return username;}
		}

		/// <summary>
		/// " returns git the full domain user name
		/// </summary>
		internal string GetDomainUser()
		{
			string domainUser = "", domain;
			string[] domainInfo;

			if ((browsingUser != null) && (browsingUser != ""))
			{
				domainInfo = browsingUser.Split('\\');
				if (domainInfo.Length > 1)
				{
					if (domainInfo[0].IndexOf(".") > 0)
						domain = (domainInfo[0].Split('.'))[0];
					else
						domain = domainInfo[0];
					domainUser = domain + "\\" + domainInfo[1];
				}
			}

			return domainUser;			
		}

		/// <summary>
		///  returns true if database is connected.
		/// </summary>
		public bool IsDatabaseConnected()
		{
			bool retval = true;

			if (Database.LastException != null)
			{
				SqlException se = Database.LastException;
				retval = (se.Number == 0);
			}
			return retval;
		}

		/// <summary>
		/// Get the security enabled/disable state of the database
		/// </summary>
		/// <returns>True if security is enabled</returns>
		public bool IsSecurityEnabled()
		{
			bool bRet = true;
			object objRet = Database.ExecuteScalar("wc_sel_security_state", null, null);
			
			if (objRet != null)
			{
				if (Convert.IsDBNull(objRet))
				{
					bRet = false;
				}
				else
				{
					Int16 bEnabled = Convert.ToInt16(objRet);
					if (bEnabled == 0)
					{
						bRet = false;				
					}
				}
			}
			return bRet;
		}

		/// <summary>
		/// Enable deployment server security by setting the security state in the database.
		/// </summary>
		/// <returns>True if success</returns>
		public bool EnableSecurity()
		{
			if (IsSecurityEnabled())
			{
				errorMessage = resources.GetString("ErrorSecurityAlreadyOn");
				return false;				
			}

			object objRet = Database.ExecuteScalar("wc_sel_admin_user", null, null);
			if ((objRet == null) || (Convert.IsDBNull(objRet)))
			{
				errorMessage = resources.GetString("ErrorAdminUserMustExist");
				return false;				
			}
			return (Database.ExecuteNonQuery("wc_upd_enable_security", null, null) > 0);
		}

		/// <summary>
		/// Disable deployment server security by setting the security state in the database.
		/// </summary>
		/// <returns>True if success</returns>
		public bool DisableSecurity()
		{
			if (!IsSecurityEnabled())
			{
				errorMessage = resources.GetString("ErrorSecurityAlreadyOff");
				return false;
			}

			DeploymentServerRight.Demand(Identity, DeploymentServerRight.RightType.Administrative);

			return (Database.ExecuteNonQuery("wc_upd_disable_security", null, null) > 0);
		}

		/// <summary>
		/// Authenticates the user given the username and the password.
		/// This method is preferred to validate non-domain account
		/// </summary>
		/// <param name="username">Username. May not be filled with whitespace. </param>
		/// <param name="password">Password. May be filled with spaces.</param>
		/// <returns>Returns true if the user is valid</returns>
		public bool Authenticate(string username, string password, string domain)
		{
			if (domain == null || domain.Length == 0)
			{
				identity = new DeploymentServerIdentity(username, password);
			} 
			else 
			{
				identity = new DeploymentServerIdentity(username, password, domain, browsingUser);			

				if (identity.IsAuthenticated)
				{
					if (this.GetType() == typeof(Computer))
					{
						SecurityUser user = new SecurityUser();

						user.Identity = identity;
						user.UpdateADMembersip(username, domain);
					}
				}

				if (identity.IsAuthenticated)
					this.username = identity.UserName;
			}

			if (!Identity.IsAuthenticated)
				errorMessage = resources.GetString("ErrorLogonFailure");

			return Identity.IsAuthenticated;
		}

		/// <summary>
		/// handles the situation when the username is not the exact username of the account
		/// </summary>
		/// <param name="username">can be username, upn name, display name, etc</param>
		public bool Authenticate(string username, string password)
		{			
			identity = new DeploymentServerIdentity(username, password);

			if (!Identity.IsAuthenticated)
				errorMessage = resources.GetString("ErrorLogonFailure");

			return Identity.IsAuthenticated;
		}

		/// <summary>
		/// Indicates if the user is authenticated
		/// </summary>
		public bool IsAuthenticated
		{
			get
			{
				return (Identity != null && Identity.IsAuthenticated);
			}
		}

		/// <summary>
		/// This method deletes delete permissions
		/// </summary>
		/// <param name="userId">The User to be evaluated</param>
		/// <param name="objectId">The object that the user has permissions for</param>
		/// <returns>true if delete succeeds</returns>
		public bool DeletePermissions(int userId, int objectId)
		{
			bool retVal;
			string[] paramNames = { 
									  "user", 
									  "object" 
								  };

			object[] paramValues = { 
									   userId, 
									   objectId 
								   };

			if (IsSecurityEnabled())
				DeploymentServerRight.Demand(Identity, DeploymentServerRight.RightType.Administrative);

			retVal = Database.ExecuteNonQuery("wc_del_security_permission_link",paramNames, paramValues) > 0;				

			return retVal;
		}

		/// <summary>
		/// This method deletes all computer level permissions
		/// </summary>
		/// <param name="userId">The User to be evaluated</param>
		/// <returns>true if delete succeeds</returns>
		public bool DeleteAllComputerPermissions(int userId)
		{
			bool retVal;
			string[] paramNames = { 
									  "user" 
								  };

			object[] paramValues = { 
									   userId 
								   };


			if (IsSecurityEnabled())
				DeploymentServerRight.Demand(Identity, DeploymentServerRight.RightType.Administrative);

			retVal = Database.ExecuteNonQuery("wc_del_all_computer_security_permission_link",paramNames, paramValues) > 0;

			return retVal;
		}

		/// <summary>
		/// This method deletes all job level permissions
		/// </summary>
		/// <param name="userId">The User to be evaluated</param>
		/// <returns>true if delete succeeds</returns>
		public bool DeleteAllJobPermissions(int userId)
		{
			bool retVal;
			string[] paramNames = { 
									  "user" 
								  };

			object[] paramValues = { 
									   userId 
								   };


			if (IsSecurityEnabled())
				DeploymentServerRight.Demand(Identity, DeploymentServerRight.RightType.Administrative);

			retVal = Database.ExecuteNonQuery("wc_del_all_job_security_permission_link",paramNames, paramValues) > 0;

			return retVal;
		}

		/// <summary>
		/// Gets the release version.
		/// </summary>
		public string ReleaseVersion
		{
			get{return strReleaseVersion;}
		}


		/// <summary>
		/// " checks the database to see if there is a user which exceeds or is substting of this user
		/// </summary>
		public string GetMatchingUser(string user, string domain)
		{
			string matchedUser=user;

			string userName = user;
			if (user.IndexOf('@') > 0) 
			{
				// this is upn
				userName = userName.Split( '@')[0].ToString();
			}

			DataSet ds = new DataSet();
			Database.GetDataSet("wc_sel_all_users", null, null, ref ds);			
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				if ((String.Compare(domain, ExpressDatabase.ConvertString(dr["domain"]), true) == 0) || (String.Compare(domain, ExpressDatabase.ConvertString(dr["netbiosdomain"]), true) == 0))
				{
					if ((String.Compare(userName, ExpressDatabase.ConvertString(dr["username"]), true) == 0) || ((domain.Trim() != "") && (String.Compare(matchedUser, ExpressDatabase.ConvertString(dr["upnname"]), true) == 0)))
					{
						user = dr["username"].ToString();
						break;
					}
				}
			}

			return user;
		}
	}

	#endregion

}
