using System;
using System.Data;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Remoting;

namespace Brareza.DSSDK.Condition
{
	/// <summary>
	/// Base class for condition items stored in the database. An item is keyed by job, condition
	/// and item.
	/// </summary>
	public abstract class ConditionItem : RemotedObject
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
		/// Drive letters. C is 0, so a stored drive character minus 'C' gives the value.
		/// </summary>
		public enum DriveLetter
		{
			C = 0,
			D,
			E,
			F,
			G,
			H,
			I,
			J,
			K,
			L,
			M,
			N,
			O,
			P,
			Q,
			R,
			S,
			T,
			U,
			V,
			W,
			X,
			Y,
			Z,
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ConditionItem() {}

		/// <summary>
		/// Loads the condition item from the database
		/// </summary>
		/// <returns>True on success</returns>
		public abstract bool Load();

		/// <summary>
		/// Saves a new condition item to the database
		/// </summary>
		/// <returns>Item id or -1 on failure</returns>
		public abstract int Add();

		/// <summary>
		/// Updates the condition item in the database
		/// </summary>
		/// <returns>True on success</returns>
		public abstract bool Update();

		/// <summary>
		/// Adds one row for this item to the "ConditionItem" table of the clone data set
		/// </summary>
		public abstract void GetCloneData(ref DataSet dataSet);

		/// <summary>
		/// Sets this item from a row of the "ConditionItem" table of the clone data set
		/// </summary>
		public abstract bool Clone(DataRow dataRow);

		/// <summary>
		/// Load the appropriate condition item data from the database
		/// </summary>
		/// <param name="names">Parameter names (job, condition, item)</param>
		/// <param name="values">Parameter values</param>
		/// <returns>The item's row, or null unless exactly one row came back</returns>
		protected DataRow Load(string [] names, object [] values)
		{
			DataRow row = null;
			DataSet dataSet = new DataSet("ConditionItem");
			bool success = Database.GetDataSet("wc_sel_condition_item", names, values, ref dataSet);

			if (success && dataSet.Tables.Count == 1 && dataSet.Tables[0].Rows.Count == 1) 
			{
				row = dataSet.Tables[0].Rows[0];
			}

			return row;
		}

		/// <summary>
		/// Load the appropriate condition item data from the database
		/// </summary>
		/// <param name="jobId">The job id</param>
		/// <param name="condition">The condition id</param>
		/// <param name="item">The item id</param>
		/// <returns>Load() success status as boolean</returns>
		public bool Load(int jobId, int condition, int item) 
		{
			// The keys are set before the subclass Load runs, because that Load reads them.
			this.jobId = jobId;
			this.condition = condition;
			this.item = item;
			return Load();
		}

		/// <summary>
		/// Add the condition item to the database
		/// </summary>
		/// <param name="names">Parameter names</param>
		/// <param name="values">Parameter values</param>
		/// <returns>Item id or -1 on failure</returns>
		protected int Add(string [] names, object [] values)
		{
			int result = -1;
			object scalar = Database.ExecuteScalar("wc_ins_condition_item", names, values);
			// The insert returns the new item id as a scalar; null or DBNull is a failure.
			if (scalar != null && !Convert.IsDBNull(scalar)) 
			{
				result = ExpressDatabase.ConvertInt(scalar);
			}
			else
			{
				errorMessage = Database.ErrorMessage;
			}

			return result;
		}

		/// <summary>
		/// Update the info in the database with the current object
		/// </summary>
		/// <returns>True - sucessful update, False - Failed update</returns>
		protected bool Update(string[] names, object [] values)
		{
			int result = Database.ExecuteNonQuery("wc_upd_condition_item", names, values);
			if (result == 0) 
			{
				errorMessage = Database.ErrorMessage;
			}
			return (result > 0);
		}

		/// <summary>
		/// Gets the condition item class from the field id
		/// </summary>
		/// <param name="type">Field Type id</param>
		/// <returns>The strong type of the ConditionItem or null on failure</returns>
		public static Type GetConditionClassType(int type)
		{
			// Maps a stored field id to the class that handles it, as in each class's
			// ConditionItemType; unlisted ids return null.
			switch (type)
			{
				case 42:
				case 61:
				case 62:
					return typeof(BooleanConditionItem);
				case 58:
					return typeof(ComputerTypeConditionItem);
				case 2:
				case 3:
				case 4:
				case 49:
				case 59:
				case 60:
					return typeof(NumericConditionItem);
				case 1:
				case 8:
				case 9:
				case 10:
				case 11:
				case 12:
				case 13:
				case 14:
				case 15:
				case 16:
				case 17:
				case 18:
				case 19:
				case 20:
				case 21:
				case 22:
				case 23:
				case 24:
				case 25:
				case 26:
				case 27:
				case 28:
				case 29:
				case 30:
				case 31:
				case 32:
				case 33:
				case 34:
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
				case 46:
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
				case 71:
				case 75:
					return typeof(StringConditionItem);
				case 5:
				case 6:
					return typeof(DiskConditionItem);
				case 7:
					return typeof(FileSystemConditionItem);
				case 70:
					return typeof(UserDefinedConditionItem);
				case 72:
					return typeof(OSLanguageConditionItem);
				case 76:
					return typeof(PlatformConditionItem);
				case 77:
					return typeof(ProcessorTypeConditionItem);
				case 78:
					return typeof(OSBitTypeConditionItem);
				default:
					return null;
			}
		}

		/// <summary>
		/// returns the condition item's field type id
		/// </summary>
		public int TypeId
		{
			get { return typeId; }
		}

		/// <summary>
		/// The job the item belongs to
		/// </summary>
		public int JobId
		{
			get { return jobId; }
			set { if (Job.IsJobId(value)) { jobId = value; } }
		}

		/// <summary>
		/// The condition the item belongs to
		/// </summary>
		public int Condition
		{
			get { return condition; }
			set { if (value > -1) { condition = value; } }
		}

		/// <summary>
		/// The item id. AxCondition.Add stores the result of Add() here and checks it for -1, so
		/// a failure value is kept as given.
		/// </summary>
		public int Item 
		{
			get { return item; }
			set { item = value; }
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
		/// The job id
		/// </summary>
		protected int jobId;
		/// <summary>
		/// The condition id
		/// </summary>
		protected int condition;
		/// <summary>
		/// The item id
		/// </summary>
		protected int item;
		/// <summary>
		/// The field type id
		/// </summary>
		protected int typeId;
	}
}
