using System;
using System.Data;
using System.Resources;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Security;

namespace Brareza.DSSDK.Selection
{
	/// <summary>
	/// Summary description for NSCollection.
	/// </summary>
	public sealed class NSCollection : RemotedObject
	{
		public NSCollection() 
		{
		}

		
		#region Collection Listview

		/// <summary>
		/// Retrieves the list of child computer groups.
		/// </summary>
		/// <returns>A dataset of NSComputerGroups</returns>
		public DataSet GetChildGroups()
		{
			// Ensure client is a deployment server from which are starting from
			DeploymentServerIdentity.Demand(this.Identity);

			// The procedure takes no parameters, so empty name and value arrays are passed.
			string[] names = new string[0];
			object[] vals = new object [0]; 

			DataSet ds = new DataSet("NSComputerGroups");
            this.Database.GetDataSet("wc_sel_child_groups", names, vals, ref ds, "NSComputerGroup");
			return ds;
		}



		/// <summary>
		/// Retrieves the computers in the givin computer group.
		/// </summary>
		/// <returns>A dataset of computers which contains the Computer guid and selected column values</returns>
		public DataSet GetComputerList(string collectionGUID)
		{
			// Ensure client is a deployment server from which are starting from
			DeploymentServerIdentity.Demand(this.Identity);

			string[] names = new string[1];
			names[0] = "group_guid";
			// The identifier is wrapped in braces here; GetGroup passes it unchanged, so callers
			// must not add braces themselves.
			collectionGUID = "{" + collectionGUID +"}";
			object[] vals = new object [1] {collectionGUID};

			DataSet ds = new DataSet("NSComputerList");
			this.Database.GetDataSet("wc_sel_comp_listview", names, vals, ref ds, "NSComputerList");

			return ds;
		}
		#endregion


		#region collection operations
		public DataSet GetGroup(string collectionGUID)
		{
			// Ensure client is a deployment server from which are starting from
			DeploymentServerIdentity.Demand(this.Identity);
			string[] names = new string[1];
			names[0] = "group_guid";
			object[] vals = new object [1] {collectionGUID};

			DataSet ds = new DataSet();
			this.Database.GetDataSet("wc_sel_group", names, vals, ref ds, "NSComputerGroup");

			return ds;
		}
		#endregion
		
        #region Check for Brareza Console installation
        public bool BrarezaConsoleInstalled()
        {
            DataSet ds = new DataSet();
            // Installed means the query succeeded and returned at least one row; errors count as
            // not installed.
            bool installed = Database.GetDataSet("wc_sel_brareza_console", null, null, ref ds) &&
                             ds.Tables.Count > 0 && 
                             ds.Tables[0].Rows.Count > 0;
            return installed;
        }
        #endregion
	}
}
