/*
 * Stores a drive-file-system item of a filter, adding a drive letter to the string filter item's
 * type, operation, value and conjunct. Overloaded Add and Update copy their arguments into fields
 * and call the parameterless overrides, which send parallel name and value arrays to the inherited
 * helpers. Load reads back the row keyed by filter and item. The drive is written as its enum name
 * plus a colon and read back from the first character of the stored text. None of these methods
 * demand a permission or set typeId.
 */
namespace Brareza.DSSDK.Filters
{
	using System;
	using System.Data;
	using Brareza.DSSDK.Database;
	using Brareza.DSSDK.Security;

  public sealed class FileSystemFilterItem : StringFilterItem {

    /// <summary>
    /// Hides the base class's enum and private type field, so a reference typed as StringFilterItem
    /// reads the base's own type, not this one.
    /// </summary>
    public enum ConditionItemType {
      DriveFileSystem = 7
    }

		private FileSystemFilterItem.ConditionItemType type = ConditionItemType.DriveFileSystem;

		public FileSystemFilterItem.ConditionItemType Type
		{
      get { return type; }
      set { type = value; }
		}
		private DriveLetter drive;

		public DriveLetter Drive {
			get {
				return drive;
			}
			set {
				drive = value;
			}
		}

	/// <summary>
	/// Copies every argument except item into fields; val is stored as given, without the FixString
	/// pass used by StringFilterItem's Add overload.
	/// </summary>
	public int Add(int filterId, ConditionItemType type,
		OperationType operation, string val, DriveLetter drive,
		ConjunctType conjunct )
	{
		this.filterId = filterId;
		this.type = type;
		this.operation = operation;
		this.val = val;
		this.drive = drive;
		this.conjunct = conjunct;

		return Add();
  }


  /************************************
   *
   * Add : Adds an item to a filter
   *
   ************************************* */

  public override int Add() {
      // Names and values pair by position; drive is sent as its enum name followed by a colon.
      string[] fieldNames = {
                 "filter",
                 "field",
                 "operation",
                 "value",
                 "drive",
                 "conjunct"
               };
      object[] paramValues = {
               filterId,
               ( int ) type,
               ( int ) operation,
               val,
               drive.ToString() + ":",
               ( int ) conjunct
             };
      return Add(fieldNames, paramValues);
  }


  /************************************
   *
   * Load : Performs a get for a filter item
   *
   ************************************* */

  public override bool Load() {
    bool status = false;
    string[] parmList = {
                          "filter", 
                          "item"
                        };
    object[] parmValues = {
                filterId,
                item
              };
    // A null row means no match for filter and item; the else branch copies the database's error
    // message.
    DataRow dRow = Load( parmList, parmValues );
    if( dRow != null ) {
      try {
        type = (ConditionItemType) ExpressDatabase.ConvertInt( dRow["field_type"] );
        operation = (OperationType) ExpressDatabase.ConvertInt( dRow["oper_type"] );
        val = ExpressDatabase.ConvertString( dRow["key_value"] );
        string driveString = ExpressDatabase.ConvertString( dRow["drive"] );
        driveString = driveString.Trim();
        // A blank or empty drive value makes Substring throw ArgumentOutOfRangeException, which
        // the catch does not handle.
        driveString = driveString.Substring(0,1);
        // The character code minus 67 gives the enum number, e.g. 'D' (68) − 67 = 1.
        drive = (DriveLetter)( driveString[0] - 67 );
        conjunct = (ConjunctType) ExpressDatabase.ConvertInt( dRow["conjunct"] );
        // A stored 0 is replaced by ConjunctType.None, so rows saved without a conjunct load with
        // that member.
        if(conjunct == 0) conjunct = ConjunctType.None;
        status = true;
      } catch ( InvalidCastException ) {
        // Uses the "ErrorInvalidType" resource, and status stays false.
        errorMessage = resources.GetString( "ErrorInvalidType" );
      }
    }
    else {
      errorMessage = this.Database.ErrorMessage;
    }


    return status;
  }

	public bool Update(int filterId, int item, 
		ConditionItemType type, OperationType operation, string val,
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

    /************************************
     *
     * Update : Updates an item of a filter
     *
     ************************************* */

    public override bool Update() {

      // Sends item after filter so the update targets the existing row.
      string[] fieldNames = {
                 "filter",
                 "item",
                 "field",
                 "operation",
                 "value",
                 "drive",
                 "conjunct"
               };
      object[] paramValues = {
               filterId,
               item,
               ( int ) type,
                ( int ) operation,
               val,
               drive.ToString() + ":",
               ( int ) conjunct
             };
      return Update(fieldNames, paramValues);
    }
	}
}
