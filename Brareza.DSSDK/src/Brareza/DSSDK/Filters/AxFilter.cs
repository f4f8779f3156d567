/*
 * Manages standalone filters with the same pattern used for conditions, keyed by a single filter
 * id from a reserved numeric range, with items built from FilterItem subclasses. Load reads the
 * filter row and its item numbers through wc_sel_filter, then GetConditionItem maps each stored
 * type code to a FilterItem class and lets that item load itself. Update and Rename check a
 * freshly loaded copy and refuse a default filter, whose stored name is null. None of the methods
 * here calls a permission or identity demand.
 */
using System;
using System.Collections;
using System.Data;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Filters;

namespace Brareza.DSSDK.Filters
{
	public sealed class AxFilter : RemotedObject
	{
        /// <summary>
        /// Inclusive bounds read by IsFilterId.
        /// </summary>
        public enum IdRanges
        {
            MinFilterId = 8000001,
            MaxFilterId = 9000000
        }

		private string name = "";

		/// <summary>
		/// The single key for all of this filter's database calls.
		/// </summary>
		private int filterId;
		private int condition;
		/// <summary>
		/// Set only by Load; true when the stored name is DBNull.
		/// </summary>
		private bool defaultCondition;

		/// <summary>
		/// Update casts each element to FilterItem, so other element types throw
		/// InvalidCastException there.
		/// </summary>
		public ArrayList FilterItems = new ArrayList();

		public int FilterId
		{
			get { return filterId; }
			set
			{
				// Ids outside the reserved range are ignored without setting errorMessage, while
				// Load(int) and Update(int, ...) assign the field directly.
				if (IsFilterId(value))
				{
					filterId = value;
				}
			}
		}

		public int Condition 
		{
			get { return condition; }
			set
			{
				if (value > -1)
				{
					condition = value;
				}
			}
		}

		public string Name
		{
			get { return name; }
			set
			{
				// Emptiness is tested on the trimmed text, but the untrimmed value is stored;
				// whitespace alone leaves the old name and sets errorMessage.
				string stripName = value.Trim();
				if (stripName.Length > 0)
				{
					name = value;
				}
				else
				{
					this.errorMessage = this.resources.GetString("ErrorInvalidConditionName");
				}
			}
		}

		public AxFilter()
		{
		}

		public int Add(string name)
		{
			this.name = name;

			return Add();
		}

		/// <summary>
		/// Returns the new filter id from wc_ins_filter, or -1. Only the name is inserted:
		/// FilterItems is not stored, and the returned id is not written to filterId.
		/// </summary>
		public int Add()
		{
			int condition = -1;

			string[] parameters = new string[] { "name" };
			object[] values = new object[] { this.name };

			object ret = this.Database.ExecuteScalar("wc_ins_filter", parameters, values);

			if (ret != null && !Convert.IsDBNull(ret))
			{
				condition = Convert.ToInt32(ret);
			}
			else
			{
				this.errorMessage = this.Database.ErrorMessage;
			}

			return condition;
		}

		/// <summary>
		/// Reads the item's type code, builds the matching FilterItem subclass and has it load its
		/// own settings. Returns null when no type row is found. This mapping also treats
		/// ComputerUsingWindowsWirelessConfiguration as boolean. Unlisted codes, UserDefined among
		/// them, produce a StringFilterItem.
		/// </summary>
		public FilterItem GetConditionItem(int filterId, int item)
		{
			FilterItem conditionItem = null;

			string[] parameters = new string[] { "filter", "item" };
			object[] values = new object[] { filterId, item };

			object ret = this.Database.ExecuteScalar("wc_sel_filter_item_type", parameters, values);

			if (ret != null && !Convert.IsDBNull(ret))
			{
				int type = Convert.ToInt32(ret);

				switch (type)
				{
					// Comnputer Type condition item
					case (int)ConditionItemType.ComputerType:
						conditionItem = new ComputerTypeFilterItem();
						break;

					// FileSystem condition item
					case (int)ConditionItemType.FileSystem:
						conditionItem = new FileSystemFilterItem();
						break;

					case (int)ConditionItemType.OperatingSystemLanguage:
						conditionItem = new OSLanguageFilterItem();
						break;

					case (int)ConditionItemType.Platform:
						conditionItem = new PlatformFilterItem();
						break;
					// Disk condition item
					case (int)ConditionItemType.DiskValidity:
					case (int)ConditionItemType.DiskOpticalMedia:
						conditionItem = new DiskFilterItem();
						break;

					// Boolean condition item
					case (int)ConditionItemType.NetChanged:
					case (int)ConditionItemType.ComputerExists:
					case (int)ConditionItemType.OsLicenseInstalled:
					case (int)ConditionItemType.ComputerUsingWindowsWirelessConfiguration:
						conditionItem = new BooleanFilterItem();
						break;

					// Numeric condition item
					case (int)ConditionItemType.DateAccessed:
					case (int)ConditionItemType.DateModified:
					case (int)ConditionItemType.Clock:
					case (int)ConditionItemType.DiskSize:
					case (int)ConditionItemType.DiskFreeSpace:
					case (int)ConditionItemType.WindowsCEVersion:
						conditionItem = new NumericFilterItem();
						break;

                    case (int)ConditionItemType.ProcessorType:
                        conditionItem = new ProcessorTypeFilterItem();
                        break;
                    case (int)ConditionItemType.OperatingSystemBit:
                        conditionItem = new OSBitTypeFilterItem();
                        break;

					// String condition item
					case (int)ConditionItemType.RegKey:
					default:
						conditionItem = new StringFilterItem();
						break;
				}

				// load the initial condition item settings
				if (conditionItem != null)
				{
					conditionItem.Load(filterId, item);
				}
			}
			return conditionItem;
		}

