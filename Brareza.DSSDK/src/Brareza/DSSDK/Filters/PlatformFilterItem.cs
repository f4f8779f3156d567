/*
 * Stores one platform test in a filter: an OprType from OSLanguageFilterItem, a PlatformValue and
 * a conjunct, saved through the base FilterItem Add, Load and Update helpers. The argument
 * overloads copy values into fields and then call the parameterless Add or Update, which send
 * filter, field, operation, value and conjunct, plus item when updating. Load reads one row by
 * filter and item and turns a stored zero conjunct into ConjunctType.None.
 */
using System;
using System.Data;
using System.Resources;

using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;

namespace Brareza.DSSDK.Filters
{
	public class PlatformFilterItem : FilterItem
	{
        public enum ConditionItemType
        {
            Platform = 76
        };

        public enum OperationType
        {
            Windows = 29,
            Linux = 30,
            Unix = 31,
            DOS = 32,
            Mac=33,
            PPC=34

        };

        //This Sequence is very Imp.
        public enum PlatformValue
        {
            /// <summary>
            /// These numbers are what is stored in the value column and read back from key_value.
            /// </summary>
            DOS = 1,
            Windows = 2,
            Linux = 3,
            Mac = 4,
            PPC = 5,
            Unix = 6,

        };

        private ConditionItemType type = ConditionItemType.Platform;
        public ConditionItemType Type
        {
            get { return type; }
            set
            {
                // Only type changes here; typeId keeps the number the constructor gave it.
                type = value;
            }
        }

        private OSLanguageFilterItem.OperationType operType = OSLanguageFilterItem.OperationType.Is;
        private PlatformValue platformVal = PlatformValue.Windows;
        private OperationType operation = OperationType.Windows;

        public PlatformFilterItem()
        {
            type = ConditionItemType.Platform;
            // Gives the inherited typeId the number of Platform, 76.
            typeId = (int)type;
        }

        public OSLanguageFilterItem.OperationType OprType
        {
            get { return operType; }
            set { operType = value; }
        }

        public PlatformValue PlatformVal
        {
            get { return platformVal; }
            set { platformVal = value; }
        }

        public OperationType Operation
        {
            get { return operation; }
            set { operation = value; }
        }

        /// <summary>
        /// Only filterId, type, operation and conjunct are set; the row is saved with whatever
        /// OprType and PlatformVal the object already holds, since the parameterless Add does not
        /// send Operation.
        /// </summary>
        public int Add(int filterId, ConditionItemType type, OperationType operation, ConjunctType conjunct)
        {
            this.filterId = filterId;
            this.type = type;
            this.operation = operation;
            this.conjunct = conjunct;

            return Add();
        }

        public int Add(int filterId, ConditionItemType type, OSLanguageFilterItem.OperationType operation, PlatformValue val, ConjunctType conjunct)
        {
            this.filterId = filterId;
            this.type = type;
            operType = operation;
            platformVal = val;
            this.conjunct = conjunct;

            return Add();
        }

		/// <summary>
		/// Create a platform filter item
		/// </summary>
		/// <returns>unique filter item id</returns>
		public override int Add()
		{
			// Setup the parameters
            string[] parameters = { "filter", "field", "operation", "value", "conjunct" };
            // Enums go out as their numbers, in the order of the parameter names above.
            object[] values = { filterId, (int) type, (int) operType, (int) platformVal, (int) conjunct };

			return Add(parameters, values);
		}

		/// <summary>
		/// Load all properties for this platform filter item
		/// </summary>
		/// <returns>success</returns>
		public override bool Load()
		{
			bool success = false;
			string[] parameters = {"filter", "item"};
			object[] values = {filterId, item};

			DataRow dataRow = Load(parameters, values);

			if (dataRow != null)
			{
				try
				{
                    type = (ConditionItemType)ExpressDatabase.ConvertInt(dataRow["field_type"]);
					operType = (OSLanguageFilterItem.OperationType)ExpressDatabase.ConvertInt(dataRow["oper_type"]);
					platformVal = (PlatformValue) ExpressDatabase.ConvertInt(dataRow["key_value"]);
					conjunct = (ConjunctType)ExpressDatabase.ConvertInt(dataRow["conjunct"]);
					// A stored conjunct of 0 is read as ConjunctType.None, a step the condition
					// item's Load does not take.
					if (conjunct == 0)
						conjunct = ConjunctType.None;
					success = true;
				}
				catch (InvalidCastException)
				{
					// On a failed conversion success stays false, and fields set before the
					// failing column keep their new values.
					errorMessage = resources.GetString("ErrorInvalidConditionItemType");
				}
			}
			else
				errorMessage = Database.ErrorMessage;

			return success;
		}

        /// <summary>
        /// As with the matching Add overload, OprType and PlatformVal are left as they are and
        /// saved unchanged.
        /// </summary>
        public bool Update(int filterId, int item, ConditionItemType type, OperationType operation, ConjunctType conjunct)
		{
			this.filterId = filterId;
			this.item = item;
			this.type = type;
			this.operation = operation;
			this.conjunct = conjunct;

			return Update();
		}

        public bool Update(int filterId, int item, ConditionItemType type, OSLanguageFilterItem.OperationType operation, PlatformValue val, ConjunctType conjunct)
		{
			this.filterId = filterId;
			this.item = item;
			this.type = type;
			operType = operation;
			platformVal = val;
			this.conjunct = conjunct;

			return Update();
		}

		/// <summary>
		/// Update this platform filter item
		/// </summary>
		/// <returns>success</returns>
		public override bool Update()
		{
			// Setup the parameters
            string[] parameters = { "filter", "item", "field", "operation", "value", "conjunct" };
            // Same values as Add, with item after filterId so the existing row is matched.
            object[] values = { filterId, item, (int) type, (int) operType, (int) platformVal, (int)conjunct };

			return Update(parameters, values);
		}
	}

}
