/*
 * Declares the SOAP data types for the urn:vim2 namespace that XmlSerializer maps to and from XML:
 * virtual machine configuration faults, guest and host state records, description and option
 * metadata, datastore and volume info, and customization specs. Every class here holds only public
 * fields and no logic, and XmlSerializer writes those fields as child elements in declaration
 * order, with base-class fields first. The XmlInclude attributes on a base class tell the
 * serializer which subclasses may appear where that base is declared, and the chosen subclass
 * travels as xsi:type. Boolean fields ending in Specified are marked XmlIgnore and decide whether
 * the value field before them is written.
 */
namespace VimApi {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;


    /// <summary>
    /// A field declared as InvalidDatastore can carry any of the three listed subclasses. This tree
    /// derives from VimFault, not VmConfigFault, so none of these types can appear where a
    /// VmConfigFault is expected.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(InvalidDatastorePath))]
[System.Xml.Serialization.XmlInclude(typeof(DatastoreNotWritableOnHost))]
[XmlType(Namespace="urn:vim2")]
[System.Xml.Serialization.XmlInclude(typeof(InaccessibleDatastore))]
public class InvalidDatastore : VimFault {
    
    public ManagedObjectReference datastore;
    
    public string name;
}

[XmlType(Namespace="urn:vim2")]
public class InvalidDatastorePath : InvalidDatastore {
    
    /// <summary>
    /// Extra detail that only the path variant carries. The datastore and name fields are inherited
    /// from InvalidDatastore.
    /// </summary>
    public string datastorePath;
}

[XmlType(Namespace="urn:vim2")]
public class DatastoreNotWritableOnHost : InvalidDatastore {
    
