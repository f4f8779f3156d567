/*
 * Stores one numeric comparison of a filter: a field type, an operator and a number, joined to the
 * previous item by a conjunct. The typed Add and Update overloads copy their arguments into the
 * fields and call the parameterless overrides, which pass positional name and value arrays to the
 * base FilterItem. Load needs filterId and item set first and fills the fields back from the row
 * those keys select.
 */
namespace Brareza.DSSDK.Filters
{
	using System;
	using System.Data;
	using Brareza.DSSDK.Database;
	using Brareza.DSSDK.Security;

	/// <summary>
	/// A number test on one computer field, stored as an item of a filter keyed by filterId and item.
	/// </summary>
	public class NumericFilterItem : FilterItem
	{
		public enum ConditionItemType
		{
			/// <summary>
			/// Stored by number in the field column, the same numbers as
			/// NumericConditionItem.ConditionItemType.
			/// </summary>
			ProcessorSpeed = 2,
			RamTotal = 3,
			RamFree = 4,
			PhysicalEnclosureBayCount = 49,
			NetworkAdapterCount = 59,
			ProcessorCount = 60
		}

		/// <summary>
		/// Stored by number in the operation column; Load casts oper_type back to these values.
		/// </summary>
		public enum OperationType
		{
			NumberAtLeast = 17,
			NumberAtMost = 18,
			NumberIsExactly = 19
		}

		private ConditionItemType type = ConditionItemType.ProcessorSpeed;
		// holds the item type.
		protected int val = 0;
		// holds the number the client value is compared with.
		protected OperationType operation = OperationType.NumberAtLeast;

		public NumericFilterItem()
		{
			// typeId is set once from the default type, 2 (ProcessorSpeed); the Type setter does
			// not change it.
			typeId = (int) type;
		}

		public ConditionItemType Type
		{
			get { return type; }
			set { type = value; }
		}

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

		public int Add(int filterId, ConditionItemType type, OperationType operation, int val, ConjunctType conjunct)
		{
			this.filterId = filterId;
			this.type = type;
			this.operation = operation;
			this.val = val;
			this.conjunct = conjunct;

			return Add();
		}

		/// <summary>
		/// No item is passed here, unlike Update; names and values match by position.
		/// </summary>
		public override int Add()
		{
			string[] fieldNames = { "filter", "field", "operation", "value", "conjunct" };
			object[] paramValues = { filterId, (int) type, (int) operation, val, (int) conjunct };
			return Add(fieldNames, paramValues);
		}

		/// <summary>
		/// Returns false with errorMessage set when no row matches filterId and item, or when a
		/// conversion throws InvalidCastException.
		/// </summary>
		public override bool Load()
		{
			bool status = false;
			string[] parmList = { "filter", "item" };
			object[] parmValues = { filterId, item };
			DataRow dRow = Load(parmList, parmValues);
			if (dRow != null)
			{
				try
				{
					// The columns read here (field_type, oper_type, key_value) have other names
					// than those Add and Update write (field, operation, value).
					type = (ConditionItemType) ExpressDatabase.ConvertInt(dRow["field_type"]);
					operation = (OperationType) ExpressDatabase.ConvertInt(dRow["oper_type"]);
					val = ExpressDatabase.ConvertInt(dRow["key_value"]);
					conjunct = (ConjunctType) ExpressDatabase.ConvertInt(dRow["conjunct"]);
					if (conjunct == 0) conjunct = ConjunctType.None;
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

			return status;
		}

		public bool Update(int filterId, int item, ConditionItemType type, OperationType operation, int val, ConjunctType conjunct)
		{
			this.filterId = filterId;
			this.item = item;
			this.type = type;
			this.operation = operation;
			this.val = val;
			this.conjunct = conjunct;
			return Update();
		}

		public override bool Update()
		{
			// Adds item to Add's field list to pick the row to change.
			string[] fieldNames = { "filter", "item", "field", "operation", "value", "conjunct" };
			object[] paramValues = { filterId, item, (int) type, (int) operation, val, (int) conjunct };
			return Update(fieldNames, paramValues);
		}
	}
}
