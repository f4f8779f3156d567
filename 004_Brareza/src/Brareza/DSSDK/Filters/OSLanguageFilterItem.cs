using System;
using System.Text;
using System.Data;
using System.Resources;

using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Condition;

namespace Brareza.DSSDK.Filters
{
	/// <summary>
	/// Filter item matching the operating system language.
	/// </summary>
	public class OSLanguageFilterItem : Brareza.DSSDK.Filters.FilterItem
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
			Arabic = (int)OSLanguageConditionItem.LanguageValue.Arabic,
			Brazilian = (int)OSLanguageConditionItem.LanguageValue.Brazilian,
			Czech = (int)OSLanguageConditionItem.LanguageValue.Czech,
			Danish = (int)OSLanguageConditionItem.LanguageValue.Danish,
			Dutch = (int)OSLanguageConditionItem.LanguageValue.Dutch,
			English = (int)OSLanguageConditionItem.LanguageValue.English,
			Finnish = (int)OSLanguageConditionItem.LanguageValue.Finnish,
			French = (int)OSLanguageConditionItem.LanguageValue.French,
			German = (int)OSLanguageConditionItem.LanguageValue.German,
			Greek = (int)OSLanguageConditionItem.LanguageValue.Greek,
			Hebrew = (int)OSLanguageConditionItem.LanguageValue.Hebrew,
			Hungarian = (int)OSLanguageConditionItem.LanguageValue.Hungarian,
			Italian = (int)OSLanguageConditionItem.LanguageValue.Italian,
			Japanese = (int)OSLanguageConditionItem.LanguageValue.Japanese,
			Korean = (int)OSLanguageConditionItem.LanguageValue.Korean,
			Norwegian = (int)OSLanguageConditionItem.LanguageValue.Norwegian,
			Polish = (int)OSLanguageConditionItem.LanguageValue.Polish,
			Portuguese = (int)OSLanguageConditionItem.LanguageValue.Portuguese,
			Russian = (int)OSLanguageConditionItem.LanguageValue.Russian,
			SimplifiedChinese = (int)OSLanguageConditionItem.LanguageValue.SimplifiedChinese,
			Spanish = (int)OSLanguageConditionItem.LanguageValue.Spanish,
			Swedish = (int)OSLanguageConditionItem.LanguageValue.Swedish,
			TraditionalChinese = (int)OSLanguageConditionItem.LanguageValue.TraditionalChinese,
			Turkish = (int)OSLanguageConditionItem.LanguageValue.Turkish,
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

		private ConditionItemType type;

		public ConditionItemType Type	
		{
			get { return type; }
			set { type = value; typeId = (int)type; }
		}

		#region Members

		private OperationType  operation  = OperationType.Is;

		protected LanguageValue val = LanguageValue.English;

		#endregion

		public OSLanguageFilterItem()
		{
			type = ConditionItemType.OSLanguage;
			typeId = (int)type;
		}

		public OperationType Operation	
		{
			get { return operation;	}
			set { operation = value; }
		}

		public LanguageValue Value	
		{
			get { return val; }
			set { val = value; }
		}

		public int Add(int filterId, ConditionItemType type, OperationType operation, LanguageValue val, FilterItem.ConjunctType  conjunct) 
		{
			this.filterId = filterId;
			this.type = type;
			this.operation = operation;
			this.val = val;
			this.conjunct = conjunct;

			return Add();
		}
		
		public override int Add() 
		{
			string[] columns = { "filter", "field", "operation", "value", "conjunct" };
			object[] values = { filterId, (int)type, (int)operation, (int)val, (int)conjunct };

			return Add(columns, values);
		}

		public override bool Load() 
		{
			bool result = false;

			string[] columns = { "filter", "item" };
			object[] values = { filterId, item };

			DataRow dataRow = Load(columns, values);

			if (dataRow != null) 
			{
				try 
				{
					type = (ConditionItemType) ExpressDatabase.ConvertInt(dataRow["field_type"]);
					operation = (OperationType) ExpressDatabase.ConvertInt(dataRow["oper_type"]);
					val = (LanguageValue) ExpressDatabase.ConvertInt(dataRow["key_value"]);
					conjunct = (FilterItem.ConjunctType) ExpressDatabase.ConvertInt(dataRow["conjunct"]);

					if ((int)conjunct == 0)
					{
						conjunct = FilterItem.ConjunctType.None;
					}

					result = true;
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

			return result;
		}

		public bool Update(int filterId, int item, ConditionItemType type, OperationType operation, LanguageValue val, FilterItem.ConjunctType conjunct) 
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
			string[] columns = { "filter", "item", "field", "operation", "value", "conjunct" };
			object[] values = { filterId, item, (int)type, (int)operation, (int)val, (int)conjunct };

			return Update(columns, values);
		}
	}
}
