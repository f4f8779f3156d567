/*
 * Holds one "processor type" item of a filter and saves, loads and updates it through the base
 * class's name and value array calls. Rows are keyed by filter and item, and unlike the condition
 * form, none of these methods demands an identity or permission. The Add and Update overloads copy
 * their arguments into fields and then call the parameterless forms, which read only those fields.
 */
using System;
using System.Data;

using Brareza.DSSDK.Database;

namespace Brareza.DSSDK.Filters
{
	public sealed class ProcessorTypeFilterItem : FilterItem
	{
		private ConditionItemType type;
		public ConditionItemType Type
		{
			get { return type; }
			set { type = value; typeId = (int)type; }
		}

		public enum ConditionItemType
		{
			ProcessorType = 77
		}

		public enum ProcessorValue
		{
			Unknown = 0,
			x86 = 1,
			x64 = 2,
			IA64 = 4,
			SPARC = 8
		}

		private OSLanguageFilterItem.OperationType operation = OSLanguageFilterItem.OperationType.Is;
		private ProcessorValue val = ProcessorValue.x86;

		public OSLanguageFilterItem.OperationType Operation
		{
			get { return operation; }
			set { operation = value; }
		}
		public ProcessorValue Value
		{
			get { return val; }
			set { val = value; }
		}

		public ProcessorTypeFilterItem()
		{
            // Sets the base typeId to the enum's integer, 77, matching what the Type setter does.
            type = ConditionItemType.ProcessorType;
			typeId = (int)type;
		}

		public int Add( int filterId, ConditionItemType type, OSLanguageFilterItem.OperationType operation, ProcessorValue val, ConjunctType conjuct )
		{
			this.filterId = filterId;
			this.type = type;
			this.operation = operation;
			this.val = val;
			this.conjunct = conjuct;

			return Add();
		}
		public override int Add()
		{
			string[] names = {"filter", "field", "operation", "value", "conjunct"};
			// Enums go in as integers in the same order as names; for example IA64 is sent as 4
			// under "value".
			object[] values = {filterId, (int)type, (int)operation, (int)val, (int)conjunct};

			return Add( names, values );
		}

		public override bool Load()
		{
			bool success = false;

			string[] names = {"filter", "item"};
			object[] values = {filterId, item};

			DataRow row = Load( names, values );
			if( row != null )
			{
				try
				{
					type = (ConditionItemType)ExpressDatabase.ConvertInt( row["field_type"] );
					operation = ( OSLanguageFilterItem.OperationType )ExpressDatabase.ConvertInt( row["oper_type"] );
					val = (ProcessorValue)ExpressDatabase.ConvertInt( row["key_value"] );
					conjunct = (ConjunctType)ExpressDatabase.ConvertInt( row["conjunct"] );

					// A conjunct read back as 0 is mapped to ConjunctType.None before the item
					// counts as loaded.
					if(conjunct == 0 )
					{
						conjunct = ConjunctType.None;
					}
					
					success = true;
				}
				catch( InvalidCastException )
				{
					// A failed cast reports an invalid item type, and Load returns false with the
					// fields before the failing one already set from the row.
					errorMessage = resources.GetString( "ErrorInvalidConditionItemType" );
				}
			}
            else 
            {
                errorMessage = Database.ErrorMessage;
            }

			return success;
		}

		
		public bool Update( int filterId, int item, ConditionItemType type, OSLanguageFilterItem.OperationType operation, ProcessorValue val, ConjunctType conjunct )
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
			// Update puts item after filter so the base call can find the existing row; the field
			// order matches values.
			string[] names = {"filter", "item", "field", "operation", "value", "conjunct"};
			object[] values = {filterId, item, (int)type, (int)operation, (int)val, (int)conjunct};

			return Update( names, values );
		}

	}
}