		/// <summary>
		/// Returns null and copies the database error when no type row is found for the filter and
		/// item.
		/// </summary>
		public Type GetConditionItemType(int filterId, int item)
		{
			string[] parameters = new string[] { "filter", "item" };
			object[] values = new object[] { filterId, item };

			object ret = this.Database.ExecuteScalar("wc_sel_filter_item_type", parameters, values);

			if (ret != null && !Convert.IsDBNull(ret))
			{
				return GetConditionItemType(Convert.ToInt32(ret));
			}

			this.errorMessage = this.Database.ErrorMessage;
			return null;
		}

		/// <summary>
		/// Must list the same codes as the switch in GetConditionItem, so that the type reported
		/// here matches the object that Load builds.
		/// </summary>
		public Type GetConditionItemType(int type)
		{
			//
			// determine the type of condition item(s) to create
			//
			switch (type)
			{
				// Computer Type condition item
				case (int)ConditionItemType.ComputerType:
					return typeof(ComputerTypeFilterItem);

				// FileSystem condition item
				case (int)ConditionItemType.FileSystem:
					return typeof(FileSystemFilterItem);

				// Disk condition item
				case (int)ConditionItemType.DiskValidity:
				case (int)ConditionItemType.DiskOpticalMedia:
					return typeof(DiskFilterItem);

				// Boolean condition item
				case (int)ConditionItemType.NetChanged:
				case (int)ConditionItemType.ComputerExists:
				case (int)ConditionItemType.OsLicenseInstalled:
				case (int)ConditionItemType.ComputerUsingWindowsWirelessConfiguration:
					return typeof(BooleanFilterItem);

				// Numeric condition item
				case (int)ConditionItemType.DateAccessed:
				case (int)ConditionItemType.DateModified:
				case (int)ConditionItemType.Clock:
				case (int)ConditionItemType.DiskSize:
				case (int)ConditionItemType.DiskFreeSpace:
				case (int)ConditionItemType.WindowsCEVersion:

					return typeof(NumericFilterItem);

				case (int)ConditionItemType.OperatingSystemLanguage:
					return typeof(OSLanguageFilterItem);
				// Platform
				case (int)ConditionItemType.Platform:
					return typeof(PlatformFilterItem );
				case (int)ConditionItemType.ProcessorType:
					return typeof(ProcessorTypeFilterItem);
				case (int)ConditionItemType.OperatingSystemBit:
					return typeof(OSBitTypeFilterItem);
				// String condition item
				case (int)ConditionItemType.RegKey:
				default:
					return typeof(StringFilterItem);
			}
		}

		public bool DefaultCondition
		{
			get
			{
				return this.defaultCondition;
			}
		}

		/// <summary>
		/// Expects two tables from wc_sel_filter: exactly one filter row, then item rows with
		/// item_seq. Every failure path copies the database error into errorMessage.
		/// </summary>
		public bool Load()
		{
			bool success = false;

			string[] parameters = new string[] { "filter" };
			object[] values = new object[] { this.filterId };
			DataSet dataSet = new DataSet("Filter");

			if (this.Database.GetDataSet("wc_sel_filter", parameters, values, ref dataSet) && dataSet.Tables.Count == 2)
			{
				if (dataSet.Tables[0].Rows.Count == 1)
				{
					DataRow dataRow = dataSet.Tables[0].Rows[0];

					if (Convert.IsDBNull(dataRow["name"]))
					{
						this.name = this.resources.GetString("DefaultCondition");
						this.defaultCondition = true;
					}
					else
					{
						this.name = ExpressDatabase.ConvertString(dataRow["name"]);
						this.defaultCondition = false;
					}


					// The list is cleared only after the filter row is found, and each item costs
					// its own database round trips.
					this.FilterItems.Clear();
					foreach (DataRow filterItemRow in dataSet.Tables[1].Rows)
					{
						int item = ExpressDatabase.ConvertInt(filterItemRow["item_seq"]);

						FilterItem filterItem = this.GetConditionItem(this.filterId, item);
						if (filterItem != null)
						{
							this.FilterItems.Add(filterItem);
						}
					}

					success = true;
				}
				else
				{
					this.errorMessage = this.Database.ErrorMessage;
				}
			}
			else
			{
				this.errorMessage = this.Database.ErrorMessage;
			}

			return success;
		}

