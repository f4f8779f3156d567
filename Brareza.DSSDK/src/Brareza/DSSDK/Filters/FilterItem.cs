using System;
using System.Data;
using System.Collections;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Remoting;

namespace Brareza.DSSDK.Filters
{
	/// <summary>
	/// Base class for filter items stored in the database.
	/// </summary>
	public abstract class FilterItem : RemotedObject
	{
		/// <summary>
		/// Conjunct used for For next on or chain a series of condition items
		/// </summary>
		public enum ConjunctType
		{
			/// <summary>
			/// No conjunct
			/// </summary>
			None = -1,
			/// <summary>
			/// Condition 'and' next condition
			/// </summary>
			And = 1,
			/// <summary>
			/// Condition 'or' next condition
			/// </summary>
			Or = 2,
		}

		/// <summary>
		/// Drive letters
		/// </summary>
		public enum DriveLetter
		{
			/// <summary>
			/// C:
			/// </summary>
			C = 0,
			/// <summary>
			/// D:
			/// </summary>
			D,
			/// <summary>
			/// E:
			/// </summary>
			E,
			/// <summary>
			/// F:
			/// </summary>
			F,
			/// <summary>
			/// G:
			/// </summary>
			G,
			/// <summary>
			/// H:
			/// </summary>
			H,
			/// <summary>
			/// I:
			/// </summary>
			I,
			/// <summary>
			/// J:
			/// </summary>
			J,
			/// <summary>
			/// K:
			/// </summary>
			K,
			/// <summary>
			/// L:
			/// </summary>
			L,
			/// <summary>
			/// M:
			/// </summary>
			M,
			/// <summary>
			/// N:
			/// </summary>
			N,
			/// <summary>
			/// O:
			/// </summary>
			O,
			/// <summary>
			/// P:
			/// </summary>
			P,
			/// <summary>
			/// Q:
			/// </summary>
			Q,
			/// <summary>
			/// R:
			/// </summary>
			R,
			/// <summary>
			/// S:
			/// </summary>
			S,
			/// <summary>
			/// T:
			/// </summary>
			T,
			/// <summary>
			/// U:
			/// </summary>
			U,
			/// <summary>
			/// V:
			/// </summary>
			V,
			/// <summary>
			/// W:
			/// </summary>
			W,
			/// <summary>
			/// X:
			/// </summary>
			X,
			/// <summary>
			/// Y:
			/// </summary>
			Y,
			/// <summary>
			/// Z:
			/// </summary>
			Z,
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public FilterItem() {}

		/// <summary>
		/// Loads the filter item from the database
		/// </summary>
		/// <returns>True on success</returns>
		public abstract bool Load();

		/// <summary>
		/// Saves a new filter item to the database
		/// </summary>
		/// <returns>Item id or -1 on failure</returns>
		public abstract int Add();

		/// <summary>
		/// Updates the filter item in the database
		/// </summary>
		/// <returns>True on success</returns>
		public abstract bool Update();

		/// <summary>
		/// Fixes a string to be sent to the database. This escapes special characters
		/// </summary>
		/// <param name="queryString">The string to be fixed into sql-valid text</param>
		/// <returns>The fixed string</returns>
		public string FixString(string queryString)
		{
			// Escape single quotes
			return queryString.Replace("'", "''");
		}

		/// <summary>
		/// Load the appropriate filter item data from the database
		/// </summary>
		/// <param name="names">Lists of values to search for and retrieve</param>
		/// <param name="values">Actual values to look for</param>
		/// <returns>DataRow object containing the filtered item data an</returns>
		protected DataRow Load(string [] names, object [] values)
		{
			DataRow row = null;
			DataSet dataSet = new DataSet("ConditionItem");
			// This stored procedure is shared by every filter item kind. Each subclass supplies
			// its own key names.
			bool success = Database.GetDataSet("wc_sel_filter_item", names, values, ref dataSet);

			// Only a result of exactly one table with exactly one row counts. Zero rows or several
			// matches both give null, which callers treat as a failed load.
			if (success && dataSet.Tables.Count == 1 && dataSet.Tables[0].Rows.Count == 1) 
			{
				row = dataSet.Tables[0].Rows[0];
			}

			return row;
		}

		/// <summary>
		/// Load the appropriate filter item data from the database
		/// </summary>
		/// <remarks>This function can efficiently be used for cloning a filter item</remarks>
		/// <param name="filterId">The filter id</param>
		/// <param name="item">The item id</param>
		/// <returns>Load() success status as boolean</returns>
		public bool Load(int filterId, int item) 
		{
			// Both ids are set before the subclass Load runs, because that Load reads them as its
			// key.
			this.filterId = filterId;
			this.item = item;
			return Load();
		}

		/// <summary>
		/// Add a filter Item to the database
		/// </summary>
		/// <param name="filterId">The id of the filter to which we add items</param>
		/// <returns>Item id or -1 on failure</returns>
		public int Add(int filterId) 
		{
			// The id is assigned straight to the field, so the AxFilter.IsFilterId check in the
			// FilterId setter is not applied here.
			this.filterId = filterId;
			return Add();
		}
			
