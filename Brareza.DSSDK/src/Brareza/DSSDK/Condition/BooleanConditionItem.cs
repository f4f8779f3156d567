using System;
using System.Data;

namespace Brareza.DSSDK.Condition
{
	/// <summary>
	/// Summary description for BooleanConditionItem.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("34F15CBD-07DB-4cc7-B8AB-E8EBEA1F31E8")]
	public sealed class BooleanConditionItem : ConditionItem
	{
		/// <summary>
		/// Boolean item type
		/// </summary>
		public enum ConditionItemType
		{
			/// <summary>
			/// Bootworks installed
			/// </summary>
            BootWorksInstalled = 62,
			/// <summary>
			/// User logged on
			/// </summary>
            LoggedOn = 42,
			/// <summary>
			/// Has PXE support
			/// </summary>
            PxeSupport = 61,
		};

		/// <summary>
		/// Type of operations able to be done on a boolean condition item
		/// </summary>
		public enum OperationType
		{
			/// <summary>
			/// Typically means 'equal to true'
			/// </summary>
			Yes = 20,
			/// <summary>
			/// Typically means 'equal to false'
			/// </summary>
			No = 21,
		}

		private ConditionItemType type;

		/// <summary>
		/// Boolean type
		/// </summary>
		public ConditionItemType Type
		{
			// Keeps the inherited typeId in step with type, so code that reads the numeric field
			// id sees the same value as Type.
			set { type = value; typeId = (int)type; }
			get { return type; }
		}

		private OperationType operation = OperationType.Yes;

		/// <summary>
		/// Constructor
		/// </summary>
		public BooleanConditionItem()
		{
			// A new item starts as BootWorksInstalled with operation Yes. typeId is set here as
			// well because this assignment does not go through the Type setter.
			type = ConditionItemType.BootWorksInstalled;
			typeId = (int)type;
		}

		/// <summary>
		/// Operation
		/// </summary>
		public OperationType Operation
		{
			set { operation = value; }
			get { return operation; }
		}

		/// <summary>
		/// Addes a new BooleanConditionItem to a job
		/// </summary>
		/// <param name="jobId">Jobid to add to</param>
		/// <param name="condition">Condition to add to</param>
		/// <param name="type">Boolean type</param>
		/// <param name="operation">Operation</param>
		/// <param name="conjunct">Conjunct</param>
		/// <returns>Id of new item or -1 on failure</returns>
		public int Add(int jobId, int condition, BooleanConditionItem.ConditionItemType type, BooleanConditionItem.OperationType operation, ConditionItem.ConjunctType conjunct)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.type = type;
			this.operation = operation;
			this.conjunct = conjunct;

			return Add();
		}

		/// <summary>
		/// Saves a new BooleanConditionItem to the database
		/// </summary>
		/// <returns>The condition item id or -1 on failure</returns>
		public override int Add()
		{
			// Modify permission on the owning job is checked before the row is built and written.
			Security.DeploymentServerPermission.Demand(Identity, Security.DeploymentServerPermission.PermissionType.Modify, jobId);

			// Names and values pair by position. The enums go in as their int values, for example
			// PxeSupport as 61 and Yes as 20.
			string[] names = {	"job",
								  "condition",
								  "field",
								  "operation",
								  "conjunct"};
			object[] values = { jobId,
								    condition,
								    (int) type,
								    (int) operation,
								    (int) conjunct};

			return Add(names, values);
		}

		/// <summary>
		/// Loads the object based on its id
		/// </summary>
		/// <returns>True on success</returns>
		public override bool Load()
		{
			// Reading needs only a deployment server identity, not Modify permission on the job.
			Security.DeploymentServerIdentity.Demand(Identity);
			
			bool success = false;
			string[] names = { "job",
								 "condition",
								 "item"};
			object[] values = { jobId,
								    condition,
								    item};

			// The row is found by job, condition and item together, so all three must be set
			// before Load is called.
			DataRow row = Load(names, values);
			if (row != null) 
			{
				try
				{
					// The columns read here (field_type, oper_type) have different names from the
					// parameters used when writing (field, operation).
					type = (ConditionItemType)Brareza.DSSDK.Database.ExpressDatabase.ConvertInt(row["field_type"]);
					operation = (OperationType)Brareza.DSSDK.Database.ExpressDatabase.ConvertInt(row["oper_type"]);
					conjunct = (ConditionItem.ConjunctType)Brareza.DSSDK.Database.ExpressDatabase.ConvertInt(row["conjunct"]);                      

					success = true;
				}
				catch (InvalidCastException)
				{
					// If a conversion throws InvalidCastException, success stays false and this
					// message is returned instead of the database's.
					errorMessage = resources.GetString("ErrorInvalidConditionItemType");
				}
			}
			else 
			{
				errorMessage = Database.ErrorMessage;
			}

			return success;
		}

		/// <summary>
		/// Updates an item in the database
		/// </summary>
		/// <param name="jobId">Jobid to add to</param>
		/// <param name="condition">Condition to add to</param>
		/// <param name="item">Condition item</param>
		/// <param name="type">Boolean type</param>
		/// <param name="operation">Operation</param>
		/// <param name="conjunct">Conjunct</param>
		/// <returns>True on success</returns>
		public bool Update(int jobId, int condition, int item, BooleanConditionItem.ConditionItemType type, BooleanConditionItem.OperationType operation, ConditionItem.ConjunctType conjunct) 
		{
			this.jobId = jobId;
			this.condition = condition;
			this.item = item;
			this.type = type;
			this.operation = operation;
			this.conjunct = conjunct;

			return Update();
		}

		/// <summary>
		/// Updates the current condition item
		/// </summary>
		/// <returns>True on success</returns>
		public override bool Update() 
		{
			Security.DeploymentServerPermission.Demand(Identity, Security.DeploymentServerPermission.PermissionType.Modify, jobId);

			string[] names = {	"job",
								  "condition",
								  "item",
								  "field",
								  "operation",
								  "conjunct"};
			object[] values = { jobId,
								    condition,
								    item,
								    (int) type,
								    (int) operation,
								    (int) conjunct};

			return Update(names, values);
		}
		#region Clone

        /// <summary>
        /// helper for cloning the Boolean condition item
        /// </summary>        
        public override void GetCloneData(ref DataSet dataSet)
        {
            // The values go in by position: type, operation, two null slots a boolean item does
            // not use, conjunct, and a last null slot. Clone reads the same row back by column
            // name.
            dataSet.Tables["ConditionItem"].Rows.Add(new object[] {
                                                type, 
                                                operation, 
                                                null,
                                                null,
                                                conjunct,
                                                null
            });

        }//GetCloneData


        /// <summary>
        /// clone the Boolean condition item from a data row
        /// </summary>
        public override bool Clone(DataRow dataRow)
        {
            // Only type, operation and conjunct are restored from the row. Job, condition and item
            // keep whatever this object already holds.
            this.type = (ConditionItemType)Convert.ToInt32(dataRow["type"]);
            this.operation = (OperationType)Convert.ToInt32(dataRow["operation"]);
            this.conjunct = (Condition.ConditionItem.ConjunctType)Convert.ToInt32(dataRow["conjunct"]);

            return true;
        }//Clone

		#endregion
	}
}
