/*
 * Stores a condition item that tests a user-defined token string, adding a token column to what
 * the string condition item stores. Add and Update first demand Modify permission on the job, then
 * pass paired name and value arrays to the base Add/Update overloads. Load demands a deployment
 * server identity, reads one row by job, condition and item, and copies its columns back into the
 * fields. GetCloneData appends the fields as a row of a DataSet's ConditionItem table, and Clone
 * reads them back from such a row by column name.
 */
using System;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;

using Brareza.DSSDK;
using System.Security.Principal;
using System.Resources;
using System.Data;
using System.Runtime.InteropServices;


namespace Brareza.DSSDK.Condition
{
	[Guid("DEA6B3C8-831E-4285-A3A3-1D4242D84494")]
	public class UserDefinedConditionItem : StringConditionItem
	{

		/// <summary>
		/// The one member's value, 70, is what gets written to the base typeId and to the database
		/// "field" column.
		/// </summary>
		public enum ConditionItemType
		{
			UserDefinedToken = 70
		}


		private ConditionItemType type = ConditionItemType.UserDefinedToken;
		private string token = "";




		public UserDefinedConditionItem()
		{
			type = ConditionItemType.UserDefinedToken;
			// typeId is the base-class copy of the type, so it must be set to 70 as well.
			typeId = (int)type;
		}


		public ConditionItemType Type
		{
			get{return(type);}
			set{type = value;typeId = (int)type;}
		}

		public string Token
		{
			get{return(token);}
			set{token = value;}
		}




		/// <summary>
		/// Sets the fields the insert needs and then calls Add(); item is not assigned, because the
		/// insert sends no item column.
		/// </summary>
		public int Add(int jobId,
							int condition,
							ConditionItemType type,
							OperationType operation,
							string val,
							string token,
							ConjunctType conjunct
							)
		{
			this.jobId = jobId;
			this.condition = condition;
			// Unlike the Type setter, this assigns only type and leaves typeId as it was.
			this.type = type;
			this.operation = operation;
			this.val = val;
			this.token = token;
			this.conjunct = conjunct;

			return(Add());

		}


		public override int Add()
		{
			Brareza.DSSDK.Security.DeploymentServerPermission.Demand(Identity,
										  Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.Modify,
										  jobId);

			// The two arrays are matched by position, and enums are sent as ints, so
			// UserDefinedToken goes in as 70; reordering one array without the other would bind
			// values to the wrong parameters.
			string[] names = {"job","condition","field","operation","value","conjunct","token"};
			object[] vals  = {jobId,condition,(int)type,(int)operation,val,(int)conjunct,token};

			return(Add(names,vals));
		}

		public override bool Load()
		{
			Brareza.DSSDK.Security.DeploymentServerIdentity.Demand(Identity);

			bool bRet = false;

			string[] names = {"job","condition","item"};
			object[] vals  = {jobId,condition,item};

			// A null row means no match or a failed query, and the error text is then taken from
			// Database.
			System.Data.DataRow dr = Load(names,vals);

			if(dr != null)
			{
				try
				{
					// The column names read here (field_type, oper_type, key_value) differ from
					// the parameter names used when writing (field, operation, value).
					type = (ConditionItemType)ExpressDatabase.ConvertInt(dr["field_type"]);
					operation = (OperationType)ExpressDatabase.ConvertInt(dr["oper_type"]);
					val = ExpressDatabase.ConvertString(dr["key_value"]);
					token = ExpressDatabase.ConvertString(dr["token"]);
					conjunct = (ConjunctType)ExpressDatabase.ConvertInt(dr["conjunct"]);
					bRet = true;
				}
				catch(InvalidCastException)
				{
					errorMessage = resources.GetString("ErrorInvalidConditionItemType");
				}
			}
			else
			{
				errorMessage = Database.ErrorMessage;
			}
			return(bRet);
		}

	


		public bool Update(int jobId,
							int condition,
		                    int item,
							ConditionItemType type,
							OperationType operation,
							string val,
							string token,
							ConjunctType conjunct
							)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.item = item;
			this.type = type;
			this.operation = operation;
			this.val = val;
			this.token = token;
			this.conjunct = conjunct;

			return(Update());

		}

		public override bool Update()
		{

			Brareza.DSSDK.Security.DeploymentServerPermission.Demand(Identity,Brareza.DSSDK.Security.DeploymentServerPermission.PermissionType.Modify,jobId);

			// These are the same pairs as Add, plus item, which selects the existing row to
			// change.
			string[] names = {"job","condition","item","field","operation","value","conjunct","token"};
			object[] vals  = {jobId,condition,item,(int)type,(int)operation,val,(int)conjunct,token};

			return(Update(names,vals));
		}




		public override void GetCloneData(ref DataSet dataSet)
		{

			DataRowCollection dr = dataSet.Tables["ConditionItem"].Rows;
			// Values are placed by position as type, operation, value, a null fourth column,
			// conjunct and token, so the table's column order must match for Clone's named reads
			// to line up.
			dr.Add(new object[]{type,operation,val,null,conjunct,token});
		}


		public override bool Clone(DataRow dataRow)
		{
			// Convert.ToInt32 accepts the boxed enums GetCloneData stored; a failed conversion
			// throws instead of returning false.
			type = (ConditionItemType)Convert.ToInt32(dataRow["type"]);
			operation = (OperationType)Convert.ToInt32(dataRow["operation"]);
			val = Convert.ToString(dataRow["value"]);
			token = Convert.ToString(dataRow["token"]);
			conjunct = (ConjunctType)Convert.ToInt32(dataRow["conjunct"]);

			return(true);
		}
	}
}
