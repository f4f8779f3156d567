using System;
using System.Data;
using Brareza.DSSDK.Database;
using System.Resources;

namespace Brareza.DSSDK.Filters
{
	/// <summary>
	/// Represents a computer type filter item.
	/// </summary>
	sealed public class ComputerTypeFilterItem : FilterItem
	{
		#region Members
		/// <summary>
		/// The condition item type.
		/// </summary>
		private ConditionItemType type = ConditionItemType.ComputerType;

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
			}
		}

		/// <summary>
		/// The operator kept in the "operation" column is this OSLanguageFilterItem operator.
		/// </summary>
		private OSLanguageFilterItem.OperationType operType = OSLanguageFilterItem.OperationType.Is;

		private ComputerValue computerVal = ComputerValue.Computer;

		/// <summary>
		/// Never written to or read from the database; it exists only in memory.
		/// </summary>
		private OperationType operation = OperationType.Computer;
		#endregion




		#region Construction
		// Constructors
		public ComputerTypeFilterItem()
		{
			// Unlike the condition item, the Type setter here leaves typeId alone, so only this
			// constructor sets it.
			type = ConditionItemType.ComputerType;
			typeId = (int) type;
		}

		
		/// <summary>
		/// Gets/sets the computer type operation type.
		/// </summary>
		public OSLanguageFilterItem.OperationType OprType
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
		/// Adds a computer type filter item.
		/// </summary>
		/// <param name="filterId">Filter ID</param>
		/// <param name="type">Computer type.</param>
		/// <param name="operation">Operation.</param>
		/// <param name="conjunct">Conjunct.</param>
		/// <returns></returns>
		public int Add(int filterId, ConditionItemType type, OperationType operation, ConjunctType conjunct)
		{
			this.filterId = filterId;
			this.type = type;
			// Changes only the in-memory Operation; Add stores operType and computerVal, which
			// keep their defaults (Is, Computer) unless set before.
			this.operation = operation;
			this.conjunct = conjunct;

			return Add();
		}

        /// <summary>
        /// Adds a computer type filter item.
        /// </summary>
        /// <param name="filterId">Filter ID</param>
        /// <param name="type">Computer type.</param>
        /// <param name="operation">Operation.</param>
        /// <param name="conjunct">Conjunct.</param>
        /// <returns></returns>
        public int Add(int filterId, ConditionItemType type, OSLanguageFilterItem.OperationType operation, ComputerValue val, ConjunctType conjunct)
        {
            this.filterId = filterId;
            // Sets type but not typeId, so the two can drift apart.
            this.type = type;
            this.operType = operation;
            this.computerVal = val;
            this.conjunct = conjunct;

            return Add();
        }


		/// <summary>
		/// Adds a computer type filter item.
		/// </summary>
		/// <returns></returns>
		public override int Add()
		{
			// Filter items have no permission check and no job or condition keys; only the filter
			// ID ties the row to its owner.
			string[]	columns	= new string[] { "filter", "field", "operation", "value", "conjunct" };
			object[]	values	= new object[] { filterId, (int) type, (int) operType, (int) computerVal, (int) conjunct };

			return Add(columns, values);
		}

		/// <summary>
		/// Loads a filter item.
		/// </summary>
		/// <returns></returns>
		/// <remarks>The filter ID and item index must already be set.</remarks>
		public override bool Load()
		{
			bool		success		= false;

			string[]	names		= new string[] { "filter", "item" };
			object[]	values		= new object[] { filterId, item };

			// Finds the row by filter and item, so both must be set first.
			DataRow		row			= Load(names, values);

			if (row != null)
			{
				try
				{
					type =	(ConditionItemType)	(ExpressDatabase.ConvertInt(row["field_type"]));					
					operType =	(OSLanguageFilterItem.OperationType)	(ExpressDatabase.ConvertInt(row["oper_type"]));
					conjunct =	(ConjunctType)	(ExpressDatabase.ConvertInt(row["conjunct"]));
                    // Reads key_value after conjunct, unlike the condition item; the order only
                    // matters when a cast fails part way.
                    computerVal = (ComputerValue)(ExpressDatabase.ConvertInt(row["key_value"]));


					// If this is the last item, it has no conjunct
					if (conjunct == 0)
						conjunct = ConjunctType.None;

					success = true;
				}
				catch (InvalidCastException)
				{
					// Fields assigned before a failed cast keep their new values.
					errorMessage = resources.GetString("ErrorInvalidConditionItemType");
				}
			}
			else
				errorMessage = this.Database.ErrorMessage;

			return success;
		}

		/// <summary>
		/// Updates a computer type filter item.
		/// </summary>
		/// <param name="filterId">Filter ID</param>
		/// <param name="item">Condition item index.</param>
		/// <param name="type">Condition item type.</param>
		/// <param name="operation">Operation.</param>
		/// <param name="conjunct">Conjunct.</param>
		/// <returns></returns>
		public bool Update(int filterId, int item, ConditionItemType type, OperationType operation, ConjunctType conjunct)
		{
			this.filterId = filterId;
			this.item = item;
			this.type = type;
			// Only the in-memory Operation changes; the stored row uses operType and computerVal.
			this.operation = operation;
			this.conjunct = conjunct;

			return Update();
		}

        /// <summary>
        /// Updates a computer type filter item.
        /// </summary>
        /// <param name="filterId">Filter ID</param>
        /// <param name="item">Condition item index.</param>
        /// <param name="type">Condition item type.</param>
        /// <param name="operation">Operation.</param>
        /// <param name="conjunct">Conjunct.</param>
        /// <returns></returns>
        public bool Update(int filterId, int item, ConditionItemType type, OSLanguageFilterItem.OperationType operation, ComputerValue val, ConjunctType conjunct)
        {
            this.filterId = filterId;
            this.item = item;
            this.type = type;
            this.operType = operation;
            this.computerVal = val;
            this.conjunct = conjunct;

            return Update();
        }


		/// <summary>
		/// Updates a computer type filter item.
		/// </summary>
		/// <returns></returns>
		public override bool Update()
		{
			string[]	columns	= new string[] { "filter", "item", "field", "operation", "value", "conjunct" };
			// Each value sits at the same index as its column name above.
			object[]	values	= new object[] { filterId, item, (int) type, (int) operType, (int) computerVal, (int) conjunct };

			return Update(columns, values);
		}

		#endregion
		/// <summary>
		/// Condition Item Type.
		/// </summary>
		public enum ConditionItemType
		{
			/// <summary>
			/// Computer Type
			/// </summary>
			ComputerType	= 58	
        }

        /// <summary>
        /// Computer Type.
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
		/// Operation Type.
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
