/*
 * Stores one "processor type" condition item of a job condition and moves it between the object,
 * the database and clone data. Add and Update first demand Modify permission on the job, then pass
 * parallel name and value arrays to the base class, with each enum sent as its integer. Load
 * demands only the identity and fills the fields back from the row keyed by job, condition and
 * item. The Add and Update overloads copy their arguments into the fields before calling the
 * parameterless forms, so those forms act on whatever the fields hold.
 */
using System;
using System.Data;

using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;

namespace Brareza.DSSDK.Condition
{
	public class ProcessorTypeConditionItem : ConditionItem
	{
		public ProcessorTypeConditionItem()
		{
            // The base typeId mirrors the enum as an integer, here 77, so both are set together;
            // the Type setter keeps them in step the same way.
            type = ConditionItemType.ProcessorType;
			typeId = (int)type;
		}

		public enum ConditionItemType
		{
			ProcessorType = 77
		}

		private ConditionItemType type;
		public ConditionItemType Type
		{
			get { return type; }
			set { type = value; typeId = (int)type; }
		}

		public enum ProcessorValue
		{
			Unknown = 0,
			x86 = 1,
			x64 = 2,
			IA64 = 4,
			SPARC = 8
		}

		/// <summary>
		/// Operation values come from OSLanguageConditionItem's enum, so a processor item uses the
		/// same operation codes as a language item.
		/// </summary>
		private OSLanguageConditionItem.OperationType operation = OSLanguageConditionItem.OperationType.Is;
		private ProcessorValue val = ProcessorValue.x86;
		public OSLanguageConditionItem.OperationType Operation
		{
			get { return operation; }
			set { operation = value; }
		}
		public ProcessorValue Value
		{
			get { return val; }
			set { val = value; }
		}

		public int Add( int jobId, int condition, ConditionItemType type, OSLanguageConditionItem.OperationType operation, ProcessorValue val, ConjunctType conjunct )
		{
			this.jobId = jobId;
			this.condition = condition;
			this.type = type;
			this.operation = operation;
			this.val = val;
			this.conjunct= conjunct;

			return Add();
		}

		public override int Add()
		{
			DeploymentServerPermission.Demand( Identity, DeploymentServerPermission.PermissionType.Modify, jobId );

			string[] names = {"job", "condition", "field", "operation", "value", "conjunct"};
			// Position i of values pairs with position i of names, so the two arrays must keep the
			// same order and length; for example x64 is sent as 2 under "value".
			object[] values = {jobId, condition, (int)type, (int)operation, (int)val, (int)conjunct};

			return Add( names, values );
		}

		public override bool Load()
		{
			DeploymentServerIdentity.Demand( Identity );

			bool success = false;

			string[] names = {"job", "condition", "item"};
			object[] values = {jobId, condition, item};
			
			DataRow row = Load( names, values );
			if( row != null )
			{
				try
				{
					// Casting an int to an enum accepts any value, so a stored key_value of 3
					// loads as an unnamed ProcessorValue rather than failing.
					type = (ConditionItemType)ExpressDatabase.ConvertInt( row["field_type"] );
					operation = (OSLanguageConditionItem.OperationType)ExpressDatabase.ConvertInt( row["oper_type"] );
					val = (ProcessorValue)ExpressDatabase.ConvertInt( row["key_value"] );
					conjunct = (ConjunctType)ExpressDatabase.ConvertInt( row["conjunct"] );

					success = true;
				}
				catch( InvalidCastException )
				{
					// Only an InvalidCastException from a conversion becomes this message; success
					// stays false, so callers read errorMessage to learn why.
					errorMessage = resources.GetString( "ErrorInvalidConditionItemType" );
				}
			}
			else
			{
				// A null row means the lookup found nothing or failed, and the database's own
				// message is kept.
				errorMessage = Database.ErrorMessage;
			}

			return success;
		}

		
		public bool Update( int jobId, int condition, int item, ConditionItemType type, OSLanguageConditionItem.OperationType operation, ProcessorValue val, ConjunctType conjunct )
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
			DeploymentServerPermission.Demand( Identity, DeploymentServerPermission.PermissionType.Modify, jobId );

			// Unlike Add, Update also sends item, which together with job and condition picks the
			// row to change.
			string[] names = {"job", "condition", "item", "field", "operation", "value", "conjunct"};
			object[] values = {jobId, condition, item, (int)type, (int)operation, (int)val, (int)conjunct};

			return Update( names, values );
		}

		#region Clone functions
		// Create dataset to store from object.
		public override void GetCloneData( ref DataSet dataSet )
		{
			DataRowCollection rows = dataSet.Tables["ConditionItem"].Rows;

			object[] rowData = new object[6];
			rowData[0] = type;
			rowData[1] = (int)operation;
			rowData[2] = (int)val;
			rowData[4] = conjunct;
			rows.Add( rowData );
		}
		public override bool Clone( DataRow dataRow )
		{
			// Clone reads integer columns by name; Convert.ToInt32 throws on a null or non-numeric
			// value, and nothing here catches it.
			type = (ConditionItemType)Convert.ToInt32( dataRow["type"] );
			operation = (OSLanguageConditionItem.OperationType)Convert.ToInt32( dataRow["operation"] );
			val = (ProcessorValue)Convert.ToInt32( dataRow["value"] );
			conjunct = (ConjunctType) Convert.ToInt32(dataRow["conjunct"]);

			return true;
		}
		#endregion
	}
}
