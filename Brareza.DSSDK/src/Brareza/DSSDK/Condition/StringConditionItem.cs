/*
 * Stores a string-matching condition of a job: which client property to examine, how to compare it
 * and the text to compare against. Overloaded Add and Update copy their arguments into fields and
 * call the parameterless overrides. Those overrides send parallel field-name and value arrays to
 * the base class's Add and Update helpers, and Load fills the same fields from a row keyed by job,
 * condition and item. GetCloneData and Clone move the same fields through a "ConditionItem"
 * DataSet table without touching the database. Add and Update demand Modify permission on the job,
 * while Load only checks the caller's identity.
 */
namespace Brareza.DSSDK.Condition
{
	using System;
	using System.Data;
	using System.Runtime.InteropServices;
	using Brareza.DSSDK.Database;
	using Brareza.DSSDK.Security;

	[GuidAttribute("9DF81417-6372-4fa1-B12F-24448E22DEA0")]
	public class StringConditionItem : ConditionItem
	{
	  /// <summary>
	  /// Starts as an empty string rather than null, so a new item writes "" as its value unless
	  /// one is set.
	  /// </summary>
	  protected string val = "";
		// holds the string typed in the GUI for value, this is the
		// value that the client would be examining.
		public enum ConditionItemType
		{
      /// <summary>
      /// These numbers are the codes stored in the field column and are not contiguous: 42 and 49
      /// are among the gaps, BiosVersion is 71 and ProcessorDescription is 1. Here Name is 23 and
      /// ComputerName 24, while StringFilterItem's enum pairs those two numbers the other way
      /// round.
      /// </summary>
      ServiceName = 8,
      DeviceName = 9,
      DeviceManufacturer = 10,
      NetworkAdapterDescription = 11,
      NetworkAdapterManufacturer = 12,
      ApplicationName = 13,
      ApplicationDescription = 14,
      ApplicationVersion = 15,
      ApplicationProductId = 16,
      Site = 17,
      Department = 18,
      MailStop = 19,
      Contact = 20,
      Email = 21,
      Phone = 22,
      Name = 23,
      ComputerName = 24,
      DomainName = 25,
      AssetTag = 26,
      SerialNumber = 27,
      ComputerManufacturer = 28,
      RegisteredUser = 29,
      RegisteredOrganization = 30,
      ProductLicenseKey = 31,
      IpAddress = 32,
      IpHostname = 33,
      DnsConnectionSuffix = 34,
      LoggedOnUser = 35,
      AclientVersion = 36,
      BootWorksVersion = 37,
      PacketShimVersion = 38,
      OperatingSystem = 39,
      ComputerModelNumber = 40,
      ComputerProductName = 41,
      BiosVersion = 71,


      PhysicalRackName = 43,
      PhysicalRackRealName = 44,
      PhysicalEnclosureName = 45,
      PhysicalEnclosureRealName = 46,
      PhysicalEnclosureManufacturer = 47,
      PhysicalEnclosureModel = 48,
      PhysicalBayName = 50,
      PhysicalBayRealName = 51,
      RiloeModel = 52,
      RiloeFirmwareVersion = 53,
      RiloeFirmwareDate = 54,
      RiloeIpAddress = 55,
      RiloeDnsName = 56,
      RiloeMacAddress = 57,
      
      MacAddress = 75,
      NetworkAdapterDeviceId = 67,
      NetworkAdapterLocation = 69,
      NetworkAdapterPciBus = 63,
      NetworkAdapterPciDevice = 64,
      NetworkAdapterPciFunction = 65,
      NetworkAdapterVendorId = 66,
      ProcessorDescription = 1
    }

	  public enum OperationType 
		{
			/// <summary>
			/// Stored as its integer in the operation column; a row holding any other number still
			/// casts without error on Load.
			/// </summary>
			StringContains = 1,
			StringStartsWith = 2,
			StringIsExactly = 3,
			StringDoesNotContain = 4,
			StringEndsWith = 5
		}
	
		/// <summary>
		/// The Type setter writes typeId as well, while Add, Update, Load and Clone assign this
		/// field directly and leave typeId unchanged.
		/// </summary>
		private ConditionItemType type;
		// holds the item type.

