using System;
using System.Data;
using Brareza.DSSDK.Database;

namespace Brareza.DSSDK.Filters
{
	/// <summary>
	/// Summary description for BooleanFilterItem.
	/// </summary>
	public sealed class BooleanFilterItem : FilterItem
	{
		/// <summary>
		/// Filterable Boolean types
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
            /// <summary>
            /// Is Active Computer
            /// </summary>
            ActiveComputer = 73,
		}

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

		/// <summary>
		/// Unlike BooleanConditionItem, this class does not copy type into the inherited typeId, so
		/// TypeId keeps its default.
		/// </summary>
		private ConditionItemType type = ConditionItemType.BootWorksInstalled;

		/// <summary>
		/// Boolean item type
		/// </summary>
		public ConditionItemType Type
		{
			set { type = value; }
			get { return type; }
		}
		/// <summary>
		/// Written and read as the key_value column. It starts as the empty string rather than
		/// null.
		/// </summary>
		private string val = "";

		/// <summary>
		/// Value
		/// </summary>
		public string Value
		{
			set { val = value; }
			get { return val; }
		}

		private OperationType operation = OperationType.Yes;

		/// <summary>
		/// Constructor
		/// </summary>
		public BooleanFilterItem() 
		{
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
		/// Add a boolean filter item to a boolean filter
		/// </summary>
		/// <param name="filterId">Filter id to add to</param>
		/// <param name="type">Boolean type</param>
		/// <param name="operation">Operation</param>
		/// <param name="val">val</param>
		/// <param name="conjunct">Conjunct</param>
		/// <returns>Item id or -1 on failure</returns>
		public int Add(int filterId, BooleanFilterItem.ConditionItemType type, BooleanFilterItem.OperationType operation, string val, FilterItem.ConjunctType conjunct)
		{
			this.filterId = filterId;
			this.type = type;
			this.operation = operation;
			this.val = val;
			this.conjunct = conjunct;

			return Add();
		}

		/// <summary>
		/// Saves a new BooleanFilterItem to the database
		/// </summary>
		/// <returns>The filter item id or -1 on failure</returns>
		public override int Add()
		{
			// Names and values pair by position. No item id is passed because the insert returns
			// the new one.
			string[] names = {	"filter",	"field",		"operation",	"value", "conjunct"};
			object[] values = {	filterId,	(int) type,		(int) operation,	val,	(int) conjunct};

			return Add(names, values);
		}

		/// <summary>
		/// Loads the object based on its id
		/// </summary>
		/// <returns>True on success</returns>
		public override bool Load()
		{
			bool success = false;
			// A filter item is keyed by filter and item only, while a condition item also needs a
			// job and condition.
			string[] names = { "filter",	"item"};
			object[] values = { filterId,	item};

			DataRow row = Load(names, values);
			if (row != null) 
			{
				try
				{
					type = (ConditionItemType)ExpressDatabase.ConvertInt(row["field_type"]);
					operation = (OperationType)ExpressDatabase.ConvertInt(row["oper_type"]);
					val = ExpressDatabase.ConvertString(row["key_value"]);
					conjunct = (FilterItem.ConjunctType)ExpressDatabase.ConvertInt(row["conjunct"]);
					// A stored conjunct of 0 matches no ConjunctType member. It is read as None
					// (-1), so callers see the same value a new item starts with.
					if (conjunct == 0)
					{
						conjunct = FilterItem.ConjunctType.None;
					}

					success = true;
				}
				catch (InvalidCastException)
				{
					// Reached only when a conversion throws InvalidCastException. success stays
					// false.
					errorMessage = resources.GetString("ErrorInvalidType");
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
		/// <param name="filterId">Filter id to add to</param>
		/// <param name="item">Item id</param>
		/// <param name="type">Boolean type</param>
		/// <param name="operation">Operation</param>
		/// <param name="val">val</param>
		/// <param name="conjunct">Conjunct</param>
		/// <returns>True on success</returns>
		public bool Update(int filterId, int item, BooleanFilterItem.ConditionItemType type, BooleanFilterItem.OperationType operation, string val, FilterItem.ConjunctType conjunct)
		{
			this.filterId = filterId;
			this.item = item;
			this.type = type;
			this.operation = operation;
			this.val = val;
			this.conjunct = conjunct;

			return Update();
		}

		/// <summary>
		/// Updates the current filter item
		/// </summary>
		/// <returns>True on success</returns>
		public override bool Update()
		{
			// Same layout as Add, with item added second to pick the row to change.
			string[] names = {	"filter",	"item",		"field",		"operation",	"value", "conjunct"};
			object[] values = {	filterId,	item,		(int) type,	(int) operation,    val,	(int) conjunct};

			return Update(names, values);
		}
	}
}
