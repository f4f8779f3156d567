using System;
using System.Data;

using Brareza.DSSDK.Security;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Database;

namespace Brareza.DSSDK.PhysicalDevices
{
	/// <summary>
	/// A bay of an enclosure, holding one computer.
	/// </summary>
	public class Bay : RemotedObject
	{
		public Bay()
		{

		}

		public enum IdRanges
		{
			// Bay ids follow the enclosure ids in the common device types object id space.
			MinBayId = 13000001,
			MaxBayId = 14000000
		}

		#region Properties

		public string Name
		{
			get { return name; }
		}

		#endregion

		#region Class Members

		private string name = "";

		#endregion

		/// <summary>
		/// Load the bay data from the database
		/// </summary>
		/// <param name="bayId">Id of the bay to get info from</param>
		/// <returns>The success</returns>
		public bool Load( int bayId )
		{
			DeploymentServerIdentity.Demand(Identity);

			string[] names = {"bay"};
			object[] values = { bayId };

			DataSet data = new DataSet();
			bool success = Database.GetDataSet("wc_sel_bay", names, values, ref data);
			if( success && data.Tables.Count > 0 && data.Tables[0].Rows.Count > 0 )
			{
				DataRow row = data.Tables[0].Rows[0];

				name = ExpressDatabase.ConvertString( row["name"] );
				return true;
			}

			errorMessage = success ? resources.GetString("ErrorInvalidId") : Database.ErrorMessage;
			return false;
		}

		public static bool IsBayId( int id )
		{
			if( id >= (int)IdRanges.MinBayId && id <= (int)IdRanges.MaxBayId )
			{
				return true;
			}
			return false;
		}
	}
}