    public ConditionItemType Type
    {
      get { return type; }
      set { type = value; typeId = ( int ) type; }
    }

		protected OperationType operation = OperationType.StringContains;
		// holds the operation type contains, starts with, exact, etc.

		public string Value
		{
			// primarily used for verbose retrieval of data
			get { return val; }
			set	{ val = value; }
		}

    public OperationType Operation
    {
      get { return operation; }
      set	{ operation = value; }
    }

	public StringConditionItem()
		{
      // AclientVersion is 36, so a new instance starts with typeId 36 until Type is set.
      type = ConditionItemType.AclientVersion;
      typeId = ( int ) type;
		}

	/// <summary>
	/// Copies every argument except item into fields before inserting, so this instance afterwards
	/// mirrors the new row.
	/// </summary>
	public int Add(int jobId, int condition, ConditionItemType type,
		OperationType operation, string val, ConjunctType conjunct )
	{
		this.jobId = jobId;
		this.condition = condition;
		this.type = type;
		this.operation = operation;
		this.val = val;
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
      // Field names and values pair up by position, so both arrays must change together.
      string[] fieldNames = {
                 "job",
                 "condition",
                 "field",
                 "operation",
                 "value",
                 "conjunct"
               };
      object[] paramValues = {
               jobId,
               condition,
               ( int ) type,
               ( int ) operation,
               val,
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
    // Returns null when no row matches job, condition and item, handled by the else branch.
    DataRow dRow = Load( parmList, parmValues );
    if( dRow != null ) {
      try {
        type = (ConditionItemType) ExpressDatabase.ConvertInt( dRow["field_type"] );
        operation = (OperationType) ExpressDatabase.ConvertInt( dRow["oper_type"] );
        val = ExpressDatabase.ConvertString( dRow["key_value"] );
        // A stored conjunct of 0 stays 0 here; the filter items map it to ConjunctType.None
        // instead.
        conjunct = (ConjunctType) ExpressDatabase.ConvertInt( dRow["conjunct"] );
        status = true;
      } catch ( InvalidCastException ) {
        // Status stays false; fields converted before the failure keep their new values.
        errorMessage = resources.GetString( "ErrorInvalidConditionItemType" );
      }

    }
    else {
      errorMessage = this.Database.ErrorMessage;
    }
    return status;
  }

	/// <summary>
	/// Also sets item, which the parameterless Update sends to identify the existing row.
	/// </summary>
	public bool Update(int jobId, int condition, int item,
		ConditionItemType type, OperationType operation, string val,
		ConjunctType conjunct)
	{
		this.jobId = jobId;
		this.condition = condition;
		this.item = item;
		this.type = type;
		this.operation = operation;
		this.val = val;
		this.conjunct = conjunct;

		return Update();
	}

  /************************************
   *
   * Update : Updates a condition for a job
   *
   ************************************* */

  public override bool Update() {

    // Requires the same Modify permission as Add before writing.
    DeploymentServerPermission.Demand( this.Identity, DeploymentServerPermission.PermissionType.Modify, jobId );
    string[] fieldNames = {
               "job",
               "condition",
               "item",
				"field",
				"operation",
               "value",
               "conjunct"
             };
    object[] paramValues = {
             jobId,
             condition,
             item,
			 ( int ) type,
				( int ) operation,
             val,
             ( int ) conjunct
           };
    return Update(fieldNames, paramValues);
  }

  public override void GetCloneData( ref DataSet dataSet ) {
    // Uses the same six-column layout as FileSystemConditionItem, but with null where that class
    // places the drive number.
    dataSet.Tables["ConditionItem"].Rows.Add( new object[] {
            type,
            operation,
            val,
            null,
            conjunct,
            null
        } );
  }

  public override bool Clone( DataRow dataRow ) {

    // The drive column is ignored; any conversion failure throws rather than returning false.
    type = ( ConditionItemType ) Convert.ToInt32( dataRow["type"] );
    operation = ( OperationType ) Convert.ToInt32( dataRow["operation"] );
    val = Convert.ToString( dataRow["value"] );
    conjunct = ( ConjunctType ) Convert.ToInt32( dataRow["conjunct"] );

    return true;
  }
  }
}
