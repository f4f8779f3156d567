/*
 * Represents a rack of physical devices and runs its stored procedures: find by name, insert,
 * load, delete and list the enclosures under it. Each call fills name and value arrays and hands
 * them to Database. On failure the database's message or a resource string goes into errorMessage,
 * and the method reports -1, false or an empty result. Rack ids live in a fixed range, which
 * IsRackId checks before children are fetched. Name has a setter, while RackName is set only by
 * Add or Load.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;

using Brareza.DSSDK.Security;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Database;

using Brareza.DSSDK;

namespace Brareza.DSSDK.PhysicalDevices
{
	/// <summary>
	/// Summary for Rack.
	/// </summary>
	[Guid("261F6823-E5B6-446d-90CA-1B949D4149BC")]
	public class Rack : RemotedObject
	{
		public Rack()
		{

		}

		/// <summary>
		/// Bounds are inclusive: IsRackId accepts 11000001 and 12000000 and rejects 11000000.
		/// </summary>
		public enum IdRanges
		{
			// Rack id Ranges do not conflict with chassis in the common device types object id space.
			MinRackId = 11000001,
			MaxRackId = 12000000
		}

		#region Properties

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public string RackName
		{
			get { return rackName; }
		}


		int rackId = 0;
		public int RackId
		{
			get { return rackId;}
			set { rackId = value;}
		}

		public bool AllowVirtual
		{
			get { return allowVirtual; }
		}


		#endregion


		#region Class Members

		// UI Data members
		private string name = "";
		private string rackName = "";

		private bool allowVirtual = true;
	
		#endregion


		/// <summary>
		/// Returns the first column of the first row the lookup yields, or -1 when no table or row
		/// comes back; a failed query also stores the database message.
		/// </summary>
		public int FindFirst(string name)
		{
			string[] names = {"name"};
			object[] values = {name};

			DataSet data = new DataSet();
			bool success = Database.GetDataSet("wc_sel_find_rack", names, values, ref data);
			if( !success )
			{
				errorMessage = Database.ErrorMessage;
			}

			// This local shadows the rackId field, so finding a rack does not change this object's
			// RackId.
			int rackId = -1;
			if( data.Tables.Count > 0 && data.Tables[0].Rows.Count > 0 )
			{
				rackId = ExpressDatabase.ConvertInt( data.Tables[0].Rows[0][0] );
			}

			return rackId;
		}

		public int Add( string name )
		{
			this.name = name;
			// Both names start out the same; only Load can set RackName from a separate real_name
			// column.
			this.rackName = name;

			return Add();
		}


		public int Add()
		{
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.CreatePhysicalDevice, -9);

			string[] names = {"name"};
			object[] values = { name };

			// init to invalid id
			rackId = -1;

			// ExecuteNonQuery fills rackId through ref; when no row is affected the message is
			// stored, but the current rackId is still returned.
			int count = Database.ExecuteNonQuery("wc_ins_rack", names, values, ref rackId);
			if( count == 0 )
			{
				errorMessage = Database.ErrorMessage;
			}

			return rackId;
		}


		/// <summary>
		/// Load all the rack data from the database
		/// </summary>
		/// <param name="rackId">Id of the rack to get info from</param>
		/// <returns>The success</returns>
		public bool Load( int rackId )
		{
			DeploymentServerIdentity.Demand(Identity);

			string[] names = {"rack"};
			object[] values = { rackId };

			DataSet data = new DataSet();
			bool success = Database.GetDataSet("wc_sel_rack", names, values, ref data);
			if( success && data.Tables.Count > 0 && data.Tables[0].Rows.Count > 0 )
			{
				DataRow row = data.Tables[0].Rows[0];

				name = ExpressDatabase.ConvertString( row["name"] );
				rackName = ExpressDatabase.ConvertString( row["real_name"] );
				this.rackId = ExpressDatabase.ConvertInt( row["rack_id"] );
				// A manuf_rack of 0 means virtual devices are allowed; any other number, such as
				// 1, turns AllowVirtual off.
				this.allowVirtual = (ExpressDatabase.ConvertInt( row["manuf_rack"] ) == 0);
			}
			else
			{
				// A query that ran but returned no row is reported as an invalid id, and a failed
				// query with the database's message; both return false.
				errorMessage = success ? resources.GetString("ErrorInvalidId") : Database.ErrorMessage;
				success = false;
			}

			return success;
		}

		
		/// <summary>
		/// Delete all the records associated with this rack object.
		/// </summary>
		/// <param name="rackId">Id of the rack object to delete</param>
		/// <returns>Success</returns>
		public bool Remove( int rackId )
		{
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Delete, rackId);

			string[] names = {"rack"};
			object[] values = { rackId };

			// Success means at least one row was affected, so deleting an id that no longer exists
			// returns false.
			bool success = Database.ExecuteNonQuery("wc_del_rack", names, values) > 0;
			if( !success )
			{
				errorMessage = Database.ErrorMessage;
			}
			return success;
		}


		public DataSet GetChildren(int parentId)
		{
			DeploymentServerIdentity.Demand(Identity);

			DataSet dataSet = new DataSet("Enclouser");
			// An id outside the rack range skips the query, and the caller gets an empty data set
			// with ErrorInvalidId stored.
			if(IsRackId( parentId ))
			{
				string[] names = {"id"};
				object[] values = { parentId };
				Database.GetDataSet("wc_sel_rack_children_enclosuer", names, values, ref dataSet, "Enclouser");
			}
			else
			{
                errorMessage = resources.GetString("ErrorInvalidId");
			}

			return dataSet;
		}

		public static bool IsRackId( int id )
		{
			if( id >= (int)IdRanges.MinRackId && id <= (int)IdRanges.MaxRackId )
			{
				return true;
			}
			return false;
		}
	}
}
