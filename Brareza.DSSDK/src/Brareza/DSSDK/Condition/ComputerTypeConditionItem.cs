using System;
using System.Data;
using System.Resources;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;



namespace Brareza.DSSDK.Condition
{
	/// <summary>
	/// Represents a computer type condition item.
	/// </summary>
	[System.Runtime.InteropServices.Guid("5A51DC15-EB25-411f-9412-9BBF490556C4")]
	sealed public class ComputerTypeConditionItem : ConditionItem
	{
		#region Members
		/// <summary>
		/// The condition item type.
		/// </summary>
		private ConditionItemType type;

		/// <summary>
		/// Gets/sets the condition item type.
		/// </summary>
		public ConditionItemType Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
				// Keeps the base class's typeId in step with the enum, so the stored field code
				// follows any change of type.
				typeId = (int) type;
			}
		}

		/// <summary>
		/// The operator stored in the "operation" column is this OSLanguageConditionItem operator,
		/// not the Operation property below.
		/// </summary>
		private OSLanguageConditionItem.OperationType operType = OSLanguageConditionItem.OperationType.Is;

		private ComputerValue computerVal = ComputerValue.Computer;

		/// <summary>
		/// Never written to the database by Add or Update and never restored by Load or Clone, so
		/// it survives only in memory on this instance.
		/// </summary>
		private OperationType operation = OperationType.Computer;
		#endregion




		#region Construction
		// Constructors
		public ComputerTypeConditionItem()
		{
			// Both type and typeId start at ComputerType (58), so an item built here reports the
			// field code without any setter being called.
			type = ConditionItemType.ComputerType;
			typeId = (int) type;
		}

		

		/// <summary>
		/// Gets/sets the computer type operation type.
		/// </summary>
		public OSLanguageConditionItem.OperationType OprType
		{
			get
			{
				return operType;
			}
			set
			{
				operType = value;
			}
		}

        /// <summary>
        /// Gets/sets the computer value type.
        /// </summary>
        public ComputerValue ComputerVal
        {
            get
            {
                return computerVal;
            }
            set
            {
                computerVal = value;
            }
        }

		/// <summary>
		/// Gets/sets the condition operation.
		/// </summary>
		public OperationType Operation
		{
			get
			{
				return operation;
			}
			set
			{
				operation = value;
			}
		}

		#endregion

		#region Operations

		/// <summary>
		/// Adds the condition item.
		/// </summary>
		/// <param name="jobId">Job ID identifying the condition to modify.</param>
		/// <param name="condition">Condition index.</param>
		/// <param name="type">Computer type.</param>
		/// <param name="operation">Operation.</param>
		/// <param name="conjunct">Conjunct.</param>
		/// <returns></returns>
		public int Add(int jobId, int condition, ConditionItemType type, OperationType operation, ConjunctType conjunct)
		{
			this.jobId = jobId;
			this.condition = condition;
			// Sets the field directly and skips the Type setter, so typeId keeps its old value
			// here.
			this.type = type;
			// The row gets the current operType and the computer value named like operation, if
			// there is one.
			this.operation = operation;
			if (Enum.IsDefined(typeof(ComputerValue), operation.ToString()))
				this.computerVal = (ComputerValue) Enum.Parse(typeof(ComputerValue), operation.ToString());
			this.conjunct = conjunct;

			return Add();
		}

        /// <summary>
        /// Adds the condition item.
        /// </summary>
        /// <param name="jobId">Job ID identifying the condition to modify.</param>
        /// <param name="condition">Condition index.</param>
        /// <param name="type">Computer type.</param>
        /// <param name="operation">Operation.</param>
        /// <param name="conjunct">Conjunct.</param>
        /// <returns></returns>
        public int Add(int jobId, int condition, ConditionItemType type, OSLanguageConditionItem.OperationType operation, ComputerValue operationVal, ConjunctType conjunct)
        {
            this.jobId = jobId;
            this.condition = condition;
            // Writes the field directly, so typeId is not refreshed, as in the other overload.
            this.type = type;
            this.operType = operation;
            this.computerVal = operationVal;
            this.conjunct = conjunct;

            return Add();
        }


		/// <summary>
		/// Adds the condition item.
		/// </summary>
		/// <returns></returns>
		public override int Add()
		{
			// The Modify check runs on the job before any column is built, so a caller without
			// rights on jobId gets nothing written.
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Modify, jobId);

			string[]	columns	= new string[] { "job", "condition", "field", "operation", "value", "conjunct" };
			// The columns and values arrays match by position; adding a column means adding its
			// value at the same index.
			object[]	values	= new object[] { jobId, condition, (int) type, (int) operType, (int) computerVal, (int) conjunct };

			return Add(columns, values);
		}

		/// <summary>
		/// Loads the condition.
		/// </summary>
		/// <returns></returns>
		/// <remarks>The ConditionID and ConditionItemID must already be set.</remarks>
		public override bool Load()
		{
			// Load checks only the identity, not Modify rights on the job, so reading needs less
			// permission than writing.
			DeploymentServerIdentity.Demand(Identity);

			bool	success		= false;

			string[]	names		= new string[] { "job", "condition", "item" };
			object[]	values		= new object[] { jobId, condition, item };

			// Load finds the row by job, condition and item, so all three must be set before the
			// call.
			DataRow		row			= Load(names, values);
			if(row != null)
			{
				try
				{
					// The columns read back (field_type, oper_type, key_value) have other names
					// than those written (field, operation, value).
					type =	(ConditionItemType)		(ExpressDatabase.ConvertInt(row["field_type"]));					
					operType =	(OSLanguageConditionItem.OperationType)		(ExpressDatabase.ConvertInt(row["oper_type"]));
                    computerVal =	(ComputerValue) (ExpressDatabase.ConvertInt(row["key_value"]));
					conjunct =	(ConjunctType)	(ExpressDatabase.ConvertInt(row["conjunct"]));

					success = true;
				}
				catch (InvalidCastException)
				{
					// A failed cast stops the assignments part way, so fields set before the
					// failure keep their new values while Load returns false.
					errorMessage = resources.GetString("ErrorInvalidConditionItemType");
				}
			}
			else
			{
				// A missing row or a failed query takes its message from the database layer.
				errorMessage = this.Database.ErrorMessage;
			}

			return success;
		}

		/// <summary>
		/// Updates the condition item.
		/// </summary>
		/// <param name="jobId">Job ID identifying the condition item to modify.</param>
		/// <param name="condition">Condition index.</param>
		/// <param name="item">Condition item index.</param>
		/// <param name="type">Condition item type.</param>
		/// <param name="operation">Operation.</param>
		/// <param name="conjunct">Conjunct.</param>
		/// <returns></returns>
		public bool Update(int jobId, int condition, int item, ConditionItemType type, OperationType operation, ConjunctType conjunct)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.item = item;
			// Sets the field directly, so typeId keeps whatever value it had before.
			this.type = type;
			// As in Add, the stored row uses operType and the computer value named like operation,
			// if there is one.
			this.operation = operation;
			if (Enum.IsDefined(typeof(ComputerValue), operation.ToString()))
				this.computerVal = (ComputerValue) Enum.Parse(typeof(ComputerValue), operation.ToString());
			this.conjunct = conjunct;

			return Update();
		}

        /// <summary>
        /// Updates the condition item.
        /// </summary>
        /// <param name="jobId">Job ID identifying the condition item to modify.</param>
        /// <param name="condition">Condition index.</param>
        /// <param name="item">Condition item index.</param>
        /// <param name="type">Condition item type.</param>
        /// <param name="operation">Operation.</param>
        /// <param name="conjunct">Conjunct.</param>
        /// <returns></returns>
        public bool Update(int jobId, int condition, int item, ConditionItemType type, OSLanguageConditionItem.OperationType operation, ComputerValue val, ConjunctType conjunct)
        {
            this.jobId = jobId;
            this.condition = condition;
            this.item = item;
            this.type = type;
            this.operType = operation;
            this.computerVal = val;
            this.conjunct = conjunct;

            return Update();
        }

		/// <summary>
		/// Updates the condition item.
		/// </summary>
		/// <returns></returns>
		public override bool Update()
		{
			// Update demands the same Modify permission on jobId as Add.
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Modify, jobId);

			string[]	columns	= new string[] { "job", "condition", "item", "field", "operation", "value", "conjunct" };
			// Item is a key here but not in Add, where the database layer presumably assigns it.
			object[]	values	= new object[] { jobId, condition, item, (int) type, (int) operType, (int) computerVal, (int) conjunct };

			return Update(columns, values);
		}

		/// <summary>
		/// Gets clone data for the condition item.
		/// </summary>
		/// <param name="dataSet"></param>
		/// <returns></returns>
		public override void GetCloneData(ref DataSet dataSet)
		{
			// The positions must match the columns of the ConditionItem table that Clone reads
			// back (type, operation, value, conjunct); the nulls keep the slots the clone fills.
			dataSet.Tables["ConditionItem"].Rows.Add(new object [] {
				type, (int) operType, (int) computerVal, null, conjunct, null });
		}

		/// <summary>
		/// Clones the condition item.
		/// </summary>
		/// <param name="dataRow">DataRow containing condition item information</param>
		/// <returns></returns>
		public override bool Clone(DataRow dataRow)
		{
			// Clone reads type, operation, value and conjunct, the same order GetCloneData writes
			// them in.
			type =	(ConditionItemType)		(ExpressDatabase.ConvertInt(dataRow["type"]));					
			operType =	(OSLanguageConditionItem.OperationType)		(ExpressDatabase.ConvertInt(dataRow["operation"]));	
			computerVal = (ComputerValue) ExpressDatabase.ConvertInt(dataRow["value"]);
			conjunct =	(ConjunctType)	(ExpressDatabase.ConvertInt(dataRow["conjunct"]));

			// Always returns true; a bad cast here throws rather than returning false.
			return true;
		}

		#endregion
		/// <summary>
		/// Condition item type.
		/// </summary>
		public enum ConditionItemType
		{
			/// <summary>
			/// Computer Type
			/// </summary>
			ComputerType = 58
			
		}

		/// <summary>
		/// Computer Value.
		/// </summary>
		public enum ComputerValue
		{
            /// <summary>
            /// Server
            /// </summary>
            Server = 1,

            /// <summary>
            /// Handheld
            /// </summary>
            Handheld = 2,

            /// <summary>
            /// Computer
            /// </summary>
			Computer = 3

		}

		/// <summary>
		/// Computer type operation type.
		/// </summary>
		public enum OperationType
		{
			/// <summary>
			/// Server
			/// </summary>
			Server = 22,

			/// <summary>
			/// Handheld
			/// </summary>
			Handheld = 23,

		    /// <summary>
		    /// Computer
		    /// </summary>
			Computer = 24
		}
	}
}
