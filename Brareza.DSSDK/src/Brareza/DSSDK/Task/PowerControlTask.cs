/*
 * Defines a job task that reboots, shuts down, logs off or wakes a machine, with an option to
 * force applications closed. Add and Update demand a permission chosen from the task's type before
 * calling the insert or update procedure, so the check matches the type being saved. Load reads
 * the stored row through GetTaskDataSet and then loads return codes. GetCloneData and Clone move
 * the two settings through an encrypted XML data set, and both take its schema from GetDataSet.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;


namespace Brareza.DSSDK.Task
{
	/// <summary>
	/// Summary description for PowerControlTask.
	/// </summary>
	[Guid("A1BF4214-7340-42de-BF45-B9467E578F47")]
	public sealed class PowerControlTask : AxTask
	{
		public PowerControlTask()
		{
		}

		/// <summary>
		/// The values 1, 2, 8 and 64 are read back from reboot_method as these integers, so
		/// changing one would misread existing rows.
		/// </summary>
		public enum PowerControlType
		{
			Unknown = 0,
			Reboot = 1,
			Shutdown = 2,
			LogOff = 8,
			WakeUp = 64
		};

		/// <summary>
		/// A new task defaults to WakeUp, so calling Add without setting Type demands the wake-up
		/// permission.
		/// </summary>
		private PowerControlType type = PowerControlType.WakeUp;

		#region Properties

		public PowerControlType Type
		{
			get { return type;}
			set { type = value; }
		}

		private bool forceAppsClosed = false;
		public bool ForceAppsClosed
		{
			get { return forceAppsClosed;}
			set { forceAppsClosed = value; }
		}
		#endregion

		public int Add( int jobId, int condition, PowerControlType type, bool forceAppsClosed )
		{
			this.jobId = jobId;
			this.condition = condition;
			this.type = type;
			this.forceAppsClosed = forceAppsClosed;

			return Add();
		}

		/// <summary>
		/// Maps each power action to its own permission; Unknown or any unnamed value falls through
		/// to PermissionType.None.
		/// </summary>
		private DeploymentServerPermission.PermissionType GetPermissionType()
		{
			DeploymentServerPermission.PermissionType permissionType = DeploymentServerPermission.PermissionType.None;
			switch ( type )
			{
				case PowerControlType.LogOff :
					permissionType = DeploymentServerPermission.PermissionType.PowerControlLogOffTask;
					break;
				case PowerControlType.Reboot :
					permissionType = DeploymentServerPermission.PermissionType.PowerControlRebootTask;
					break;
				case PowerControlType.Shutdown :
					permissionType = DeploymentServerPermission.PermissionType.PowerControlShutdownTask;
					break;
				case PowerControlType.WakeUp :
					permissionType = DeploymentServerPermission.PermissionType.PowerControlWakeUpTask;
					break;
			}
			return permissionType;
		}

		public override int Add()
		{
			DeploymentServerPermission.Demand( Identity, GetPermissionType(), jobId );	// demand per task type throws amgt exceptions, DO NOT HANDLE HERE!!!

			string[] names = {"jobId", "condSeq", "type", "forceApps"};
			// type and forceAppsClosed go in as the enum and the bool themselves, not cast to int
			// as the item classes do.
			object[] values = {jobId, condition, type, forceAppsClosed};

			return Add( "wc_ins_power_control_task", names, values );
		}

		/// <summary>
		/// Get the power control task information
		/// </summary>
		public override bool Load()
		{
			DeploymentServerIdentity.Demand( Identity );

			bool success = false;
			// Load succeeds only when exactly one table with exactly one row comes back; zero or
			// several rows leave the fields untouched and return false.
			DataSet dataSet = GetTaskDataSet();
			if ( (dataSet.Tables.Count == 1) && (dataSet.Tables[0].Rows.Count == 1) )
			{
				DataRow row = dataSet.Tables[0].Rows[0];

				type				= (PowerControlType)ExpressDatabase.ConvertInt(row["reboot_method"]);
				// Any nonzero force value, for example 1 or -1, means applications are forced
				// closed.
				forceAppsClosed		= (ExpressDatabase.ConvertInt(row["force"]) != 0 );

				// Return codes load only after a matching row is found.
				LoadReturnCodes();

				success = true;
			}

			return success;
		}

		/// <summary>
		/// The row is keyed by jobId, condition and task, so those fields must be set first; on a
		/// failed query the data set is returned as it stands, along with the database message.
		/// </summary>
		public DataSet GetTaskDataSet()
		{
			DeploymentServerIdentity.Demand( Identity );

			bool success = false;

			string[] names = { "jobId", "condSeq", "taskSeq" };
			object[] values = { jobId, condition, task };

			DataSet dataSet = new DataSet( "PowerControlTask" );
			success = Database.GetDataSet( "wc_sel_power_control_task", names, values, ref dataSet );

			if( !success )
			{
				errorMessage = Database.ErrorMessage;
			}

			return dataSet;
		}

		public bool Update( int jobId, int condition, int task, PowerControlType type, bool forceAppsClosed )
		{
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;
			this.type = type;
			this.forceAppsClosed = forceAppsClosed;

			return Update();
		}

		public override bool Update()
		{
			DeploymentServerPermission.Demand( Identity, GetPermissionType(), jobId );	// demand per task type throws amgt exceptions, DO NOT HANDLE HERE!!!

			// Update also passes taskSeq to pick the existing row.
			string[] names = {"jobId", "condSeq", "taskSeq", "type", "forceApps"};
			object[] values = {jobId, condition, task, type, forceAppsClosed};

			return Update( "wc_upd_power_control_task", names, values );
		}


		#region Clone functions
		public override bool Clone( string cloneData )
		{
			bool success = true;

			try
			{
				// The schema is built first so that ReadXml fills typed columns, with type read as
				// int and forceAppsClosed as bool.
				DataSet dataSet = GetDataSet();

				UTF8Encoding utfEncod = new UTF8Encoding();
				// Clone data is the encrypted XML from GetCloneData; it is decrypted, turned into
				// UTF-8 bytes and read back as a stream.
				byte[] encodBytes = utfEncod.GetBytes( AESPassword.Decrypt(cloneData) );
				
				MemoryStream stream= new MemoryStream( encodBytes );
				dataSet.ReadXml( stream );
	
				// Only the first row is read; a missing row or any other exception is stored by
				// StoreErrorMessage and makes the result false.
				DataRow row = dataSet.Tables[0].Rows[0];
				
				type			= (PowerControlType)Convert.ToInt32(row["type"]);
				forceAppsClosed	= Convert.ToBoolean( row["forceAppsClosed"] );
			}
			catch( Exception e )
			{
				StoreErrorMessage( ref e );
				success = false;
			}

			return success;
		}
		public override string GetCloneData()
		{
			DataSet dataSet = GetDataSet();
			
			// Row values follow GetDataSet's column order, type and then forceAppsClosed.
			dataSet.Tables[0].Rows.Add( new object[]{
				type,
				forceAppsClosed 
				} );

			string xmlData = dataSet.GetXml();

			return (AESPassword.Encrypt( xmlData ));  
		}
		// Create dataset to store from object.
		private DataSet GetDataSet()
		{
			// Both the set and its one table are named PowerControlTask, which gives GetCloneData
			// and Clone the same XML element names.
			DataSet dataSet = new DataSet("PowerControlTask");
			DataTable table = dataSet.Tables.Add();

			table.TableName = "PowerControlTask"; 
			table.Columns.Add( "type", typeof(int) );
			table.Columns.Add( "forceAppsClosed", typeof(bool) );

			return dataSet;
		}

		#endregion
	}
}
