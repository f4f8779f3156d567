namespace Brareza.DSSDK.Filters
{
	using System;
	using System.Data;
	using Brareza.DSSDK.Database;
	using Brareza.DSSDK.Security;

	/// <summary>
	/// A number test on one drive of the computer (size or free space), stored as an item of a
	/// filter.
	/// </summary>
	public sealed class DiskFilterItem : NumericFilterItem
	{
		/// <summary>
		/// Hides the base enum; these are the numbers the field column holds for drive items.
		/// </summary>
		public enum ConditionItemType
		{
			DriveSize = 5,
			DriveFreeSpace = 6
		}

		/// <summary>
		/// Separate from the base type field, so a NumericFilterItem reference still reports the
		/// base Type.
		/// </summary>
		private DiskFilterItem.ConditionItemType type = ConditionItemType.DriveSize;

		public DiskFilterItem()
		{
			typeId = (int) type;
		}

		public DiskFilterItem.ConditionItemType Type
		{
			get { return type; }
			set { type = value; }
		}

		private DriveLetter drive;

		public DriveLetter Drive
		{
			get { return drive; }
			set { drive = value; }
		}

		public int Add(int filterId, ConditionItemType type, OperationType operation, int val,
			DriveLetter drive, ConjunctType conjunct)
		{
			this.filterId = filterId;
			this.type = type;
			this.operation = operation;
			this.val = val;
			this.drive = drive;
			this.conjunct = conjunct;

			return Add();
		}

		public override int Add()
		{
			string[] fieldNames = { "filter", "field", "operation", "value", "drive", "conjunct" };
			// The drive is written as the DriveLetter name followed by a colon.
			object[] paramValues = { filterId, (int) type, (int) operation, val, drive.ToString() + ":", (int) conjunct };
			return Add(fieldNames, paramValues);
		}

		public override bool Load()
		{
			bool status = false;
			string[] parmList = { "filter", "item" };
			object[] parmValues = { filterId, item };
			DataRow dRow = Load(parmList, parmValues);
			if (dRow != null)
			{
				try
				{
					type = (ConditionItemType) ExpressDatabase.ConvertInt(dRow["field_type"]);
					operation = (OperationType) ExpressDatabase.ConvertInt(dRow["oper_type"]);
					val = ExpressDatabase.ConvertInt(dRow["key_value"]);
					// The first non-blank character of the stored drive, minus 'C', is the
					// DriveLetter value.
					string driveString = ExpressDatabase.ConvertString(dRow["drive"]).Trim();
					drive = (DriveLetter) (driveString[0] - 67);
					conjunct = (ConjunctType) ExpressDatabase.ConvertInt(dRow["conjunct"]);
					if (conjunct == 0) conjunct = ConjunctType.None;
					status = true;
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

			return status;
		}

		public bool Update(int filterId, int item, ConditionItemType type, OperationType operation, int val,
			DriveLetter drive, ConjunctType conjunct)
		{
			this.filterId = filterId;
			this.item = item;
			this.type = type;
			this.operation = operation;
			this.val = val;
			this.drive = drive;
			this.conjunct = conjunct;

			return Update();
		}

		public override bool Update()
		{
			string[] fieldNames = { "filter", "item", "field", "operation", "value", "drive", "conjunct" };
			object[] paramValues = { filterId, item, (int) type, (int) operation, val, drive.ToString() + ":", (int) conjunct };
			return Update(fieldNames, paramValues);
		}
	}
}
