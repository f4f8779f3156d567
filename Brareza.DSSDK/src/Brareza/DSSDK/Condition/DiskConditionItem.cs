/*
 * Stores and reads a numeric test on one drive (size or free space) as a condition item row. The
 * database, clone and operation handling follow NumericConditionItem, with a drive value added to
 * every parameter list and row. The class keeps its own type field and enum, separate from the
 * base ones, while sharing the base's operation, val, conjunct and key fields. Load, Update and
 * the plain Add need the job, condition and item keys set first, either through the overloads here
 * or through the base Load(int, int, int).
 */
namespace Brareza.DSSDK.Condition
{
	using System;
	using System.Data;
	using Brareza.DSSDK.Database;
	using Brareza.DSSDK.Security;

	/// <summary>
	/// A number test on one drive of the computer (size or free space).
	/// </summary>
	public sealed class DiskConditionItem : NumericConditionItem
	{
		/// <summary>
		/// Hides the base enum; these are the numbers the field column holds for drive items.
		/// </summary>
		public enum ConditionItemType
		{
			/// <summary>
			/// These numbers are the field ids that GetConditionClassType maps to this class.
			/// </summary>
			DriveSize = 5,
			DriveFreeSpace = 6
		}

		/// <summary>
		/// Separate from the base type field; through a NumericConditionItem reference, Type still
		/// returns the base value.
		/// </summary>
		private ConditionItemType type;

		/// <summary>
		/// The setter also copies the value into typeId so TypeId reports it; the Add and Update
		/// overloads assign the field directly.
		/// </summary>
		public ConditionItemType Type
		{
			get { return type; }
			set { type = value; typeId = (int) type; }
		}

		private DriveLetter drive;

		/// <summary>
		/// A new item tests the size of drive C (value 0) with NumberAtLeast against 0, from the
		/// field and base defaults.
		/// </summary>
		public DiskConditionItem()
		{
			type = ConditionItemType.DriveSize;
			typeId = (int) type;
		}

		public DriveLetter Drive
		{
			get { return drive; }
			set { drive = value; }
		}

		/// <summary>
		/// Sets every field except item, then saves through the override below. The new id or -1 is
		/// returned and not stored in item.
		/// </summary>
		public int Add(int jobId, int condition, ConditionItemType type,
			OperationType operation, int val, DriveLetter drive,
			ConjunctType conjunct)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.type = type;
			this.operation = operation;
			this.val = val;
			this.drive = drive;
			this.conjunct = conjunct;

			return Add();
		}

		public override int Add()
		{
			// The Modify permission is demanded on the job before any database work.
			DeploymentServerPermission.Demand(this.Identity, DeploymentServerPermission.PermissionType.Modify, jobId);
			string[] fieldNames = {
									  "job",
									  "condition",
									  "field",
									  "operation",
									  "value",
									  "drive",
									  "conjunct"
								  };
			// The drive is stored as the DriveLetter name followed by a colon, as for file system
			// items.
			object[] paramValues = {
									   jobId,
									   condition,
									   (int) type,
									   (int) operation,
									   val,
									   drive.ToString() + ":",
									   (int) conjunct
								   };
			// Returns the scalar id from wc_ins_condition_item, or -1 with errorMessage set.
			return Add(fieldNames, paramValues);
		}

		/// <summary>
		/// Reads the row selected by the job, condition and item fields, so they must already be
		/// set.
		/// </summary>
		public override bool Load()
		{
			DeploymentServerIdentity.Demand(this.Identity);
			bool status = false;
			string[] parmList = { "job", "condition", "item" };
			object[] parmValues = { jobId, condition, item };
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
					// Example: a stored " E:" trims to "E:", and 'E' (69) minus 67 gives 2, which
					// is DriveLetter.E.
					drive = (DriveLetter) (driveString[0] - 67);
					conjunct = (ConjunctType) ExpressDatabase.ConvertInt(dRow["conjunct"]);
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

		/// <summary>
		/// The item key is passed as well so the update finds the existing row.
		/// </summary>
		public bool Update(int jobId, int condition, int item,
			ConditionItemType type, OperationType operation, int val,
			DriveLetter drive, ConjunctType conjunct)
		{
			this.jobId = jobId;
			this.condition = condition;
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
			DeploymentServerPermission.Demand(this.Identity, DeploymentServerPermission.PermissionType.Modify, jobId);
			string[] fieldNames = {
									  "job",
									  "condition",
									  "item",
									  "field",
									  "operation",
									  "value",
									  "drive",
									  "conjunct"
								  };
			object[] paramValues = {
									   jobId,
									   condition,
									   item,
									   (int) type,
									   (int) operation,
									   val,
									   drive.ToString() + ":",
									   (int) conjunct
								   };
			// True only if the update changed at least one row; zero rows sets errorMessage.
			return Update(fieldNames, paramValues);
		}

		public override void GetCloneData(ref DataSet dataSet)
		{
			// Unlike the database, which holds a letter and colon such as "E:", the clone row
			// holds the drive's number, 2 for E; Clone reads that number back.
			dataSet.Tables["ConditionItem"].Rows.Add(new object[] {
																	  type,
																	  operation,
																	  val,
																	  (int) drive,
																	  conjunct,
																	  null
																  });
		}

		public override bool Clone(DataRow dataRow)
		{
			// The job, condition and item keys are not taken from the row, so the caller sets them
			// before saving the copy.
			type = (ConditionItemType) Convert.ToInt32(dataRow["type"]);
			operation = (OperationType) Convert.ToInt32(dataRow["operation"]);
			val = Convert.ToInt32(dataRow["value"]);
			drive = (DriveLetter) Convert.ToInt32(dataRow["drive"]);
			conjunct = (ConjunctType) Convert.ToInt32(dataRow["conjunct"]);

			return true;
		}
	}
}