		/// <summary>
		/// Add the filter item to the database
		/// </summary>
		/// <param name="names">Parameter names</param>
		/// <param name="values">Parameter values</param>
		/// <returns>Item id or -1 on failure</returns>
		protected int Add(string [] names, object [] values)
		{
			int result = -1;
			object scalar = Database.ExecuteScalar("wc_ins_filter_item", names, values);
			// The insert returns the new item id as a scalar. Null or DBNull leaves the result at
			// -1, the failure value callers check for.
			if (scalar != null && !Convert.IsDBNull(scalar)) 
			{
				result = ExpressDatabase.ConvertInt(scalar);
			}

			return result;
		}
		/// <summary>
		/// Update the info in the database with the current object
		/// </summary>
		/// <returns>True - sucessful update, False - Failed update</returns>
		protected bool Update(string[] names, object [] values)
		{
			int result = Database.ExecuteNonQuery("wc_upd_filter_item", names, values);
			// Zero rows affected is the failure case, and the database's message is kept. Any
			// positive count, even above one, counts as success.
			if (result == 0) 
			{
				errorMessage = Database.ErrorMessage;
			}
			return (result > 0);
		}

		/// <summary>
		/// Removes a condition item from the database
		/// </summary>
		/// <param name="filterId">The filter id that the filter item belongs to</param>
		/// <param name="item">Item Id to be removed</param>
		/// <returns>True on success</returns>		
		public bool Remove(int filterId, int item)
		{
			// Delete a filter item set from the database
			string[] names = {"filter", "item"};
			object[] values = {filterId, item};
			// The item is matched by filter and item id together.
			int result = Database.ExecuteNonQuery("wc_del_filter_item", names, values);

			// On failure set the error message
			if (result == 0) 
			{
				errorMessage = Database.ErrorMessage;
			}
            
			return (result > 0);
		}

		/// <summary>
		/// Removes a set of filter items set from the database
		/// </summary>
		/// <param name="filterId">The filter id that the filter item belongs to</param>
		/// <param name="items">ArrayList of ints, object ids to be removed</param>
		/// <returns>True on success</returns>
		public bool Remove(int filterId, ArrayList items)
		{
			bool res = true;

			try
			{
				// Each element is unboxed to int. A non-int element throws InvalidCastException
				// and ends the loop, so the items after it are not removed while the earlier
				// removals stay done.
				foreach (int item in items) 
				{
					if (!Remove(filterId, item)) 
					{
						// A failed removal does not stop the loop. The remaining items are still
						// tried and the overall result becomes false.
						res = false;
					}
				}
			}
			catch (InvalidCastException e)
			{
				errorMessage = e.Message;
				res = false;
			}

			return res;
		}

		/// <summary>
		/// Gets the filter item class from the field id
		/// </summary>
		/// <param name="type">Field Type id</param>
		/// <returns>The strong type of the FilterItem or null on failure</returns>
		public static Type GetConditionClassType(int type)
		{
			// Maps a stored field id to the class that handles it, and unlisted ids return null.
			// Ids 42, 61 and 62 match BooleanConditionItem's types, and 73 is the extra boolean
			// type only BooleanFilterItem lists.
			switch (type)
			{
				case 42:
				case 61:
				case 62:
                case 73:
					return typeof(BooleanFilterItem);	
				case 58:
					return typeof(ComputerTypeFilterItem);
				case 2:
				case 3:
				case 4:
				case 49:
				case 59:
                case 60:
					return typeof(NumericFilterItem);	
				case 11:
				case 12:
				case 10:
				case 13:
				case 14:
				case 15:
				case 16:
				case 17:
				case 18:
				case 19:
				case 46:
				case 20:
				case 21:
				case 23:
				case 24:
				case 25:
				case 26:
				case 27:
				case 28:
				case 1:
				case 29:
				case 30:
				case 31:
				case 32:
				case 33:
				case 35:
				case 36:
				case 37:
				case 38:
				case 39:
				case 40:
				case 41:
				case 43:
				case 44:
				case 45:
				case 47:
				case 48:
				case 50:
				case 51:
				case 52:
				case 53:
				case 54:
				case 55:
				case 56:
				case 57:
				case 63:
				case 64:
				case 65:
				case 66:
				case 67:
				case 69:
				case 22:
				case 8:
				case 9:
					return typeof(StringFilterItem);
				case 5:
				case 6:
					return typeof(DiskFilterItem);
				case 7:
					return typeof(FileSystemFilterItem);
				case 72:
					return typeof(OSLanguageFilterItem);
                case 76:
                    return typeof(PlatformFilterItem);
				case 77:
					return typeof(ProcessorTypeFilterItem);
				case 78:
					return typeof(OSBitTypeFilterItem);
				default:
					return null;
			}
		}
		/// <summary>
		/// returns the filterItems type
		/// </summary>
		public int TypeId
		{
			get { return typeId; }
		}

		/// <summary>
		/// Sets the filter id to updated (Use with caution)
		/// </summary>
		public int FilterId 
		{
			// A value rejected by AxFilter.IsFilterId is ignored without error, and the old id is
			// kept.
			set { if (AxFilter.IsFilterId(value)) { filterId = value; } }
			get { return filterId; }
		}

		/// <summary>
		/// Sets the item id to updated (Use with caution)
		/// </summary>
		public int Item 
		{
			// Negative values are ignored without error. Zero is accepted.
			set { if (value > -1) { item = value; } }
			get { return item; }
		}

		/// <summary>
		/// The conjunct type
		/// </summary>
		public ConjunctType Conjunct
		{
			get { return conjunct; }
			set { conjunct = value; }
		}
		/// <summary>
		/// The conjunct type
		/// </summary>
		protected ConjunctType conjunct = ConjunctType.None;
		/// <summary>
		/// The filter id
		/// </summary>
		protected int filterId;
		/// <summary>
		/// The item id
		/// </summary>
		protected int item;

		/// <summary>
		/// The field type id
		/// </summary>
		protected int typeId;		
	};
	}
