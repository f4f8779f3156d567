using System;
using System.Data;

using Brareza.DSSDK.Database;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Security;

namespace Brareza.DSSDK.Filters
{
	/// <summary>
	/// Summary description for OSBitTypeFilterItem.
	/// </summary>
	public sealed class OSBitTypeFilterItem : FilterItem
	{
		#region Filter Type enums
		public enum ConditionItemType : int              // Condition Types
		{
			/// <summary>
			/// Kept equal to the condition item's type number so both store the same field type.
			/// </summary>
			OSBitType     = 78
		};
		#endregion

		#region operands
		OSLanguageFilterItem.OperationType			operation = OSLanguageFilterItem.OperationType.Is;
		OSBitTypeFilterItem.OSBitValue				val = OSBitValue.x32bit;
		ConditionItemType							type;
		#endregion

		public OSBitTypeFilterItem() : base()
		{
			type = ConditionItemType.OSBitType;
			typeId = (int)type;
		}

		public enum OSBitValue
		{
			x32bit = 32,
			x64bit = 64
		}
		#region properties
		/// <summary>
		/// Gets or sets the Filter Type related to this item.
		/// </summary>
		public OSBitTypeFilterItem.ConditionItemType Type { get { return this.type; } 
			set 
			{ 
				type = value; typeId = (int)type; 
			}
		}
		/// <summary>
		/// The operation for the filter item.
		/// </summary>
		public OSLanguageFilterItem.OperationType Operation { get { return this.operation; } set { this.operation = value; } }
		public OSBitTypeFilterItem.OSBitValue Value { get { return this.val; } set { this.val = value; } }
		#endregion

		#region Subclass interface

		/// <summary>
		/// Creates a filter item in the database using the supplied
		/// parameters. Identity is passed when the object is created
		/// using its factory.
		/// </summary>
		/// <param name="filterId">The filter of this item</param>
		/// <param name="type">The Item Type of this filter item</param>
		/// <param name="operation">The Operation of this filter item</param>
		/// <param name="val">The Value of this filter item</param>
		/// <param name="conjuct">The Conjunction of this filter item</param>
		/// <returns>True if the object was added to the database.</returns>
		public int Add(int filterId, OSBitTypeFilterItem.ConditionItemType type, OSLanguageFilterItem.OperationType operation, OSBitTypeFilterItem.OSBitValue val, FilterItem.ConjunctType conjuct)
		{
			this.filterId	= filterId;
			this.type		= type;
			this.operation	= operation;
			this.val		= val;
			this.conjunct	= conjuct;

			return Add();
		}


		/// <summary>
		/// Adds the filter item to the database.
		/// </summary>
		/// <returns>The identifier assigned to this item</returns>
		public override int Add()
		{
			// Setup the key to use and values to insert
			string[] keys = {  "filter",      "field" , "operation",  "value",	"conjunct" };
			// No permission is checked before the filter item is written.
			object[] vals = {  filterId,	(int)type,   (int)operation,	(int)val,	(int)conjunct};
			
			return Add(keys, vals);
		}



		/// <summary>
		/// Loads the detials of this object.
		/// Use Identity to set the identity of who is loading the object
		/// before making the call to Load.
		/// </summary>
		/// <returns>True if the object was loaded, false otherwise</returns>
		public override bool Load()
		{
			bool ok = false;
			// Setup the where clause
			string[] names = { "filter", "item" };
			object[] vals = { filterId, item };
            
			DataRow dr = Load(names, vals);
			if( dr != null )
			{
				try
				{
					// Set the properties
					type		= (ConditionItemType)ExpressDatabase.ConvertInt(dr["field_type"]);
					operation	= (OSLanguageFilterItem.OperationType)ExpressDatabase.ConvertInt(dr["oper_type"]);
					val			= (OSBitValue)ExpressDatabase.ConvertInt(dr["key_value"]);

					conjunct	= (FilterItem.ConjunctType)ExpressDatabase.ConvertInt(dr["conjunct"]);
					// An undefined conjunction read from storage is treated as none.
					if(conjunct == 0 )
						conjunct = FilterItem.ConjunctType.None;
					
					ok = true;
				}
				catch( System.InvalidCastException )
				{
					errorMessage = resources.GetString("ErrorInvalidConditionItemType");
				}
			}
			else
			{
				errorMessage = Database.ErrorMessage;
			}

			return ok;
		}



		/// <summary>
		///  Updates an existing filter item. 
		/// </summary>
		/// <param name="filterId">The filter of this item</param>
		/// <param name="item">The Item of this filter item</param>
		/// <param name="type">The Item Type of this filter item</param>
		/// <param name="operation">The Operation of this filter item</param>
		/// <param name="val">The Value of this filter item</param>
		/// <param name="conjunct">The Conjunction of this filter item</param>
		/// <returns>True if the object was updated.</returns>
		public bool Update(int filterId, int item, OSBitTypeFilterItem.ConditionItemType type, OSLanguageFilterItem.OperationType operation, OSBitTypeFilterItem.OSBitValue val, FilterItem.ConjunctType conjunct)
		{
			this.filterId	= filterId;
			this.item		= item;
			this.type		= type;
			this.operation	= operation;
			this.val		= val;
			this.conjunct	= conjunct;

			return Update();
		}


		/// <summary>
		/// Updates an existing filter item. Loading the item first, 
		/// then setting the appropriate fields, calling Update() saves
		/// the info.
		/// </summary>
		/// <returns>True if the object was updated.</returns>
		public override bool Update()
		{
			// Setup the key to use and values to insert
			string[] keys = {  "filter", "item", "field", "operation",  "value", "conjunct" };
			// Update also runs without a permission or identity check.
			object[] vals = {     filterId, item, (int)type, (int)operation,  (int)val, (int)conjunct};
			return Update(keys, vals);
		}
		#endregion

	}
}
