using System;
using System.Data;

using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Tools;
using Brareza.DSSDK.Database;


namespace Brareza.DSSDK
{
	/// <summary>
	/// Summary description for History.
	/// </summary>
	public class History : RemotedObject
	{
		protected int computerId;

		/// <summary>
		/// computer id.
		/// </summary>
		public int ComputerId
		{
			get{ return computerId; }
			set{ computerId = value; }
		}

		/// <summary>
		/// default constructor
		/// </summary>
		public History()
		{
		}

		/// <summary>
		/// This function returns the history for a given computer id
		/// </summary>
		/// <param name="computerId"> the computer id to be loaded</param>
		/// <returns>dataset containing all of the history of the computer</returns>
		public DataSet Load(int computerId)
		{		
			// Load also stores the id on this instance, so ComputerId reflects the last computer
			// loaded.
			this.computerId = computerId;
			string[] sQlvalues		= new String[1];
			object[] objQlvalues	= new object[1];

			sQlvalues[0]		=	"computer_id";
			objQlvalues[0]		=	computerId;

			DataSet ds = new DataSet("History");
			// On failure the empty DataSet is still returned, so callers must check the error
			// message.
			if(!Database.GetDataSet("wc_sel_history", sQlvalues, objQlvalues, ref ds))
				errorMessage = Database.ErrorMessage;

			return ds;
		}

		/// <summary>
		/// This function removes a computers history
		/// </summary>
		/// <param name="computerId"> the id of the computer history to be removed</param>
		/// <returns> true if history successfully deleted</returns>
		public bool DeleteHistory(int computerId)
		{
			// The permission check runs before any database work, so a denied caller deletes
			// nothing.
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.DeleteHistory,computerId);

			bool	bSuccessfull = true;
			string[] sQlvalues		= new String[1];
			object[] objQlvalues	= new object[1];

			sQlvalues[0]		=	"computer_id";
			objQlvalues[0]		=	computerId;


			int nAffectedRecords = Database.ExecuteNonQuery("wc_del_history",sQlvalues,objQlvalues);
			// Zero affected rows counts as failure, so a computer with no history also returns
			// false.
			if (nAffectedRecords == 0)
			{
				bSuccessfull = false;
				this.errorMessage = Database.ErrorMessage;
			}

			return bSuccessfull;
		}

	}
}
