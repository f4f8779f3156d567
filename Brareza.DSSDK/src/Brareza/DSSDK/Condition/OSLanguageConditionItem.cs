/*
 * Stores one operating-system-language condition item that belongs to a job's condition. It holds
 * a field type, an Is/IsNot operation and a language value alongside the job, condition and item
 * numbers kept by the base class. Add and Update demand Modify permission on the job, then pass
 * parallel column and value arrays, with each enum cast to int, to the base class. Load demands
 * only the caller's identity, fetches the row by job, condition and item, and casts its columns
 * back to the enums. GetCloneData and Clone move the same fields through a DataSet's ConditionItem
 * table instead of the database.
 */
using System;
using System.Text;
using System.Data;
using System.Resources;
using System.Runtime.InteropServices;


using Brareza.DSSDK.Security;
using Brareza.DSSDK.Database;


namespace Brareza.DSSDK.Condition
{
	[Guid("563C5998-CC98-4f1e-95AC-D58A031DC711")]
	public class OSLanguageConditionItem : Brareza.DSSDK.Condition.ConditionItem 
	{
		#region Types

		/// <summary>	
		/// Enumeration consisting of all valid condition item types
		/// (independent of condition type).
		/// NOTE: the number specified in these definitions must match
		/// EXACTLY the fkey_tableinfo_id value in the DeploymentServer
		/// database (evaluation depends upon these numbers).
		/// </summary>
		public enum ConditionItemType 
		{
			OSLanguage = 72,
		}

		/// <summary>
		/// Operating system language values
		/// </summary>
		public enum LanguageValue
		{
			Arabic = 1025,
			Brazilian = 1046,
			Czech = 1029,
			Danish = 1030,
			Dutch = 1043,
			English = 1033,
			Finnish = 1035,
			French = 1036,
			German = 1031,
			Greek = 1032,
			Hebrew = 1037,
			Hungarian = 1038,
			Italian = 1040,
			Japanese = 1041,
			Korean = 1042,
			Norwegian = 2068,
			Polish = 1045,
			Portuguese = 2070,
			Russian = 1049,
			SimplifiedChinese = 2052,
			Spanish = 3082,
			Swedish = 1053,
			TraditionalChinese = 1028,
			Turkish = 1055,
		}

		/// <summary>
		/// Condition Type Specific types
		/// </summary>
		public enum OperationType 
		{ 
			Is = 0x06, 
			IsNot = 0x07 
		};

		#endregion

		/// <summary>
		/// Backing field for Type; writing through the Type property also sets the base class's
		/// typeId to the same int, e.g. 72 for OSLanguage.
		/// </summary>
		private ConditionItemType type;

		public ConditionItemType Type	
		{
			get { return type; }
			set { type = value; typeId = (int)type; }
		}

		#region Members

		/// <summary>
		/// A new item starts as Is English until a setter, Load, Clone or the Add or Update
		/// overload replaces these values.
		/// </summary>
		private OperationType  operation  = OperationType.Is;

		protected LanguageValue val = LanguageValue.English;

		#endregion

		/// <summary>
		/// Sets typeId here as well as type, so typeId is 72 even if the Type property is never
		/// assigned.
		/// </summary>
		public OSLanguageConditionItem()
		{
			type = ConditionItemType.OSLanguage;
			typeId = (int)type;
		}

		public OperationType Operation	
		{
			get {return operation;	}
			set {operation = value;	}
		}

		public LanguageValue Value	
		{
			get {return val;	}
			set {val = value;	}
		}

		/// <summary>
		/// Copies every argument into the fields and then runs the parameterless Add, so it goes
		/// through the same permission check and insert; item is not set because the insert does
		/// not use it.
		/// </summary>
		public int Add(int jobId, int condition, ConditionItemType type, OperationType operation, LanguageValue val, ConditionItem.ConjunctType conjunct) 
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
			// Throws before any write if the identity lacks Modify rights on this job, so jobId
			// must be set before calling.
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Modify, jobId);

			// Columns and values pair up by position, so the two arrays must change together; e.g.
			// Is with English writes operation 6 and value 1033.
			string[] columns = { "job", "condition", "field", "operation", "value", "conjunct" };
			object[] values = { jobId, condition, (int)type, (int)operation, (int)val, (int)conjunct };

			return Add(columns, values);
		}

		public override bool Load() 
		{
			// Reading needs only a valid identity, not Modify permission on the job.
			DeploymentServerIdentity.Demand(Identity);

			bool result = false;

			string[] columns = { "job", "condition", "item" };
			object[] values = { jobId, condition, item };

			DataRow dataRow = Load(columns, values);

			if (dataRow != null) 
			{
				try 
				{
					// The row's column names differ from those that Add and Update write. Casting
					// an int to an enum never throws, so an unlisted number loads as an unnamed
					// value; only an InvalidCastException from the conversion reaches the catch,
					// which leaves result false.
					type = (ConditionItemType) ExpressDatabase.ConvertInt(dataRow["field_type"]);
					operation = (OperationType) ExpressDatabase.ConvertInt(dataRow["oper_type"]);
					val = (LanguageValue) ExpressDatabase.ConvertInt(dataRow["key_value"]);
					conjunct = (ConditionItem.ConjunctType) ExpressDatabase.ConvertInt(dataRow["conjunct"]);
					result = true;
				}
				catch (InvalidCastException) 
				{ 
					errorMessage = resources.GetString("ErrorInvalidConditionItemType");
				}
			}
			else
			{
				// A missing row leaves every field unchanged and reports the database layer's
				// error message.
				errorMessage = this.Database.ErrorMessage;
			}

			return result;
		}

		/// <summary>
		/// Unlike Add, this takes item, because Update finds the existing row by job, condition and
		/// item.
		/// </summary>
		public bool Update(int jobId, int condition, int item, ConditionItemType type, OperationType operation, LanguageValue val, ConditionItem.ConjunctType conjunct) 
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
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Modify, jobId);

			string[] columns = { "job", "condition", "item", "field", "operation", "value", "conjunct" };
			object[] values = { jobId, condition, item, (int)type, (int)operation, (int)val, (int)conjunct };

			return Update(columns, values);
		}

		public override void GetCloneData(ref DataSet dataSet)
		{
			DataRowCollection rows = dataSet.Tables["ConditionItem"].Rows;

			// Values must follow the ConditionItem table's column order; type is added as the enum
			// itself while the others are ints, and the fourth column is left null.
			rows.Add(new Object[] {
									  type, 
									  (int)operation,
									  (int)val,
									  null,
									  conjunct
								  });
		}

		public override bool Clone(DataRow dataRow)
		{
			// Reads the columns by name rather than by position, and returns true whenever none of
			// the conversions throws.
			type = (ConditionItemType)Convert.ToInt32(dataRow["type"]);
			operation = (OperationType)Convert.ToInt32(dataRow["operation"]);
			val = (LanguageValue)Convert.ToInt32(dataRow["value"]);
			conjunct = (ConditionItem.ConjunctType)Convert.ToInt32(dataRow["conjunct"]);

			return true;
		}
	}
}
