/*
 * Stores and reads a numeric test on one computer field as a condition item row of field,
 * operation, value and conjunct. The Add and Update overloads fill the fields and then call the
 * parameterless overrides, which demand Modify permission on the job and pass the fields to the
 * base insert or update. Load fills the fields back from the row of the current job, condition and
 * item keys. GetCloneData and Clone copy the same fields through a row of the "ConditionItem" data
 * set. DiskConditionItem inherits the value and operation fields and adds a drive.
 */
namespace Brareza.DSSDK.Condition
{
	using System;
	using System.Data;
	using Brareza.DSSDK.Database;
	using Brareza.DSSDK.Security;

	/// <summary>
	/// A number test on one computer field, stored as field, operation, value and conjunct.
	/// </summary>
	public class NumericConditionItem : ConditionItem
	{
		protected int val = 0;
		// holds the number the client value is compared with.

		public enum ConditionItemType
		{
			/// <summary>
			/// Stored by number in the field column, so existing values must not change.
			/// </summary>
			ProcessorSpeed = 2,
			/// <summary>
			/// These ids and ProcessorSpeed are the field ids that GetConditionClassType maps to
			/// this class.
			/// </summary>
			RamTotal = 3,
			RamFree = 4,
			PhysicalEnclosureBayCount = 49,
			NetworkAdapterCount = 59,
			ProcessorCount = 60
		}

		public enum OperationType
		{
			/// <summary>
			/// Stored as int in the operation column.
			/// </summary>
			NumberAtLeast = 17,
			/// <summary>
			/// DiskConditionItem uses these same operations for its drive tests.
			/// </summary>
			NumberAtMost = 18,
			NumberIsExactly = 19
		}

		/// <summary>
		/// DiskConditionItem declares its own type field with the same name, so this one is used
		/// only by code in this class.
		/// </summary>
		private ConditionItemType type;

		public ConditionItemType Type
		{
			get { return type; }
			set { type = value; typeId = (int) type; }
		}

		/// <summary>
		/// Protected so DiskConditionItem reads and writes the same operation.
		/// </summary>
		protected OperationType operation = OperationType.NumberAtLeast;

		public int Value
		{
			get { return val; }
			set { val = value; }
		}

		public OperationType Operation
		{
			get { return operation; }
			set { operation = value; }
		}

		/// <summary>
		/// A new item tests ProcessorSpeed with NumberAtLeast against 0 and no conjunct.
		/// </summary>
		public NumericConditionItem()
		{
			type = ConditionItemType.ProcessorSpeed;
			typeId = (int) type;
		}

		/// <summary>
		/// Fills every field except item, which the insert creates, then returns the new id or -1.
		/// </summary>
		public int Add(int jobId, int condition, ConditionItemType type,
			OperationType operation, int val, ConjunctType conjunct)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.type = type;
			this.operation = operation;
			this.val = val;
			this.conjunct = conjunct;

			return Add();
		}

		public override int Add()
		{
			DeploymentServerPermission.Demand(this.Identity, DeploymentServerPermission.PermissionType.Modify, jobId);
			string[] fieldNames = {
									  "job",
									  "condition",
									  "field",
									  "operation",
									  "value",
									  "conjunct"
								  };
			object[] paramValues = {
									   jobId,
									   condition,
									   (int) type,
									   (int) operation,
									   val,
									   (int) conjunct
								   };
			// Returns the id from wc_ins_condition_item, or -1 with errorMessage set.
			return Add(fieldNames, paramValues);
		}

		/// <summary>
		/// Requires only the identity demand, not the Modify permission that Add and Update demand.
		/// </summary>
		public override bool Load()
		{
			DeploymentServerIdentity.Demand(this.Identity);
			bool status = false;
			string[] parmList = { "job", "condition", "item" };
			object[] parmValues = { jobId, condition, item };
			DataRow dRow = Load(parmList, parmValues);
			if (dRow != null)
			{
				try
				{
					// The row's columns are named field_type, oper_type and key_value, not the
					// field, operation and value parameter names used to save.
					type = (ConditionItemType) ExpressDatabase.ConvertInt(dRow["field_type"]);
					operation = (OperationType) ExpressDatabase.ConvertInt(dRow["oper_type"]);
					val = ExpressDatabase.ConvertInt(dRow["key_value"]);
					conjunct = (ConjunctType) ExpressDatabase.ConvertInt(dRow["conjunct"]);
					status = true;
				}
				catch (InvalidCastException)
				{
					errorMessage = resources.GetString("ErrorInvalidConditionItemType");
				}
			}
			else
			{
				errorMessage = this.Database.ErrorMessage;
			}
			// False if the row is missing or more than one row came back, with errorMessage taken
			// from the database.
			return status;
		}

		/// <summary>
		/// All three keys are set, so this overload can update a row that was never loaded into
		/// this object.
		/// </summary>
		public bool Update(int jobId, int condition, int item,
			ConditionItemType type, OperationType operation, int val,
			ConjunctType conjunct)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.item = item;
			this.type = type;
			this.operation = operation;
			this.val = val;
			this.conjunct = conjunct;

			return Update();
		}

		public override bool Update()
		{
			DeploymentServerPermission.Demand(this.Identity, DeploymentServerPermission.PermissionType.Modify, jobId);
			string[] fieldNames = {
									  "job",
									  "condition",
									  "item",
									  "field",
									  "operation",
									  "value",
									  "conjunct"
								  };
			object[] paramValues = {
									   jobId,
									   condition,
									   item,
									   (int) type,
									   (int) operation,
									   val,
									   (int) conjunct
								   };
			// True only if a row changed; a count of zero sets errorMessage.
			return Update(fieldNames, paramValues);
		}

		public override void GetCloneData(ref DataSet dataSet)
		{
			// Values go in ConditionItem column order; drive and token are null for numeric items.
			dataSet.Tables["ConditionItem"].Rows.Add(new object[] {
																	  type,
																	  operation,
																	  val,
																	  null,
																	  conjunct,
																	  null
																  });
		}

		public override bool Clone(DataRow dataRow)
		{
			// Convert.ToInt32 throws InvalidCastException on DBNull, so the type, operation, value
			// and conjunct cells must be filled; the result is always true.
			type = (ConditionItemType) Convert.ToInt32(dataRow["type"]);
			operation = (OperationType) Convert.ToInt32(dataRow["operation"]);
			val = Convert.ToInt32(dataRow["value"]);
			conjunct = (ConjunctType) Convert.ToInt32(dataRow["conjunct"]);

			return true;
		}
	}
}
