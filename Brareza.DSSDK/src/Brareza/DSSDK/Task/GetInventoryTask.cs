using Brareza.DSSDK.Database;
using Brareza.DSSDK.Task;
using Brareza.DSSDK.Security;
using System.Data;




namespace Brareza.DSSDK.Task
{
	public class GetInventoryTask : AxTask
	{
		public GetInventoryTask()
		{
		}

		public override bool Load()
		{
			bool success = false;
			DataSet dsDetails = GetTaskDataSet();

			// Load succeeds only with exactly one table holding exactly one row. With no rows or
			// several, it returns false and skips the return codes.
			if (dsDetails.Tables.Count == 1)
			{
				if (dsDetails.Tables[0].Rows.Count == 1)
				{
					DataRow drInventory = dsDetails.Tables[0].Rows[0];
					success = true;
                    //Process the return codes
                    LoadReturnCodes();
                }
			}

			return success;
		}

		public DataSet GetTaskDataSet()
		{
			bool success = false;

			string[] parameterNames = {"jobId", "condSeq", "taskSeq" };
			object[] parameterValues = {jobId, condition, task};
			DataSet ds = new System.Data.DataSet("InventoryTask");
			// On failure the database error text is copied to errorMessage, but the data set is
			// still returned, so callers must check its tables and rows.
			success = Database.GetDataSet("wc_sel_inventory_task", parameterNames, parameterValues, ref ds);
			if (!success)
			{
				errorMessage = Database.ErrorMessage;
			}

			return ds;
		}

		/// <summary>
		/// Add a GetInventory task to a job with no custom data (when a GetInventory task is created 
		/// the custom data can be added via the Update method).
		/// </summary>
		/// <param name="jobId"></param>
		/// <param name="condition"></param>
		/// <returns></returns>
		public int Add(int jobId, int condition)
		{
			// Set the properties and then call the Add overload
			this.jobId = jobId;
			this.condition = condition;
			
			return this.Add();
		}

		public override int Add()
		{
			// The permission check uses this.jobId, so it must be set before this overload runs.
			Brareza.DSSDK.Security.DeploymentServerPermission.Demand(this.Identity, DeploymentServerPermission.PermissionType.GetInventoryTask, this.jobId);

			string[] parameterName = {"jobId", "condSeq"};
			object[] parameterValue = {this.jobId, this.condition};

			return Add("wc_ins_inventory_task", parameterName, parameterValue);
		}

		public override bool Update()
		{
            return true;
		}

		public override string GetCloneData()
		{
			string cloneData = "";
			return cloneData;
		}

		public override bool Clone(string clonedata)
		{
			bool success = true;

			return success;
		}

	}
}
