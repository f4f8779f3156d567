/*
 * Stores one string-matching item of a filter: the client property to test, the comparison, the
 * text and the conjunct linking it to the next item. The Add and Update overloads copy their
 * arguments into fields. The parameterless overrides then send parallel field-name and value
 * arrays to the inherited Add and Update helpers. Load fills the same fields from the row matching
 * filter and item. No method here demands a permission, and FileSystemFilterItem repeats this
 * pattern with a drive letter added.
 */
namespace Brareza.DSSDK.Filters
{
	using System;
	using System.Data;
	using Brareza.DSSDK.Database;
	using Brareza.DSSDK.Security;
  public class StringFilterItem : FilterItem {

    public
    enum ConditionItemType
    {
      /// <summary>
      /// Codes stored in the field column, with gaps such as 42 and 49; ComputerName is 23 and Name
      /// 24 here, the opposite pairing to StringConditionItem's enum.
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
      ComputerName = 23,
      Name = 24,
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

    /// <summary>
    /// Stored as its integer in the operation column; any number read back casts without error.
    /// </summary>
    public enum OperationType {
	    StringContains = 1,
      StringStartsWith = 2,
	  StringIsExactly = 3,
	  StringDoesNotContain = 4,
      StringEndsWith = 5
    }

    /// <summary>
    /// No typeId is kept here; a new item starts as AclientVersion, code 36.
    /// </summary>
    private ConditionItemType type = ConditionItemType.AclientVersion;
    // holds the item type.
    protected string val = "";
    // holds the string typed in the GUI for value, this is the
    // value that the client would be examining.
    protected OperationType operation = OperationType.StringContains;
    // holds the operation type contains, starts with, exact, etc.

    public ConditionItemType Type {
      get {
        return type;
      }
      set {
        type = value;
      }
    }

    public string Value {
      // primarily used for verbose retrieval of data
      get {
        return val;
      }
      set {
        val = value;
      }
    }

    public OperationType Operation {
      get {
        return operation;
      }
      set {
        operation = value;
      }
    }

    public int Add( int filterId, ConditionItemType type, OperationType operation, string val, ConjunctType conjunct ) {
      this.filterId = filterId;
      this.type = type;
      this.operation = operation;
      // FixString is applied only on this path; the Update overload and the Value setter store the
      // text unchanged.
      this.val = FixString( val );
      this.conjunct = conjunct;

      return Add( );
    }

    public override int Add() {
      // Field names and values pair by position, so both arrays must change together.
      string[] fieldNames = {
                              "filter",
                              "field",
                              "operation",
                              "value",
                              "conjunct"

                            };
      object[] paramValues = {
                              filterId,
                              ( int ) type,
                              ( int ) operation,
                              val,
                              ( int ) conjunct
                            };
      return Add( fieldNames, paramValues );
    }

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
      // Returns null when no row matches filter and item, handled by the else branch.
      DataRow dRow = Load( parmList, parmValues );
      if( dRow != null ) {
        try {
          // Int-to-enum casts accept any number, so unknown codes load without an exception.
          type = (ConditionItemType) ExpressDatabase.ConvertInt( dRow["field_type"] );
          operation = (OperationType) ExpressDatabase.ConvertInt( dRow["oper_type"] );
          val = ExpressDatabase.ConvertString( dRow["key_value"] );
          conjunct = (ConjunctType) ExpressDatabase.ConvertInt( dRow["conjunct"] );
          // A stored 0 is mapped to ConjunctType.None.
          if(conjunct == 0 ) conjunct = ConjunctType.None;
          status = true;
        } catch ( InvalidCastException ) {
          // Status stays false, and fields set before the failing conversion keep their new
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
    /// Also sets item, which the parameterless Update sends to identify the row.
    /// </summary>
    public bool Update( int filterId, int item, StringFilterItem.ConditionItemType type, OperationType operation, string val, ConjunctType conjunct ) {
      this.filterId = filterId;
      this.item = item;
      this.type = type;
      this.operation = operation;
      this.val = val;
      this.conjunct = conjunct;
      return Update( );
    }

    public override bool Update() {
      // The item column after filter selects the row to update.
      string[] fieldNames = {
                              "filter",
                              "item",
                              "field",
                              "operation",
                              "value",
                              "conjunct"
                            };
      object[] paramValues = {
                              filterId,
                              item,
                              ( int ) type,
                              ( int ) operation,
                              val,
                              ( int ) conjunct
                            };
      return Update( fieldNames, paramValues );
    }
  }
}
