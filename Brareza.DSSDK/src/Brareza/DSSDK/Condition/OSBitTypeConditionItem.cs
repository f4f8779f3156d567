using System;
using System.Data;

using Brareza.DSSDK.Database;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Security;

namespace Brareza.DSSDK.Condition
{
	/// <summary>
	/// Summary description for OSBitTypeCondition.
	/// </summary>
	public class OSBitTypeConditionItem : ConditionItem
	{
		#region Condition Type enums
		public enum ConditionItemType : int              // Entity Types
		{
			/// <summary>
			/// This value is written as the field type, so it has to match the type the database
			/// expects for this condition.
			/// </summary>
			OSBitType     = 78
		};
		#endregion


		#region operands
		OSLanguageConditionItem.OperationType			operation = OSLanguageConditionItem.OperationType.Is;
		/// <summary>
		/// A new item defaults to "is 32-bit".
		/// </summary>
		OSBitTypeConditionItem.OSBitValue				val = OSBitValue.x32bit;
		ConditionItemType								type;
		#endregion

		public OSBitTypeConditionItem() : base()
		{
			type = ConditionItemType.OSBitType;
			// typeId is kept equal to the type; the Type setter repeats this so the two stay in
			// step.
			typeId = (int)type;
		}

		public enum OSBitValue
		{
			/// <summary>
			/// The enum values are the bit widths themselves and are stored in the value column as
			/// 32 or 64.
			/// </summary>
			x32bit = 32,
			x64bit = 64
		}

		#region properties
		/// <summary>
		/// Gets or sets the Cinditional Type related to this item.
		/// </summary>
		public OSBitTypeConditionItem.ConditionItemType Type { get { return this.type; } 
			set 
			{ 
				type = value; typeId = (int)type; 
			}
		}
		/// <summary>
		/// The operation for the condition item.
		/// </summary>
		public OSLanguageConditionItem.OperationType Operation { get { return this.operation; } set { this.operation = value; } }

		/// <summary>
		/// Gets or sets the value for this condititional item.
		/// </summary>
		public OSBitTypeConditionItem.OSBitValue Value { get { return this.val; } set { this.val = value; } }
		#endregion

		#region Subclass interface

		/// <summary>
		/// Creates a conditional item in the database using the supplied
		/// parameters. Identity is passed when the object is created
		/// using its factory.
		/// </summary>
		/// <param name="jobId">The Job of this condition</param>
		/// <param name="condition">The Condition of this condition</param>
		/// <param name="type">The Item Type of this condition item</param>
		/// <param name="operation">The Operation of this condition item</param>
		/// <param name="val">The Value of this condition item</param>
		/// <param name="conjunct">The Conjunction of this condition item</param>
		/// <returns>True if the object was added to the database.</returns>
		public int Add(int jobId, int condition, OSBitTypeConditionItem.ConditionItemType type, OSLanguageConditionItem.OperationType operation, OSBitTypeConditionItem.OSBitValue val, ConditionItem.ConjunctType conjunct)
		{
			// The item number is not set here; the base Add is expected to assign it.
			this.jobId		= jobId;
			this.condition	= condition;
			this.type		= type;
			this.operation	= operation;
			this.val		= val;
			this.conjunct	= conjunct;
			
			return Add();
		}