		public bool Load(int filterId)
		{
			this.filterId = filterId;
			return Load();
		}

		public bool Update(int filterId, string name, ArrayList filterItems)
		{
			this.filterId = filterId;
			this.name = name;
			this.FilterItems = filterItems;

			return Update();
		}

		/// <summary>
		/// Renames the filter and then updates each item. This method does not set the filter id or
		/// item number on the items, so each item must already hold its keys. A failed item sets
		/// the result false, but later items are still updated.
		/// </summary>
		public  bool Update()
		{
			AxFilter sampleCondition = new AxFilter();
			// Only DefaultCondition is read from this copy.
			sampleCondition.Load(this.filterId);

			bool rename = false;

			// verify that the condition isn't a default condition
			if (sampleCondition.DefaultCondition)
			{
				this.errorMessage = this.resources.GetString("ErrorDefaultCondition");
			}
			else
			{
				rename = Rename(this.filterId, name);

				// store the condition items also
				foreach (FilterItem filterItem in this.FilterItems)
				{
					if (!filterItem.Update())
					{
						rename = false;
						this.errorMessage = filterItem.ErrorMessage;
					}
				}
			}
			return rename;
		}

		/// <summary>
		/// Succeeds only when wc_upd_filter_name reports at least one affected row and the filter
		/// is not a default one.
		/// </summary>
		public bool Rename(int filterId, string newName)
		{
			AxFilter sampleCondition = new AxFilter();
			sampleCondition.Load(filterId);

			int count = 0;

			// verify that the condition isn't a default condition
			if (sampleCondition.DefaultCondition)
			{
				this.errorMessage = this.resources.GetString("ErrorDefaultCondition");
			}
			else
			{
				string[] parameters = new string[] { "filter_id", "name" };
				object[] values = new object[] { filterId, newName };

				count = this.Database.ExecuteNonQuery("wc_upd_filter_name", parameters, values);

				if (count == 0)
				{
					this.errorMessage = this.Database.ErrorMessage;
				}
			}

			return (count > 0 ? true : false);
		}

		/// <summary>
		/// Zero deleted rows returns false, so a filter that already has no items also reports
		/// failure.
		/// </summary>
		public  bool RemoveAllConditionItems(int filterId)
		{
			string[] parameters = new string[] { "filterId" };
			object[] values = new object[] { filterId };

			int count = this.Database.ExecuteNonQuery("wc_del_filter_items", parameters, values);

			if (count == 0)
			{
				this.errorMessage = this.Database.ErrorMessage;
			}

			return (count > 0 ? true : false);
		}

		/// <summary>
		/// Returns an empty DataSet when the procedure yields no tables; otherwise the first table
		/// is renamed to NetworkAdapter.
		/// </summary>
		public DataSet GetNetworkAdapterNames()
		{
			DataSet dataSet = new DataSet();

			this.Database.GetDataSet("wc_sel_network_adapters", null, null, ref dataSet);

			if (dataSet.Tables.Count > 0)
			{
				dataSet.Tables[0].TableName = "NetworkAdapter";
			}
			return dataSet;
		}

		/// <summary>
		/// Same layout as the condition clone tables, but under Filter and FilterItem names and
		/// without the token column.
		/// </summary>
		private DataSet GetDataSet()
		{
			//
			// create dataset with appropriate tables
			//
			DataSet dataSet = new DataSet("AxFilter");

			DataTable dataTable = dataSet.Tables.Add();
			dataTable.TableName = "Filter";
			dataTable.Columns.Add("name", typeof(System.String));

			dataTable = dataSet.Tables.Add();
			dataTable.TableName = "FilterItem";
			dataTable.Columns.Add("type", typeof(System.Int32));
			dataTable.Columns.Add("operation", typeof(System.Int32));
			dataTable.Columns.Add("value", typeof(System.String));
			dataTable.Columns.Add("drive", typeof(System.Int32));
			dataTable.Columns.Add("conjunct", typeof(System.Int32));

			return dataSet;
		}
        /// <summary>
        /// For example, 8000001 and 9000000 pass, while 8000000 and 9000001 fail.
        /// </summary>
        public static bool IsFilterId(int id)
        {
            return (id >= (int)IdRanges.MinFilterId && id <= (int)IdRanges.MaxFilterId);
        }

	}
}