    public ManagedObjectReference host;
}

/// <summary>
/// Adds no fields. It differs from its base only by the xsi:type written for it.
/// </summary>
[XmlType(Namespace="urn:vim2")]
public class InaccessibleDatastore : InvalidDatastore {
}

// Lists subclasses at every depth, including leaves such as PhysCompatRDMNotSupported and
// CpuCompatibilityUnknown, not only direct children. When a subclass is added anywhere under
// VmConfigFault, add it here and on each intermediate base that carries such a list. Otherwise a
// field declared as that base cannot hold the new type.
[System.Xml.Serialization.XmlInclude(typeof(NotEnoughLogicalCpus))]
[System.Xml.Serialization.XmlInclude(typeof(DiskNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(NumVirtualCpusNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(NotEnoughCpus))]
[XmlType(Namespace="urn:vim2")]
[System.Xml.Serialization.XmlInclude(typeof(CpuCompatibilityUnknown))]
[System.Xml.Serialization.XmlInclude(typeof(UnsupportedDatastore))]
[System.Xml.Serialization.XmlInclude(typeof(GenericVmConfigFault))]
[System.Xml.Serialization.XmlInclude(typeof(RuleViolation))]
[System.Xml.Serialization.XmlInclude(typeof(CannotAccessVmComponent))]
[System.Xml.Serialization.XmlInclude(typeof(CannotAccessVmConfig))]
[System.Xml.Serialization.XmlInclude(typeof(CannotAccessVmDevice))]
[System.Xml.Serialization.XmlInclude(typeof(CannotAccessNetwork))]
[System.Xml.Serialization.XmlInclude(typeof(LegacyNetworkInterfaceInUse))]
[System.Xml.Serialization.XmlInclude(typeof(DestinationSwitchFull))]
[System.Xml.Serialization.XmlInclude(typeof(VMOnVirtualIntranet))]
[System.Xml.Serialization.XmlInclude(typeof(CannotAccessVmDisk))]
[System.Xml.Serialization.XmlInclude(typeof(RDMPointsToInaccessibleDisk))]
[System.Xml.Serialization.XmlInclude(typeof(InvalidFormat))]
[System.Xml.Serialization.XmlInclude(typeof(InvalidSnapshotFormat))]
[System.Xml.Serialization.XmlInclude(typeof(InvalidDiskFormat))]
[System.Xml.Serialization.XmlInclude(typeof(UnsupportedVmxLocation))]
[System.Xml.Serialization.XmlInclude(typeof(InvalidVmConfig))]
[System.Xml.Serialization.XmlInclude(typeof(UnsupportedGuest))]
[System.Xml.Serialization.XmlInclude(typeof(InvalidDeviceSpec))]
[System.Xml.Serialization.XmlInclude(typeof(InvalidDeviceBacking))]
[System.Xml.Serialization.XmlInclude(typeof(MissingController))]
[System.Xml.Serialization.XmlInclude(typeof(DisallowedDiskModeChange))]
[System.Xml.Serialization.XmlInclude(typeof(InvalidController))]
[System.Xml.Serialization.XmlInclude(typeof(InvalidDeviceOperation))]
[System.Xml.Serialization.XmlInclude(typeof(DeviceNotFound))]
[System.Xml.Serialization.XmlInclude(typeof(TooManyDevices))]
[System.Xml.Serialization.XmlInclude(typeof(IDEDiskNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(VirtualHardwareCompatibilityIssue))]
[System.Xml.Serialization.XmlInclude(typeof(VirtualHardwareVersionNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(DeviceNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(SharedBusControllerNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(RemoteDeviceNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(RawDiskNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(RDMNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(PhysCompatRDMNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(CpuIncompatible))]
public class VmConfigFault : VimFault {
}

/// <summary>
/// Repeats the includes of DeviceNotSupported, RDMNotSupported, CpuIncompatible, NotEnoughCpus and
/// DiskNotSupported, so every leaf below this class is listed directly on it.
/// </summary>
[System.Xml.Serialization.XmlInclude(typeof(CpuCompatibilityUnknown))]
[System.Xml.Serialization.XmlInclude(typeof(DiskNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(IDEDiskNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(NumVirtualCpusNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(NotEnoughCpus))]
[System.Xml.Serialization.XmlInclude(typeof(NotEnoughLogicalCpus))]
[System.Xml.Serialization.XmlInclude(typeof(VirtualHardwareVersionNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(DeviceNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(SharedBusControllerNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(RemoteDeviceNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(RawDiskNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(RDMNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(PhysCompatRDMNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(CpuIncompatible))]
[XmlType(Namespace="urn:vim2")]
public class VirtualHardwareCompatibilityIssue : VmConfigFault {
}

[XmlType(Namespace="urn:vim2")]
public class VirtualHardwareVersionNotSupported : VirtualHardwareCompatibilityIssue {
}

[System.Xml.Serialization.XmlInclude(typeof(SharedBusControllerNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(RemoteDeviceNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(RawDiskNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(RDMNotSupported))]
[System.Xml.Serialization.XmlInclude(typeof(PhysCompatRDMNotSupported))]
[XmlType(Namespace="urn:vim2")]
public class DeviceNotSupported : VirtualHardwareCompatibilityIssue {
    
    /// <summary>
    /// Inherited by all five subclasses listed above, including PhysCompatRDMNotSupported by way of
    /// RDMNotSupported.
    /// </summary>
    public string device;
}

[XmlType(Namespace="urn:vim2")]
public class SharedBusControllerNotSupported : DeviceNotSupported {
}

[XmlType(Namespace="urn:vim2")]
public class RemoteDeviceNotSupported : DeviceNotSupported {
}

[XmlType(Namespace="urn:vim2")]
public class RawDiskNotSupported : DeviceNotSupported {
}

[System.Xml.Serialization.XmlInclude(typeof(PhysCompatRDMNotSupported))]
[XmlType(Namespace="urn:vim2")]
public class RDMNotSupported : DeviceNotSupported {
}

[XmlType(Namespace="urn:vim2")]
public class PhysCompatRDMNotSupported : RDMNotSupported {
}

[System.Xml.Serialization.XmlInclude(typeof(CpuCompatibilityUnknown))]
[XmlType(Namespace="urn:vim2")]
public class CpuIncompatible : VirtualHardwareCompatibilityIssue {
    
    /// <summary>
    /// level is a value-type int with no Specified flag, so it is always written and reads as 0
    /// when the element is absent.
    /// </summary>
    public int level;
    
    public string registerName;
}

/// <summary>
/// Because it extends CpuIncompatible, it carries the same level and registerName fields.
/// </summary>
[XmlType(Namespace="urn:vim2")]
public class CpuCompatibilityUnknown : CpuIncompatible {
}

[System.Xml.Serialization.XmlInclude(typeof(IDEDiskNotSupported))]
[XmlType(Namespace="urn:vim2")]
public class DiskNotSupported : VirtualHardwareCompatibilityIssue {
    
    /// <summary>
    /// disk is a number, not a name or path. IDEDiskNotSupported inherits it unchanged.
    /// </summary>
    public int disk;
}

[XmlType(Namespace="urn:vim2")]
public class IDEDiskNotSupported : DiskNotSupported {
}

[XmlType(Namespace="urn:vim2")]
public class NumVirtualCpusNotSupported : VirtualHardwareCompatibilityIssue {
    
    /// <summary>
    /// Both counts are plain ints that are always written. Nothing here compares them or checks
    /// that they are positive.
    /// </summary>
    public int maxSupportedVcpusDest;
    
    public int numCpuVm;
}

/// <summary>
/// NotEnoughLogicalCpus inherits both counts. The numCpuVm field here is separate from the field of
/// the same name in NumVirtualCpusNotSupported, because the two classes share no base below
/// VirtualHardwareCompatibilityIssue.
/// </summary>
[System.Xml.Serialization.XmlInclude(typeof(NotEnoughLogicalCpus))]
[XmlType(Namespace="urn:vim2")]
public class NotEnoughCpus : VirtualHardwareCompatibilityIssue {
    
    public int numCpuDest;
    
    public int numCpuVm;
}

[XmlType(Namespace="urn:vim2")]
public class NotEnoughLogicalCpus : NotEnoughCpus {
}

/// <summary>
/// Sits under VmConfigFault, unlike InvalidDatastore. Code that catches or inspects datastore
/// problems must check both trees.
/// </summary>
[XmlType(Namespace="urn:vim2")]
public class UnsupportedDatastore : VmConfigFault {
    
    public ManagedObjectReference datastore;
}

[XmlType(Namespace="urn:vim2")]
public class GenericVmConfigFault : VmConfigFault {
    
    /// <summary>
    /// A free-text reason. Compare CannotAccessVmConfig.reason, which has the same name but carries
    /// a structured fault.
    /// </summary>
    public string reason;
}

[XmlType(Namespace="urn:vim2")]
public class RuleViolation : VmConfigFault {
}

/// <summary>
/// Groups the access failures. A field declared as CannotAccessVmComponent can hold any of the
/// eight listed types.
/// </summary>
[System.Xml.Serialization.XmlInclude(typeof(CannotAccessNetwork))]
[System.Xml.Serialization.XmlInclude(typeof(LegacyNetworkInterfaceInUse))]
[System.Xml.Serialization.XmlInclude(typeof(DestinationSwitchFull))]
[System.Xml.Serialization.XmlInclude(typeof(VMOnVirtualIntranet))]
[System.Xml.Serialization.XmlInclude(typeof(CannotAccessVmDevice))]
[System.Xml.Serialization.XmlInclude(typeof(RDMPointsToInaccessibleDisk))]
[System.Xml.Serialization.XmlInclude(typeof(CannotAccessVmDisk))]
[System.Xml.Serialization.XmlInclude(typeof(CannotAccessVmConfig))]
[XmlType(Namespace="urn:vim2")]
public class CannotAccessVmComponent : VmConfigFault {
}

[XmlType(Namespace="urn:vim2")]
public class CannotAccessVmConfig : CannotAccessVmComponent {
    
    /// <summary>
    /// Nests a whole fault with its message, so a fault can wrap the cause that produced it.
    /// </summary>
    public LocalizedMethodFault reason;
}

[XmlType(Namespace="urn:vim2")]
public class LocalizedMethodFault : DynamicData {
    
    /// <summary>
    /// Declared as MethodFault, so the concrete fault is identified only by xsi:type. That subtype
    /// must be reachable through XmlInclude from MethodFault to be read back.
    /// </summary>
    public MethodFault fault;
    
    public string localizedMessage;
}

[XmlType(Namespace="urn:vim2")]
public class GuestInfo : DynamicData {
    
    public VirtualMachineToolsStatus toolsStatus;
    
    /// <summary>
    /// When this is false, toolsStatus is left out of the output. On reading, XmlSerializer sets it
    /// to true only if a toolsStatus element was present.
    /// </summary>
    [XmlIgnore()]
    public bool toolsStatusSpecified;
    
    public string toolsVersion;
    
    public string guestId;
    
    public string guestFamily;
    
    public string guestFullName;
    
    public string hostName;
    
    public string ipAddress;
    
    /// <summary>
    /// With XmlElement on an array, each entry is written as its own repeated net element with no
    /// wrapper element. The disk array below works the same way.
    /// </summary>
    [XmlElement("net")]
    public GuestNicInfo[] net;
    
    [XmlElement("disk")]
    public GuestDiskInfo[] disk;
    
    public GuestScreenInfo screen;
    
    public string guestState;
}

[XmlType(Namespace="urn:vim2")]
public class GuestNicInfo : DynamicData {
    
    public string network;
    
    /// <summary>
    /// Each address is written as a repeated ipAddress element directly inside its NIC element.
    /// </summary>
    [XmlElement("ipAddress")]
    public string[] ipAddress;
    
    public string macAddress;
    
    /// <summary>
    /// connected and deviceConfigId have no Specified flags, so they are always written, as false
    /// and 0 when never set.
    /// </summary>
    public bool connected;
    
    public int deviceConfigId;
}

[XmlType(Namespace="urn:vim2")]
public class GuestDiskInfo : DynamicData {
    
    public string diskPath;
    
    public long capacity;
    
    /// <summary>
    /// These flags let a reader tell a reported value of 0 from an omitted value. For example,
    /// capacity 0 with capacitySpecified false means the element was absent.
    /// </summary>
    [XmlIgnore()]
    public bool capacitySpecified;
    
    public long freeSpace;
    
    [XmlIgnore()]
    public bool freeSpaceSpecified;
}

[XmlType(Namespace="urn:vim2")]
public class GuestScreenInfo : DynamicData {
    
    /// <summary>
    /// Both dimensions are always written and default to 0. Nothing checks that they are positive.
    /// </summary>
    public int width;
    
    public int height;
}

[XmlType(Namespace="urn:vim2")]
public class HostVMotionManagerDestinationState : DynamicData {
    
    public int dstId;
    
    public ManagedObjectReference dstTask;
}

[XmlType(Namespace="urn:vim2")]
public class HostSnmpConfig : DynamicData {
    
    /// <summary>
    /// Each of the three booleans has its own Specified flag. Setting
    /// autoStartMasterSnmpAgentEnabled to true without also setting
    /// autoStartMasterSnmpAgentEnabledSpecified to true leaves the element out entirely.
    /// </summary>
    public bool autoStartMasterSnmpAgentEnabled;
    
    [XmlIgnore()]
    public bool autoStartMasterSnmpAgentEnabledSpecified;
    
    public string startupScript;
    
    public string configFile;
    
    public bool vmwareSubagentEnabled;
    
    [XmlIgnore()]
    public bool vmwareSubagentEnabledSpecified;
    
    public bool vmwareTrapsEnabled;
    
    [XmlIgnore()]
    public bool vmwareTrapsEnabledSpecified;
}

[XmlType(Namespace="urn:vim2")]
public class HostDiskManagerLeaseInfo : DynamicData {
    
    public ManagedObjectReference lease;
    
    /// <summary>
    /// Written as repeated ddbOption elements, each holding a key and a value.
    /// </summary>
    [XmlElement("ddbOption")]
    public OptionValue[] ddbOption;
    
    public HostDiskBlockInfo blockInfo;
}

[XmlType(Namespace="urn:vim2")]
public class OptionValue : DynamicData {
    
    public string key;
    
    /// <summary>
    /// Declared as object, so XmlSerializer writes an xsi:type with the value. Built-in simple
    /// types round-trip on their own, but a complex type only works if the serializer knows it.
    /// </summary>
    public object value;
}

[XmlType(Namespace="urn:vim2")]
public class HostDiskBlockInfo : DynamicData {
    
    public long size;
    
    public long granularity;
    
    public int minBlockSize;
    
    /// <summary>
    /// The field is declared as the base mapping type, so through the include on
    /// HostDiskBlockInfoMapping an entry may also be a HostDiskBlockInfoScsiMapping.
    /// </summary>
    [XmlElement("map")]
    public HostDiskBlockInfoMapping[] map;
}

[System.Xml.Serialization.XmlInclude(typeof(HostDiskBlockInfoScsiMapping))]
[XmlType(Namespace="urn:vim2")]
public class HostDiskBlockInfoMapping : DynamicData {
    
    public string element;
    
    [XmlElement("extent")]
    public HostDiskBlockInfoExtent[] extent;
}

[XmlType(Namespace="urn:vim2")]
public class HostDiskBlockInfoExtent : DynamicData {
    
    /// <summary>
    /// Three 64-bit numbers that are always written. Nothing here checks that extents are ordered
    /// or do not overlap.
    /// </summary>
    public long logicalStart;
    
    public long physicalStart;
    
    public long length;
}

[XmlType(Namespace="urn:vim2")]
public class HostDiskBlockInfoScsiMapping : HostDiskBlockInfoMapping {
}

[XmlType(Namespace="urn:vim2")]
public class AuthorizationDescription : DynamicData {
    
    /// <summary>
    /// Both lists reuse ElementDescription, so each entry carries a label, a summary and a key.
    /// </summary>
    [XmlElement("privilege")]
    public ElementDescription[] privilege;
    
    [XmlElement("privilegeGroup")]
    public ElementDescription[] privilegeGroup;
}

/// <summary>
/// label and summary are shared by every description subtype. Each subtype declares its own key
/// field, so code holding a plain Description must cast to the concrete subtype before it can read
/// a key.
/// </summary>
[System.Xml.Serialization.XmlInclude(typeof(TypeDescription))]
[System.Xml.Serialization.XmlInclude(typeof(OptionDef))]
[System.Xml.Serialization.XmlInclude(typeof(ScheduledTaskDetail))]
[System.Xml.Serialization.XmlInclude(typeof(MethodDescription))]
[System.Xml.Serialization.XmlInclude(typeof(ElementDescription))]
[XmlType(Namespace="urn:vim2")]
public class Description : DynamicData {
    
    public string label;
    
    public string summary;
}

[System.Xml.Serialization.XmlInclude(typeof(OptionDef))]
[XmlType(Namespace="urn:vim2")]
public class ElementDescription : Description {
    
    public string key;
}

[XmlType(Namespace="urn:vim2")]
public class MethodDescription : Description {
    
    public string key;
}

[System.Xml.Serialization.XmlInclude(typeof(ScheduledTaskDetail))]
[XmlType(Namespace="urn:vim2")]
public class TypeDescription : Description {
    
    public string key;
}

[XmlType(Namespace="urn:vim2")]
public class ScheduledTaskDetail : TypeDescription {
    
    public string frequency;
}

/// <summary>
/// optionType is declared as the base OptionType. Whether it holds a range, a choice, a string or a
/// boolean is carried by xsi:type through the includes on OptionType.
/// </summary>
[XmlType(Namespace="urn:vim2")]
public class OptionDef : ElementDescription {
    
    public OptionType optionType;
}

[System.Xml.Serialization.XmlInclude(typeof(LongOption))]
[System.Xml.Serialization.XmlInclude(typeof(FloatOption))]
[System.Xml.Serialization.XmlInclude(typeof(IntOption))]
[System.Xml.Serialization.XmlInclude(typeof(StringOption))]
[System.Xml.Serialization.XmlInclude(typeof(BoolOption))]
[System.Xml.Serialization.XmlInclude(typeof(ChoiceOption))]
[XmlType(Namespace="urn:vim2")]
public class OptionType : DynamicData {
    
    /// <summary>
    /// Optional through valueIsReadonlySpecified, which every option subtype inherits.
    /// </summary>
    public bool valueIsReadonly;
    
    [XmlIgnore()]
    public bool valueIsReadonlySpecified;
}

[XmlType(Namespace="urn:vim2")]
public class FloatOption : OptionType {
    
    /// <summary>
    /// min, max and defaultValue are always written. Nothing here enforces min &lt;= defaultValue
    /// &lt;= max. LongOption and IntOption follow the same pattern.
    /// </summary>
    public float min;
    
    public float max;
    
    public float defaultValue;
}

[XmlType(Namespace="urn:vim2")]
public class LongOption : OptionType {
    
    public long min;
    
    public long max;
    
    public long defaultValue;
}

[XmlType(Namespace="urn:vim2")]
public class ChoiceOption : OptionType {
    
    [XmlElement("choiceInfo")]
    public ElementDescription[] choiceInfo;
    
    /// <summary>
    /// An int that is optional through defaultIndexSpecified. Nothing here checks it against the
    /// length of choiceInfo.
    /// </summary>
    public int defaultIndex;
    
    [XmlIgnore()]
    public bool defaultIndexSpecified;
}

[XmlType(Namespace="urn:vim2")]
public class IntOption : OptionType {
    
    public int min;
    
    public int max;
    
    public int defaultValue;
}

[XmlType(Namespace="urn:vim2")]
public class StringOption : OptionType {
    
    /// <summary>
    /// Either string may be null, and a null string element is left out of the output.
    /// </summary>
    public string defaultValue;
    
    public string validCharacters;
}

[XmlType(Namespace="urn:vim2")]
public class BoolOption : OptionType {
    
    /// <summary>
    /// Both booleans are always written, as false when they were never set.
    /// </summary>
    public bool supported;
    
    public bool defaultValue;
}

[XmlType(Namespace="urn:vim2")]
public class AlarmDescription : DynamicData {
    
    /// <summary>
    /// Seven independent lists, each written as repeated elements named after its field. expr and
    /// action hold TypeDescription, so their entries may also be ScheduledTaskDetail.
    /// </summary>
    [XmlElement("expr")]
    public TypeDescription[] expr;
    
    [XmlElement("stateOperator")]
    public ElementDescription[] stateOperator;
    
    [XmlElement("metricOperator")]
    public ElementDescription[] metricOperator;
    
    [XmlElement("hostSystemConnectionState")]
    public ElementDescription[] hostSystemConnectionState;
    
    [XmlElement("virtualMachinePowerState")]
    public ElementDescription[] virtualMachinePowerState;
    
    [XmlElement("entityStatus")]
    public ElementDescription[] entityStatus;
    
    [XmlElement("action")]
    public TypeDescription[] action;
}

[XmlType(Namespace="urn:vim2")]
public class HostDiskMappingOption : DynamicData {
    
    [XmlElement("physicalPartition")]
    public HostDiskMappingPartitionOption[] physicalPartition;
    
    public string name;
}

[XmlType(Namespace="urn:vim2")]
public class HostDiskMappingPartitionOption : DynamicData {
    
    public string name;
    
    public string fileSystem;
    
    /// <summary>
    /// Always written, as 0 when it was never set.
    /// </summary>
    public long capacityInKb;
}

[XmlType(Namespace="urn:vim2")]
public class TaskDescription : DynamicData {
    
    [XmlElement("methodInfo")]
    public ElementDescription[] methodInfo;
    
    [XmlElement("state")]
    public ElementDescription[] state;
    
    /// <summary>
    /// reason entries are TypeDescription, while methodInfo and state use ElementDescription.
    /// </summary>
    [XmlElement("reason")]
    public TypeDescription[] reason;
}

[XmlType(Namespace="urn:vim2")]
public class EventDescription : DynamicData {
    
    [XmlElement("category")]
    public ElementDescription[] category;
    
    /// <summary>
    /// Each entry is an EventDescriptionEventDetail whose category is a plain string. Nothing here
    /// ties that string to the category list above.
    /// </summary>
    [XmlElement("eventInfo")]
    public EventDescriptionEventDetail[] eventInfo;
}

[XmlType(Namespace="urn:vim2")]
public class EventDescriptionEventDetail : DynamicData {
    
    public string key;
    
    public string category;
    
    public string formatOnDatacenter;
    
    public string formatOnComputeResource;
    
    public string formatOnHost;
    
    public string formatOnVm;
    
    public string fullFormat;
}

[XmlType(Namespace="urn:vim2")]
public class PerfProviderSummary : DynamicData {
    
    public ManagedObjectReference entity;
    
    public bool currentSupported;
    
    public bool summarySupported;
    
    /// <summary>
    /// Optional through refreshRateSpecified. The two booleans above it are always written.
    /// </summary>
    public int refreshRate;
    
    [XmlIgnore()]
    public bool refreshRateSpecified;
}

/// <summary>
/// Has no fields of its own. An instance serializes with only whatever DynamicData contributes.
/// </summary>
[XmlType(Namespace="urn:vim2")]
public class HostConfigChange : DynamicData {
}

/// <summary>
/// freeSpace and maxFileSize are longs that are always written, as 0 when they were never set. The
/// concrete kind of datastore comes from xsi:type through the three includes.
/// </summary>
[System.Xml.Serialization.XmlInclude(typeof(NasDatastoreInfo))]
[System.Xml.Serialization.XmlInclude(typeof(VmfsDatastoreInfo))]
[System.Xml.Serialization.XmlInclude(typeof(LocalDatastoreInfo))]
[XmlType(Namespace="urn:vim2")]
public class DatastoreInfo : DynamicData {
    
    public string name;
    
    public string url;
    
    public long freeSpace;
    
    public long maxFileSize;
}

[XmlType(Namespace="urn:vim2")]
public class VmfsDatastoreInfo : DatastoreInfo {
    
    /// <summary>
    /// Declared as HostVmfsVolume, so only that volume type or a type derived from it can appear
    /// here.
    /// </summary>
    public HostVmfsVolume vmfs;
}

[System.Xml.Serialization.XmlInclude(typeof(HostLocalFileSystemVolume))]
[System.Xml.Serialization.XmlInclude(typeof(HostVmfsVolume))]
[System.Xml.Serialization.XmlInclude(typeof(HostNasVolume))]
[XmlType(Namespace="urn:vim2")]
public class HostFileSystemVolume : DynamicData {
    
    /// <summary>
    /// type is a free string that is serialized next to the xsi:type chosen through the includes.
    /// Nothing here keeps the two consistent.
    /// </summary>
    public string type;
    
    public string name;
    
    public long capacity;
}

[XmlType(Namespace="urn:vim2")]
public class HostVmfsVolume : HostFileSystemVolume {
    
    public int blockSizeMb;
    
    public int maxBlocks;
    
    public int majorVersion;
    
    public string version;
    
    public string uuid;
    
    [XmlElement("extent")]
    public HostScsiDiskPartition[] extent;
    
    /// <summary>
    /// Always written, like the int fields above.
    /// </summary>
    public bool vmfsUpgradable;
}

[XmlType(Namespace="urn:vim2")]
public class HostScsiDiskPartition : DynamicData {
    
    public string diskName;
    
    public int partition;
}

[XmlType(Namespace="urn:vim2")]
public class HostLocalFileSystemVolume : HostFileSystemVolume {
    
    public string device;
}

[XmlType(Namespace="urn:vim2")]
public class HostNasVolume : HostFileSystemVolume {
    
    public string remoteHost;
    
    public string remotePath;
}

[XmlType(Namespace="urn:vim2")]
public class NasDatastoreInfo : DatastoreInfo {
    
    /// <summary>
    /// Carries the NAS volume details alongside the url and space figures inherited from
    /// DatastoreInfo.
    /// </summary>
    public HostNasVolume nas;
}

[XmlType(Namespace="urn:vim2")]
public class LocalDatastoreInfo : DatastoreInfo {
    
    public string path;
}

[XmlType(Namespace="urn:vim2")]
public class CustomizationSpecItem : DynamicData {
    
    /// <summary>
    /// Pairs the descriptive info with the spec it describes. Either may be null, and a null one is
    /// left out of the output.
    /// </summary>
    public CustomizationSpecInfo info;
    
    public CustomizationSpec spec;
}

[XmlType(Namespace="urn:vim2")]
public class CustomizationSpecInfo : DynamicData {
    
    public string name;
    
    public string description;
    
    public string type;
    
    public string changeVersion;
    
    /// <summary>
    /// lastUpdateTime is written only when lastUpdateTimeSpecified is true. Otherwise the default
    /// DateTime value stays in memory and is not sent.
    /// </summary>
    public System.DateTime lastUpdateTime;
    
    [XmlIgnore()]
    public bool lastUpdateTimeSpecified;
}

[XmlType(Namespace="urn:vim2")]
public class CustomizationSpec : DynamicData {
    
    public CustomizationOptions options;
    
    public CustomizationIdentitySettings identity;
    
    public CustomizationGlobalIPSettings globalIPSettings;
    
    [XmlElement("nicSettingMap")]
    public CustomizationAdapterMapping[] nicSettingMap;
    
    [XmlElement("encryptionKey")]
    public sbyte[] encryptionKey;
}

/// <summary>
/// The platform-specific options are picked by xsi:type. The Linux variant has no fields, so only
/// its type marks it.
/// </summary>
[System.Xml.Serialization.XmlInclude(typeof(CustomizationLinuxOptions))]
[System.Xml.Serialization.XmlInclude(typeof(CustomizationWinOptions))]
[XmlType(Namespace="urn:vim2")]
public class CustomizationOptions : DynamicData {
}

[XmlType(Namespace="urn:vim2")]
public class CustomizationLinuxOptions : CustomizationOptions {
}

[XmlType(Namespace="urn:vim2")]
public class CustomizationWinOptions : CustomizationOptions {
    
    /// <summary>
    /// Both flags are always written, as false when they were never set.
    /// </summary>
    public bool changeSID;
    
    public bool deleteAccounts;
}

/// <summary>
/// identity in CustomizationSpec is declared as this base. The concrete identity format is chosen
/// by which listed subclass is assigned.
/// </summary>
[System.Xml.Serialization.XmlInclude(typeof(CustomizationSysprep))]
[System.Xml.Serialization.XmlInclude(typeof(CustomizationSysprepText))]
[System.Xml.Serialization.XmlInclude(typeof(CustomizationLinuxPrep))]
[XmlType(Namespace="urn:vim2")]
public class CustomizationIdentitySettings : DynamicData {
}

[XmlType(Namespace="urn:vim2")]
public class CustomizationSysprepText : CustomizationIdentitySettings {
    
    public string value;
}

[XmlType(Namespace="urn:vim2")]
public class CustomizationLinuxPrep : CustomizationIdentitySettings {
    
    /// <summary>
    /// Declared as CustomizationName, so any of the five name strategies below can be supplied
    /// through xsi:type.
    /// </summary>
    public CustomizationName hostName;
    
    public string domain;
}

/// <summary>
/// CustomizationUnknownName and CustomizationVirtualMachineName carry no fields, so only their
/// xsi:type tells them apart.
/// </summary>
[System.Xml.Serialization.XmlInclude(typeof(CustomizationCustomName))]
[System.Xml.Serialization.XmlInclude(typeof(CustomizationVirtualMachineName))]
[System.Xml.Serialization.XmlInclude(typeof(CustomizationPrefixName))]
[System.Xml.Serialization.XmlInclude(typeof(CustomizationFixedName))]
[System.Xml.Serialization.XmlInclude(typeof(CustomizationUnknownName))]
[XmlType(Namespace="urn:vim2")]
public class CustomizationName : DynamicData {
}

[XmlType(Namespace="urn:vim2")]
public class CustomizationUnknownName : CustomizationName {
}

[XmlType(Namespace="urn:vim2")]
public class CustomizationVirtualMachineName : CustomizationName {
}

[XmlType(Namespace="urn:vim2")]
public class CustomizationPrefixName : CustomizationName {
    
    /// <summary>
    /// The @ prefix escapes the C# keyword. The XML element is still named base.
    /// </summary>
    public string @base;
}

[XmlType(Namespace="urn:vim2")]
public class CustomizationFixedName : CustomizationName {
    
    public string name;
}

[XmlType(Namespace="urn:vim2")]
public class CustomizationCustomName : CustomizationName {
    
    /// <summary>
    /// A single free-form string that is passed along as is.
    /// </summary>
    public string argument;
}

}
