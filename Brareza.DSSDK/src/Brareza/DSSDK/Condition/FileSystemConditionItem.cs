/*
 * Persists one drive-file-system condition item of a job, extending the string condition with a
 * drive letter. Each public overload copies its arguments into fields and then calls the
 * parameterless method. That method packs named field lists with positionally matching values for
 * the base class's Add, Load and Update helpers. The drive travels to the database as text such as
 * "D:" but as an integer in clone data, so Load and Clone decode it differently. Writes demand
 * Modify permission on the job, while Load only demands a valid identity.
 */
namespace Brareza.DSSDK.Condition
{
	using System;
	using System.Data;
	using System.Runtime.InteropServices;
	using Brareza.DSSDK.Database;
	using Brareza.DSSDK.Security;

	[GuidAttribute("B9E8A618-8CF9-45c1-9B6A-86DD04A81014")]
	public sealed class FileSystemConditionItem : StringConditionItem
	{
    /// <summary>
    /// Declares its own enum and private type field, hiding the base class's ones, so code holding
    /// this object as a StringConditionItem reads the base's field, not this one.
    /// </summary>
    public enum ConditionItemType
		{
      DriveFileSystem = 7
    }

		private ConditionItemType type;

    public ConditionItemType Type
    {
      get { return type; }
      // Writing typeId with type keeps the numeric id equal to the enum value, 7 for
      // DriveFileSystem; paths that assign the field directly leave typeId as it was.
      set { type = value; typeId = ( int ) type; }
    }

		private DriveLetter drive;

    /// <summary>
    /// The base constructor runs first and sets typeId to 36 (AclientVersion); this body then
    /// overwrites it with 7.
    /// </summary>
    public FileSystemConditionItem()
		{
      type = ConditionItemType.DriveFileSystem;
      typeId = ( int ) type;
		}

		public DriveLetter Drive
		{
			get { return drive; }
      set { drive = value; }
		}

	/// <summary>
	/// Overwrites jobId, condition, type, operation, val, drive and conjunct on this instance
	/// before inserting; item is left untouched because the insert does not send it.
	/// </summary>
	public int Add(int jobId, int condition, ConditionItemType type,
		OperationType operation, string val, DriveLetter drive,
		ConjunctType conjunct )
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


  /************************************
   *
   * Add : Adds a condition to a job
   *
   ************************************* */

  public override int Add() {
    // demand jobId
    DeploymentServerPermission.Demand( this.Identity, DeploymentServerPermission.PermissionType.Modify, jobId );
      // Names and values pair up by position, so a new column must go into both arrays at the same
      // index.
      string[] fieldNames = {
                 "job",
                 "condition",
                 "field",
                 "operation",
                 "value",
                 "drive",
                 "conjunct"
               };
      // The drive is sent as the enum member's name with a colon appended, the text whose first
      // character Load later decodes.
      object[] paramValues = {
               jobId,
               condition,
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
   * Load : Performs a get for condition
   *
   ************************************* */

  public override bool Load() {
    
    // Reading only checks the caller's identity; no job-specific Modify permission is demanded
    // here.
    DeploymentServerIdentity.Demand( this.Identity );
    bool status = false;
    string[] parmList = {
                          "job", 
                          "condition", 
                          "item"
                        };
    object[] parmValues = {
                jobId,
                condition,
                item
              };
    // A null row means nothing matched job, condition and item; the else branch then copies the
    // database's error message.
    DataRow dRow = Load( parmList, parmValues );
    if( dRow != null ) {
      try {
        // Casting an int to an enum accepts any number, so an unknown field code still loads
        // without an exception.
        type = (ConditionItemType) ExpressDatabase.ConvertInt( dRow["field_type"] );
        operation = (OperationType) ExpressDatabase.ConvertInt( dRow["oper_type"] );
        val = ExpressDatabase.ConvertString( dRow["key_value"] );
        string driveString = ExpressDatabase.ConvertString( dRow["drive"] );
        // Trim and take the first character, so "D:" and " D: " both reduce to "D"; a blank or
        // empty value makes Substring throw ArgumentOutOfRangeException, which the catch below
        // does not handle.
        driveString = driveString.Trim();
        driveString = driveString.Substring(0,1);
        // Subtracting 67 from the character code gives the enum number, e.g. 'E' (69) − 67 = 2; a
        // lowercase 'e' (101) would give 34.
        drive = (DriveLetter)( driveString[0] - 67 );
        conjunct = (ConjunctType) ExpressDatabase.ConvertInt( dRow["conjunct"] );
        status = true;
      } catch ( InvalidCastException ) {
        // Status stays false, and fields assigned before the failing conversion keep their new
        // values.
        errorMessage = resources.GetString( "ErrorInvalidConditionItemType" );
      }

    }
    else {
      errorMessage = this.Database.ErrorMessage;
    }


    return status;
  }

	/// <summary>
	/// Like the Add overload, but also sets item so the update targets an existing row.
	/// </summary>
	public bool Update(int jobId, int condition, int item,
		ConditionItemType type, OperationType operation, string val,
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

    /************************************
     *
     * Update : Updates a condition for a job
     *
     ************************************* */

    public override bool Update() {

      // Demands the same Modify permission as Add; the lists carry item after condition to pick
      // the row.
      DeploymentServerPermission.Demand( this.Identity, DeploymentServerPermission.PermissionType.Modify, jobId );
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
               ( int ) type,
                ( int ) operation,
               val,
               drive.ToString() + ":",
               ( int ) conjunct
             };
      return Update(fieldNames, paramValues);
    }

    public override void GetCloneData( ref DataSet dataSet ) {
      // Columns go in the order type, operation, value, drive, conjunct and a final null; drive is
      // stored as its integer, not the "X:" text.
      dataSet.Tables["ConditionItem"].Rows.Add( new object[] {
              type,
              operation,
              val,
              (int)drive,
              conjunct,
              null
          } );
    }

    public override bool Clone( DataRow dataRow ) {

      // Reads the drive back as an integer, matching GetCloneData; a conversion failure throws
      // instead of returning false, so any completed call returns true.
      type = ( ConditionItemType ) Convert.ToInt32( dataRow["type"] );
      operation = ( OperationType ) Convert.ToInt32( dataRow["operation"] );
      val = Convert.ToString( dataRow["value"] );
      drive = ( DriveLetter ) Convert.ToInt32( dataRow["drive"] );
      conjunct = ( ConjunctType ) Convert.ToInt32( dataRow["conjunct"] );

      return true;
    }
	}
}
