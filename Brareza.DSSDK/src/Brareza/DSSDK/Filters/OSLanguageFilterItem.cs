/*
 * Stores one operating-system-language item of a filter, keyed by filter and item numbers rather
 * than by job and condition. Add and Update write parallel column and value arrays, with each enum
 * cast to int, through the base class. Load fetches the row by filter and item, casts its columns
 * back and turns a stored conjunct of 0 into None. Unlike the condition item, none of these
 * methods demands a permission or identity check first. Its LanguageValue members take their
 * numbers from the condition item's enum, so a value cast from one enum to the other keeps its
 * name.
 */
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
			/// <summary>
			/// Each member copies the number of the condition language with the same name, e.g.
			/// Spanish is 3082 in both; a language added to one enum needs the same entry here for
			/// casts between them to keep their names.
			/// </summary>
			Arabic = OSLanguageConditionItem.LanguageValue.Arabic,
			Brazilian = OSLanguageConditionItem.LanguageValue.Brazilian,
			Czech = OSLanguageConditionItem.LanguageValue.Czech,
			Danish = OSLanguageConditionItem.LanguageValue.Danish,
			Dutch = OSLanguageConditionItem.LanguageValue.Dutch,
			English = OSLanguageConditionItem.LanguageValue.English,
			Finnish = OSLanguageConditionItem.LanguageValue.Finnish,
			French = OSLanguageConditionItem.LanguageValue.French,
			German = OSLanguageConditionItem.LanguageValue.German,
			Greek = OSLanguageConditionItem.LanguageValue.Greek,
			Hebrew = OSLanguageConditionItem.LanguageValue.Hebrew,
			Hungarian = OSLanguageConditionItem.LanguageValue.Hungarian,
			Italian = OSLanguageConditionItem.LanguageValue.Italian,
			Japanese = OSLanguageConditionItem.LanguageValue.Japanese,
			Korean = OSLanguageConditionItem.LanguageValue.Korean,
			Norwegian = OSLanguageConditionItem.LanguageValue.Norwegian,
			Polish = OSLanguageConditionItem.LanguageValue.Polish,
			Portuguese = OSLanguageConditionItem.LanguageValue.Portuguese,
			Russian = OSLanguageConditionItem.LanguageValue.Russian,
			SimplifiedChinese = OSLanguageConditionItem.LanguageValue.SimplifiedChinese,
			Spanish = OSLanguageConditionItem.LanguageValue.Spanish,
			Swedish = OSLanguageConditionItem.LanguageValue.Swedish,
			TraditionalChinese = OSLanguageConditionItem.LanguageValue.TraditionalChinese,
			Turkish = OSLanguageConditionItem.LanguageValue.Turkish,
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
		/// Backing field for Type; writing through the Type property also keeps the base class's
		/// typeId at the same int.
		/// </summary>
		private ConditionItemType type;

		public ConditionItemType Type	
		{
			get { return type; }
			set { type = value; typeId = (int)type; }
		}

		#region Members

		/// <summary>
		/// A new item starts as Is English until a setter, Load or an Add or Update overload
		/// replaces these values.
		/// </summary>
		private OperationType  operation  = OperationType.Is;

		protected LanguageValue val = LanguageValue.English;

		#endregion

		/// <summary>
		/// Sets typeId as well as type, so a fresh item already carries 72 without the Type
		/// property being assigned.
		/// </summary>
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

		/// <summary>
		/// Fills the fields and delegates to the parameterless Add; item is left alone because the
		/// insert does not use it.
		/// </summary>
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
			// No permission check comes before the insert; the arrays pair up by position, so e.g.
			// IsNot with French writes operation 7 and value 1036.
			string[] columns = { "filter", "field", "operation", "value", "conjunct" };
			object[] values = { filterId, (int)type, (int)operation, (int)val, (int)conjunct };

			return Add(columns, values);
		}

		public override bool Load() 
		{
			bool result = false;

			// The lookup uses only filter and item, so filterId and item must be set before
			// calling.
			string[] columns = { "filter", "item" };
			object[] values = { filterId, item };

			DataRow dataRow = Load(columns, values);

			if (dataRow != null) 
			{
				try 
				{
					// Casting an int to an enum never throws, so an unlisted number loads as an
					// unnamed value; only an InvalidCastException from the conversion reaches the
					// catch, and result then stays false.
					type = (ConditionItemType) ExpressDatabase.ConvertInt(dataRow["field_type"]);
					operation = (OperationType) ExpressDatabase.ConvertInt(dataRow["oper_type"]);
					val = (LanguageValue) ExpressDatabase.ConvertInt(dataRow["key_value"]);
					conjunct = (FilterItem.ConjunctType) ExpressDatabase.ConvertInt(dataRow["conjunct"]);

					// A stored conjunct of 0 is replaced with None, so callers see None whatever
					// number None itself has.
					if (conjunct == 0)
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
				// A missing row leaves the fields unchanged and reports the database layer's error
				// message.
				errorMessage = this.Database.ErrorMessage;
			}

			return result;
		}

		/// <summary>
		/// This takes item because Update finds the existing row by filter and item.
		/// </summary>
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
			// item sits at the same position in both arrays; moving or dropping an entry in one
			// array without the other shifts every later value into the wrong column.
			string[] columns = { "filter", "item", "field", "operation", "value", "conjunct" };
			object[] values = { filterId, item, (int)type, (int)operation, (int)val, (int)conjunct };

			return Update(columns, values);
		}
	}
}
