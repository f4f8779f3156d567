/*
 * Stores one platform test in a job's condition: a comparison operation from
 * OSLanguageConditionItem (OprType), a PlatformValue and a conjunct, saved through the base
 * class's Add, Load and Update helpers as named parameter arrays. The argument overloads of Add
 * and Update copy their arguments into fields and then call the parameterless Add or Update, so
 * each save writes whatever the fields hold at that moment. Add and Update demand Modify
 * permission on the job, while Load demands only a deployment server identity. GetCloneData and
 * Clone carry the same four values through a row of the ConditionItem table.
 */
using System;
using System.Data;
using System.Resources;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Database;


namespace Brareza.DSSDK.Condition
{
	public class PlatformConditionItem : ConditionItem
	{
        public enum ConditionItemType
        {
            /// <summary>
            /// Platform is the only field type; the constructor and the Type setter copy its
            /// number, 76, into typeId.
            /// </summary>
            Platform = 76
        };

        /// <summary>
        /// These values are never saved; Add and Update send OprType and PlatformVal instead (the
        /// overloads taking an operation set PlatformVal to the platform of the same name).
        /// </summary>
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
            /// These numbers are what gets stored as the value, and Enum.Parse in Add and Update
            /// matches by member name, so every OperationType member needs a PlatformValue member
            /// spelled the same way.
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
				// Keeps the inherited typeId equal to the number of the new type, so both always
				// agree after a set.
				type = value; typeId = (int) type; 
			}
		}

        /// <summary>
        /// A new item starts as the operation Is with the platform Windows.
        /// </summary>
        private OSLanguageConditionItem.OperationType operType = OSLanguageConditionItem.OperationType.Is;
        private PlatformValue platformVal = PlatformValue.Windows;
        private OperationType operation = OperationType.Windows;

		public PlatformConditionItem() : base()
		{
            type = ConditionItemType.Platform;
			typeId = (int) type;
		}

		public OSLanguageConditionItem.OperationType OprType
		{
			get {return operType;}
			set {operType = value;}
		}
		
		public PlatformValue PlatformVal
		{
			get {return platformVal;}
			set {platformVal = value;}
		}

		
		public OperationType Operation
		{
			get {return operation;}
			set {operation = value;}
		}

        /// <summary>
        /// The saved operation is whatever OprType already held; the saved value is the platform that
        /// operation names.
        /// </summary>
        public int Add(int jobId, int condition, ConditionItemType type, OperationType operation, ConjunctType conjunct)
		{
			this.jobId = jobId;
			this.condition= condition;
			this.type = type;
			this.operation = operation;
			// The mapping goes by name, not number: OperationType.Mac (33) becomes the text "Mac"
			// and then PlatformValue.Mac (4).
			platformVal = (PlatformValue) Enum.Parse(typeof(PlatformValue), operation.ToString());
			this.conjunct = conjunct;

			return Add();
		}

        public int Add(int jobId, int condition, ConditionItemType type, OSLanguageConditionItem.OperationType operation, PlatformValue val, ConjunctType conjunct)
		{
			this.jobId = jobId;
			this.condition= condition;
			this.type = type;
			operType = operation;
			platformVal = val;
			this.conjunct = conjunct;

			return Add();
		}

		/// <summary>
		/// Create a platform condition item
		/// </summary>
		/// <returns>unique condition item id</returns>
		public override int Add()
		{
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Modify, jobId);

			// Setup the parameters
			string[] parameters = {"job", "condition", "field", "operation", "value", "conjunct"};
			// Enums go out as their numbers, in the same order as the names above; no item is sent
			// here, unlike Update, which needs it to find the row.
			object[] values = {jobId, condition, (int) type, (int) operType, (int) platformVal, (int) conjunct};

			return Add(parameters, values);
		}

		/// <summary>
		/// Load all properties for this platform condition item
		/// </summary>
		/// <returns>success</returns>
		public override bool Load()
		{
			DeploymentServerIdentity.Demand(Identity);

			bool success = false;
			string[] parameters = {"job", "condition", "item"};
			object[] values = {jobId, condition, item};

			DataRow dataRow = Load(parameters, values);

			// A null row means the lookup by job, condition and item found nothing, and the
			// database's own error message is kept instead.
			if (dataRow != null)
			{
				try
				{
                    // The stored column names differ from the save parameters: field_type,
                    // oper_type and key_value hold type, operation and value.
                    type = (ConditionItemType)ExpressDatabase.ConvertInt(dataRow["field_type"]);
					operType = (OSLanguageConditionItem.OperationType)ExpressDatabase.ConvertInt(dataRow["oper_type"]);
					platformVal = (PlatformValue)ExpressDatabase.ConvertInt(dataRow["key_value"]);
					conjunct = (ConjunctType)ExpressDatabase.ConvertInt(dataRow["conjunct"]);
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

        public bool Update(int jobId, int condition, int item, ConditionItemType type, OperationType operation, ConjunctType conjunct)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.item = item;
			this.type = type;
			this.operation = operation;
			// The same name mapping as in the first Add overload, for an existing item picked by
			// job, condition and item.
			platformVal = (PlatformValue) Enum.Parse(typeof(PlatformValue), operation.ToString());
			this.conjunct = conjunct;

			return Update();
		}

        public bool Update(int jobId, int condition, int item, ConditionItemType type, OSLanguageConditionItem.OperationType operation, PlatformValue val, ConjunctType conjunct)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.item = item;
			this.type = type;
			operType = operation;
			platformVal = val;
			this.conjunct = conjunct;

			return Update();
		}

		/// <summary>
		/// Update this platform condition item
		/// </summary>
		/// <returns>success</returns>
        public override bool Update()
		{
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Modify, jobId);

			// Setup the parameters
			string[] parameters = { "job", "condition", "item", "field", "operation", "value", "conjunct"};
			// Same values as Add, with item added after condition so the existing row can be
			// found.
			object[] values = {jobId, condition, item, (int) type, (int) operType, (int) platformVal, (int) conjunct};

			return Update(parameters, values);
		}

		public override void GetCloneData(ref DataSet dataSet) 
		{
			// The values are positional, so their order must match the columns of the
			// ConditionItem table; the two nulls fill columns this item leaves unused, and Clone
			// reads back by the names type, operation, value and conjunct.
			dataSet.Tables["ConditionItem"].Rows.Add(new object[] {type,(int) operType, (int) platformVal, null, conjunct, null});
		}

		public override bool Clone(DataRow dataRow)
		{
			// Clone only refills the fields and always returns true; nothing is written until Add
			// or Update is called.
			type = (ConditionItemType)ExpressDatabase.ConvertInt(dataRow["type"]);
			operType = (OSLanguageConditionItem.OperationType) ExpressDatabase.ConvertInt(dataRow["operation"]);
			platformVal = (PlatformValue) ExpressDatabase.ConvertInt(dataRow["value"]);
			conjunct = (ConjunctType) ExpressDatabase.ConvertInt(dataRow["conjunct"]);		
			return true;
		}


	}

}
