using System;
using System.Data;

using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Database;

namespace Brareza.DSSDK.Security
{
	/// <summary>
	/// The domains whose accounts are registered with the server.
	/// </summary>
	public class DomainAccount : RemotedObject
	{
		public DomainAccount()
		{
		}

		/// <summary>
		/// Lists the registered domains: table "DomainAccount", keyed on its "domain" column, so
		/// Rows.Contains(domainName) tells whether a domain is registered.
		/// </summary>
		public DataSet List()
		{
			DeploymentServerIdentity.Demand(Identity);

			DataSet dataSet = new DataSet();
			if (Database.GetDataSet("wc_sel_available_domains", null, null, ref dataSet, "DomainAccount")
				&& dataSet.Tables.Count > 0)
			{
				DataTable table = dataSet.Tables[0];
				table.PrimaryKey = new DataColumn[] { table.Columns["domain"] };
			}
			else
			{
				errorMessage = Database.ErrorMessage;
				dataSet.Tables.Add("DomainAccount").Columns.Add("domain", typeof(string));
				dataSet.Tables[0].PrimaryKey = new DataColumn[] { dataSet.Tables[0].Columns["domain"] };
			}
			return dataSet;
		}
	}
}