		/// <summary>
		/// Adds the conditional item to the database.
		/// </summary>
		/// <returns>The identifier assigned to this item</returns>
		public override int Add()
		{
			// Adding and updating need modify permission on the job, while Load demands only a
			// server identity.
			DeploymentServerPermission.Demand(this.Identity, DeploymentServerPermission.PermissionType.Modify, jobId );
			
			// Setup the key to use and values to insert
			string[] keys = {  "job",      "condition",  "field" , "operation",  "value",    "conjunct" };
			object[] vals = { jobId,       condition,    (int)type,   (int)operation,	(int)val,	(int)conjunct};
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
			DeploymentServerIdentity.Demand(this.Identity);

			bool ok = false;
            
			// Setup the where clause
			string[] names = { "job", "condition", "item" };
			object[] vals = { jobId, condition, item };
            
			DataRow dr = Load(names, vals);
			if( dr != null )
			{
				try
				{
					// Set the properties
					type		= (ConditionItemType)ExpressDatabase.ConvertInt(dr["field_type"]);
					operation	= (OSLanguageConditionItem.OperationType)ExpressDatabase.ConvertInt(dr["oper_type"]);
					// The stored integer is cast without a range check, so an unknown number gives
					// an undefined enum value.
					val			= (OSBitValue)ExpressDatabase.ConvertInt(dr["key_value"]);

					conjunct	= (ConditionItem.ConjunctType)ExpressDatabase.ConvertInt(dr["conjunct"]);
            
					
					ok = true;
				}
				catch( System.InvalidCastException )
				{
					// Enum casts from integers do not throw, so this path is reached only if a
					// conversion itself throws.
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
		/// Updates an exsiting condition item.
		/// </summary>
		/// <param name="jobId">The Job of this condition</param>
		/// <param name="condition">The Condition of this condition</param>
		/// <param name="item">The Item of this condition item</param>
		/// <param name="type">The Item Type of this condition item</param>
		/// <param name="operation">The Operation of this condition item</param>
		/// <param name="val">The Value of this condition item</param>
		/// <param name="conjunct">The Conjunction of this condition item</param>
		/// <returns>True if the object was updated.</returns>
		public bool Update(int jobId, int condition, int item, OSBitTypeConditionItem.ConditionItemType type, OSLanguageConditionItem.OperationType operation, OSBitTypeConditionItem.OSBitValue val, ConditionItem.ConjunctType conjunct)
		{
			this.jobId		= jobId;
			this.condition	= condition;
			this.item		= item;
			this.type		= type;
			this.operation	= operation;
			this.val		= val;
			this.conjunct	= conjunct;

			return Update();
		}



		/// <summary>
		/// Updates an existing condition item. Loading the item first, 
		/// then setting the appropriate fields, calling Update() saves
		/// the info.
		/// </summary>
		/// <returns>True if the object was updated.</returns>
		public override bool Update()
		{
			DeploymentServerPermission.Demand(this.Identity, DeploymentServerPermission.PermissionType.Modify, jobId );
            
			// Setup the key to use and values to insert
			string[] keys = {  "job", "condition", "item", "field", "operation",  "value", "conjunct" };
			object[] vals = {    jobId,    condition,  item, (int)type, (int)operation,  (int)val, (int)conjunct};
			return Update(keys, vals);
		}


		/// <summary>
		/// Updates a dataset to contain the condition item data.
		/// </summary>
		/// <param name="dataSet">A data set with a new row added containing data to duplicate.</param>
		override public void GetCloneData(ref DataSet dataSet)
		{
			DataRowCollection rows = dataSet.Tables["ConditionItem"].Rows;

			// The column order must follow the ConditionItem table: type, operation, value, an
			// empty column, conjunct, an empty column.
			rows.Add(new object [] {	type,
										(int)operation,
										(int)val,
										null,
										conjunct,
										null
			});
		}


		/// <summary>
		/// Takes a DataRow as a parameter and loads the data contained therein
		/// into the current object.
		/// </summary>
		/// <param name="dataRow">A data row which contains duplicated data.</param>
		/// <returns>True if the duplication was successful, otherwise false</returns>
		override public bool Clone(DataRow dataRow)
		{
			// Column names here differ from those read in Load, since the row comes from a cloned
			// data set.
			type		= (ConditionItemType)Convert.ToInt32(dataRow["type"]);
			operation	= (OSLanguageConditionItem.OperationType)Convert.ToInt32(dataRow["operation"]);
			val			= (OSBitValue)Convert.ToInt32(dataRow["value"]);
			conjunct	= (ConjunctType)Convert.ToInt32(dataRow["conjunct"]);

			return true;
		}
		#endregion
	}
}
