using System;
using System.Data;
using System.Resources;
using System.Reflection;
using Brareza.DSSDK.Database;


namespace Brareza.DSSDK.Security
{
	internal sealed class DeploymentServerRight
	{
		public enum RightType
		{
			None = 0,
			Administrative = 1,
			ConsoleOptions = 2,
			GlobalOptions = 3,
			DomainAccountOptions = 4,
			RapidDeployOptions = 5,
			AgentSettingOptions = 6,
			CustomDataSourceOptions = 7,
			ManageRejectedComputers = 8,
			RefreshClients = 9,
			AllComputersDragAndDrop = 10,
            ImportExport = 11,
			TaskPasswordOptions = 12,
			PxeConfigurationUtility = 13
        };

		/// <summary>
		/// Initializes a new instance of the <see cref="DeploymentServerRight"/> class.
		/// </summary>
		public DeploymentServerRight()
		{
		}

		/// <summary>
		/// Sets the specified right.
		/// </summary>
		/// <param name="Identity">The identitiy for the logged in user.</param>
		/// <param name="accountId">The account id.</param>
		/// <param name="right">The right.</param>
		/// <param name="grant">if set to <c>true</c> [grant].</param>
		/// <returns> True if the operation was successful, false otherwise</returns>
		public static bool Set(DeploymentServerIdentity Identity, int accountId, RightType right, bool grant)
		{
			// Make sure the caller has permissions to change rights
			Demand(Identity, DeploymentServerRight.RightType.Administrative);

			ExpressDatabase dbExpress = new ExpressDatabase();

			if (dbExpress.ErrorMessage.Length > 0)
				throw new RbsSecurityException(dbExpress.ErrorMessage);

			string[] parameters = new string[]{"right", "user", "grant"};
			object[] values = new object[]{(int)right, accountId, ((grant) ? 1 : 0)};

			return (0 == dbExpress.ExecuteNonQuery("wc_ins_del_set_right", parameters, values))? false : true;
		}

		/// <summary>
		/// Determines whether the specified identity has the right and throws an exception if not.
		/// </summary>
		/// <param name="identity">The identity of the logges in user.</param>
		/// <param name="type">The type.</param>
		public static void Demand(DeploymentServerIdentity identity, RightType type)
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


			int granted = 0;
			ResourceManager rm = new ResourceManager("Brareza.DSSDK.DataManager", Assembly.GetExecutingAssembly());
			string right = type.ToString();

			if (identity != null)
			{
				string[] names = new string[] {"userId", "right", "selectResults"};
				object[] values = new object[] {identity.Id, (int)type, 1};
				DataSet result1 = new DataSet("Right");

				dbExpress.GetDataSet("wc_sel_security_right", names, values, ref result1);

				if (result1.Tables.Count == 1 && result1.Tables[0].Rows.Count == 1)
				{
					DataRow row = result1.Tables[0].Rows[0];

					granted = ExpressDatabase.ConvertInt(row["granted"]);
					right = ExpressDatabase.ConvertString(row["rightname"]);

				}
				else
				{
					throw new RbsSecurityException(dbExpress.ErrorMessage);
				}
			}

			if (identity == null)
			{
				string msg = rm.GetString("ErrorNotAuthenticated");

				throw new RbsSecurityException(msg);
			}

			if (granted == 0)
			{
				string msg = string.Format(rm.GetString("ErrorNoRight"), identity.Name, right);

				throw new RbsSecurityException(msg);
			}

		}

        /// <summary>
        /// Evaluates the effective rights for a user
        /// </summary>
        /// <param name="requestorIdent"></param>
        /// <param name="userId">The user id</param>
        /// <returns>The rights</returns>
		public static DataSet EvaluateRights(DeploymentServerIdentity requestorIdent, int userId)
		{
			DeploymentServerRight.Demand(requestorIdent, DeploymentServerRight.RightType.Administrative);


			ExpressDatabase dbExpress = new ExpressDatabase();

			if (dbExpress.ErrorMessage.Length > 0)
				throw new RbsSecurityException(dbExpress.ErrorMessage);

			string[] names = new string[]{"userId"};
			object[] values = new object[]{userId};
			DataSet result = new DataSet("Rights");

			dbExpress.GetDataSet("wc_sel_effective_rights", names, values, ref result);

			result.Tables[0].TableName = "Rights";

			return result;
		}
	}
}
