/*
 * Defines the data classes that XmlSerializer reads from and writes to XML in the urn:vim2
 * namespace. They cover alarms, virtual machine file layout, host hardware, networking, storage,
 * firewall, auto-start, event filtering and host summaries. The types hold no logic: each is a set
 * of public fields, most derived from DynamicData, nested so that roots such as HostConfigInfo,
 * HostListSummary and HostConnectInfo reach the others through typed fields and arrays. The
 * serializer fills or reads those fields in declaration order, with base-class fields first. Three
 * attribute patterns steer the mapping: XmlElement on arrays, XmlIgnore companion Specified flags,
 * and XmlInclude on base classes that have subtypes.
 */
namespace VimApi {
    /// <summary>
    /// Extends AlarmSpec, so the serialized element carries the AlarmSpec fields first and these
    /// six after them, in the order written here. Moving a field moves its element.
    /// lastModifiedTime and creationEventId are value types without a Specified partner, so they
    /// are always written; when never set, that is DateTime.MinValue and 0.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AlarmInfo : AlarmSpec {
        
        public string key;
        
        public ManagedObjectReference alarm;
        
        public ManagedObjectReference entity;
        
        public System.DateTime lastModifiedTime;
        
        public string lastModifiedUser;
        
        public int creationEventId;
    }
    
    /// <summary>
    /// Each array marked XmlElement is written as repeated sibling elements with no wrapper. For
    /// example, configFile = {"a", "b"} becomes two &lt;configFile&gt; elements directly inside
    /// this object. A null or empty array writes nothing. On reading, an array whose elements are
    /// absent can come back null rather than empty, so consumers should check for null before
    /// iterating.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineFileLayout : DynamicData {
        
        [System.Xml.Serialization.XmlElementAttribute("configFile")]
        public string[] configFile;
        
        [System.Xml.Serialization.XmlElementAttribute("logFile")]
        public string[] logFile;
        
        /// <summary>
        /// disk and snapshot hold nested objects rather than strings: each item becomes one
        /// &lt;disk&gt; or &lt;snapshot&gt; element containing that object's own fields.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("disk")]
        public VirtualMachineFileLayoutDiskLayout[] disk;
        
        [System.Xml.Serialization.XmlElementAttribute("snapshot")]
        public VirtualMachineFileLayoutSnapshotLayout[] snapshot;
        
        /// <summary>
        /// A single string: when null it is left out of the output, and when the element is absent
        /// on input it stays null.
        /// </summary>
        public string swapFile;
    }
    
    /// <summary>
    /// key has no Specified flag, so it is always emitted. An input with no &lt;key&gt; element
    /// leaves it at 0, which cannot be told apart from a received 0.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineFileLayoutDiskLayout : DynamicData {
        
        public int key;
        
        [System.Xml.Serialization.XmlElementAttribute("diskFile")]
        public string[] diskFile;
    }
    
    /// <summary>
    /// Here key is an object reference, unlike the int key of VirtualMachineFileLayoutDiskLayout,
    /// so code that matches layouts by key has to handle the two shapes separately.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineFileLayoutSnapshotLayout : DynamicData {
        
        public ManagedObjectReference key;
        
        [System.Xml.Serialization.XmlElementAttribute("snapshotFile")]
        public string[] snapshotFile;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostLocalFileSystemVolumeSpec : DynamicData {
        
        public string device;
        
        public string localPath;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostDiskMappingPartitionInfo : DynamicData {
        
        public string name;
        
        public string fileSystem;
        
        public long capacityInKb;
    }
    
    /// <summary>
    /// Shows the Specified pattern used throughout: a public bool named after a value field plus
    /// "Specified" decides whether that field is written. With exclusive = true and
    /// exclusiveSpecified = false, no &lt;exclusive&gt; element is sent; both must be set. On
    /// reading, the serializer sets the flag to true only when the element was present.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostDiskMappingInfo : DynamicData {
        
        public HostDiskMappingPartitionInfo physicalPartition;
        
        public string name;
        
        public bool exclusive;
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. It still works as the presence marker
        /// because the serializer matches it to exclusive by its name, so renaming either field
        /// breaks the pairing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exclusiveSpecified;
    }
    
    /// <summary>
    /// numNodes and the length of numaNode are separate fields that are serialized independently;
    /// nothing in this class ties the count to the number of numaNode elements.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostNumaInfo : DynamicData {
        
        public string type;
        
        public int numNodes;
        
        [System.Xml.Serialization.XmlElementAttribute("numaNode")]
        public HostNumaNode[] numaNode;
    }
    
    /// <summary>
    /// typeId is sbyte and each cpuID item is short, so their XML text must parse within -128..127
    /// and -32768..32767 respectively, or reading throws. Each cpuID value becomes its own
    /// &lt;cpuID&gt; element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostNumaNode : DynamicData {
        
        public sbyte typeId;
        
        [System.Xml.Serialization.XmlElementAttribute("cpuID")]
        public short[] cpuID;
        
        public long memoryRangeBegin;
        
        public long memoryRangeLength;
    }
    
    /// <summary>
    /// All four fields are value types with no Specified flag, so each is always written, as 0 when
    /// unset. The counts use short and hz uses long.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostCpuInfo : DynamicData {
        
        public short numCpuPackages;
        
        public short numCpuCores;
        
        public short numCpuThreads;
        
        public long hz;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostSystemInfo : DynamicData {
        
        public string vendor;
        
        public string model;
        
        public string uuid;
    }
    
    /// <summary>
    /// Aggregates the hardware types below. systemInfo, cpuInfo and numaInfo are omitted when null.
    /// cpuPkg, pciDevice and cpuFeature repeat as sibling elements. The element name cpuFeature is
    /// also used inside HostCpuPackage, and each parent type maps it independently.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostHardwareInfo : DynamicData {
        
        public HostSystemInfo systemInfo;
        
        public HostCpuInfo cpuInfo;
        
        [System.Xml.Serialization.XmlElementAttribute("cpuPkg")]
        public HostCpuPackage[] cpuPkg;
        
        public long memorySize;
        
        public HostNumaInfo numaInfo;
        
        [System.Xml.Serialization.XmlElementAttribute("pciDevice")]
        public HostPciDevice[] pciDevice;
        
        [System.Xml.Serialization.XmlElementAttribute("cpuFeature")]
        public HostCpuIdInfo[] cpuFeature;
    }
    
    /// <summary>
    /// index and the threadId items are short. Package-level cpuFeature entries nest inside this
    /// &lt;cpuPkg&gt; element, apart from the host-level list in HostHardwareInfo.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostCpuPackage : DynamicData {
        
        public short index;
        
        public string vendor;
        
        public long hz;
        
        public long busHz;
        
        public string description;
        
        [System.Xml.Serialization.XmlElementAttribute("threadId")]
        public short[] threadId;
        
        [System.Xml.Serialization.XmlElementAttribute("cpuFeature")]
        public HostCpuIdInfo[] cpuFeature;
    }
    
    /// <summary>
    /// Every numeric field here is a value type without a Specified flag, so all seven are always
    /// emitted. Only the three strings drop out when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostPciDevice : DynamicData {
        
        public string id;
        
        public short classId;
        
        public sbyte bus;
        
        public sbyte slot;
        
        public sbyte function;
        
        public short vendorId;
        
        public short subVendorId;
        
        public string vendorName;
        
        public short deviceId;
        
        public short subDeviceId;
        
        public string deviceName;
    }
    
    /// <summary>
    /// systemUser is always written, while userList writes one &lt;userList&gt; element per name
    /// and nothing when the list is null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class EventFilterSpecByUsername : DynamicData {
        
        public bool systemUser;
        
        [System.Xml.Serialization.XmlElementAttribute("userList")]
        public string[] userList;
    }
    
    /// <summary>
    /// Both bounds are optional. Setting beginTime with beginTimeSpecified = true and leaving
    /// endTimeSpecified = false sends only &lt;beginTime&gt;, and the endTime value is ignored
    /// however it is set.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class EventFilterSpecByTime : DynamicData {
        
        public System.DateTime beginTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool beginTimeSpecified;
        
        public System.DateTime endTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endTimeSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class EventFilterSpecByEntity : DynamicData {
        
        public ManagedObjectReference entity;
        
        public EventFilterSpecRecursionOption recursion;
    }
    
    /// <summary>
    /// Reference-typed sub-filters (entity, time, userName, alarm, scheduledTask) drop out when
    /// null. The value-typed eventChainId and disableFullMessage need their Specified flags. For
    /// example, eventChainId = 42 with eventChainIdSpecified left false sends no eventChainId at
    /// all. category and type repeat once per string.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class EventFilterSpec : DynamicData {
        
        public EventFilterSpecByEntity entity;
        
        public EventFilterSpecByTime time;
        
        public EventFilterSpecByUsername userName;
        
        public int eventChainId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventChainIdSpecified;
        
        public ManagedObjectReference alarm;
        
        public ManagedObjectReference scheduledTask;
        
        public bool disableFullMessage;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableFullMessageSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("category")]
        public string[] category;
        
        [System.Xml.Serialization.XmlElementAttribute("type")]
        public string[] type;
    }
    
    /// <summary>
    /// defaults is a single object, while powerInfo repeats one &lt;powerInfo&gt; element per
    /// entry. Either is omitted when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostAutoStartManagerConfig : DynamicData {
        
        public AutoStartDefaults defaults;
        
        [System.Xml.Serialization.XmlElementAttribute("powerInfo")]
        public AutoStartPowerInfo[] powerInfo;
    }
    
    /// <summary>
    /// The four value fields each have a Specified flag, so a defaults object can carry any subset
    /// of them. stopAction is a string and is simply omitted when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AutoStartDefaults : DynamicData {
        
        public bool enabled;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enabledSpecified;
        
        public int startDelay;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDelaySpecified;
        
        public int stopDelay;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stopDelaySpecified;
        
        public bool waitForHeartbeat;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool waitForHeartbeatSpecified;
        
        public string stopAction;
    }
    
    /// <summary>
    /// Unlike AutoStartDefaults, none of these value fields has a Specified flag, so startOrder,
    /// startDelay, stopDelay and the waitForHeartbeat enum are always written, as 0 or the first
    /// enum member when unset.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AutoStartPowerInfo : DynamicData {
        
        public ManagedObjectReference key;
        
        public int startOrder;
        
        public int startDelay;
        
        public AutoStartWaitHeartbeatSetting waitForHeartbeat;
        
        public string startAction;
        
        public int stopDelay;
        
        public string stopAction;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostFirewallInfo : DynamicData {
        
        public HostFirewallDefaultPolicy defaultPolicy;
        
        [System.Xml.Serialization.XmlElementAttribute("ruleset")]
        public HostFirewallRuleset[] ruleset;
    }
    
    /// <summary>
    /// Each direction is optional on its own. For example, incomingBlocked = true with its flag set
    /// and outgoingBlockedSpecified = false emits only
    /// &lt;incomingBlocked&gt;true&lt;/incomingBlocked&gt;.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostFirewallDefaultPolicy : DynamicData {
        
        public bool incomingBlocked;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomingBlockedSpecified;
        
        public bool outgoingBlocked;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool outgoingBlockedSpecified;
    }
    
    /// <summary>
    /// required and enabled have no Specified flag and are always written. service sits between
    /// rule and enabled in the declared order, which fixes its position in the output.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostFirewallRuleset : DynamicData {
        
        public string key;
        
        public string label;
        
        public bool required;
        
        [System.Xml.Serialization.XmlElementAttribute("rule")]
        public HostFirewallRule[] rule;
        
        public string service;
        
        public bool enabled;
    }
    
    /// <summary>
    /// port is always written, but endPort only when endPortSpecified is true. With port = 8000,
    /// endPort = 8100 and the flag set, both elements appear. Clearing the flag sends only
    /// &lt;port&gt;8000&lt;/port&gt;. direction, being an enum, is always emitted.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostFirewallRule : DynamicData {
        
        public int port;
        
        public int endPort;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endPortSpecified;
        
        public HostFirewallRuleDirection direction;
        
        public string protocol;
    }
    
    /// <summary>
    /// The five bools have no Specified flags and are always written, so false is sent explicitly
    /// rather than omitted.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostNetCapabilities : DynamicData {
        
        public bool canSetPhysicalNicLinkSpeed;
        
        public bool supportsNicTeaming;
        
        [System.Xml.Serialization.XmlElementAttribute("nicTeamingPolicy")]
        public string[] nicTeamingPolicy;
        
        public bool supportsVlan;
        
        public bool usesServiceConsoleNic;
        
        public bool supportsNetworkHints;
    }
    
    /// <summary>
    /// candidateVnic carries full HostVirtualNic objects, while selectedVnic is a plain string.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostVMotionNetConfig : DynamicData {
        
        [System.Xml.Serialization.XmlElementAttribute("candidateVnic")]
        public HostVirtualNic[] candidateVnic;
        
        public string selectedVnic;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostVirtualNic : DynamicData {
        
        public string device;
        
        public string key;
        
        public string portgroup;
        
        public HostVirtualNicSpec spec;
        
        public string port;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostVMotionInfo : DynamicData {
        
        public HostVMotionNetConfig netConfig;
        
        public HostIpConfig ipConfig;
    }
    
    /// <summary>
    /// vnic and consoleVnic share the HostVirtualNic type, and ipRouteConfig and
    /// consoleIpRouteConfig share HostIpRouteConfig. Only the element name tells them apart, so
    /// these names must stay distinct.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostNetworkInfo : DynamicData {
        
        [System.Xml.Serialization.XmlElementAttribute("vswitch")]
        public HostVirtualSwitch[] vswitch;
        
        [System.Xml.Serialization.XmlElementAttribute("portgroup")]
        public HostPortGroup[] portgroup;
        
        [System.Xml.Serialization.XmlElementAttribute("pnic")]
        public PhysicalNic[] pnic;
        
        [System.Xml.Serialization.XmlElementAttribute("vnic")]
        public HostVirtualNic[] vnic;
        
        [System.Xml.Serialization.XmlElementAttribute("consoleVnic")]
        public HostVirtualNic[] consoleVnic;
        
        public HostDnsConfig dnsConfig;
        
        public HostIpRouteConfig ipRouteConfig;
        
        public HostIpRouteConfig consoleIpRouteConfig;
    }
    
    /// <summary>
    /// The element names portgroup and pnic are reused here as string lists, while HostNetworkInfo
    /// uses the same names for HostPortGroup and PhysicalNic objects. The serializer resolves each
    /// by the declared field type of the enclosing class.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostVirtualSwitch : DynamicData {
        
        public string name;
        
        public string key;
        
        public int numPorts;
        
        public int numPortsAvailable;
        
        [System.Xml.Serialization.XmlElementAttribute("portgroup")]
        public string[] portgroup;
        
        [System.Xml.Serialization.XmlElementAttribute("pnic")]
        public string[] pnic;
        
        public HostVirtualSwitchSpec spec;
    }
    
    /// <summary>
    /// port repeats full HostPortGroupPort objects, while vswitch is a single string.
    /// computedPolicy and spec are separate objects that are each omitted when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostPortGroup : DynamicData {
        
        public string key;
        
        [System.Xml.Serialization.XmlElementAttribute("port")]
        public HostPortGroupPort[] port;
        
        public string vswitch;
        
        public HostNetworkPolicy computedPolicy;
        
        public HostPortGroupSpec spec;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostPortGroupPort : DynamicData {
        
        public string key;
        
        [System.Xml.Serialization.XmlElementAttribute("mac")]
        public string[] mac;
        
        public string type;
    }
    
    /// <summary>
    /// linkSpeed holds a single PhysicalNicLinkInfo, while validLinkSpecification repeats the same
    /// type as a list. Both use the same class but map to different element names.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class PhysicalNic : DynamicData {
        
        public string key;
        
        public string device;
        
        public string pci;
        
        public string driver;
        
        public PhysicalNicLinkInfo linkSpeed;
        
        [System.Xml.Serialization.XmlElementAttribute("validLinkSpecification")]
        public PhysicalNicLinkInfo[] validLinkSpecification;
        
        public PhysicalNicSpec spec;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostFileSystemVolumeInfo : DynamicData {
        
        [System.Xml.Serialization.XmlElementAttribute("volumeTypeList")]
        public string[] volumeTypeList;
        
        [System.Xml.Serialization.XmlElementAttribute("mountInfo")]
        public HostFileSystemMountInfo[] mountInfo;
    }
    
    /// <summary>
    /// This type is itself held in an array whose elements are named mountInfo, and it declares a
    /// field also named mountInfo. The output therefore nests a &lt;mountInfo&gt; element inside
    /// each &lt;mountInfo&gt; item.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostFileSystemMountInfo : DynamicData {
        
        public HostMountInfo mountInfo;
        
        public HostFileSystemVolume volume;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostMountInfo : DynamicData {
        
        public string path;
        
        public string accessMode;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostMultipathInfo : DynamicData {
        
        [System.Xml.Serialization.XmlElementAttribute("lun")]
        public HostMultipathInfoLogicalUnit[] lun;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostMultipathInfoLogicalUnit : DynamicData {
        
        public string key;
        
        public string id;
        
        public string lun;
        
        [System.Xml.Serialization.XmlElementAttribute("path")]
        public HostMultipathInfoPath[] path;
        
        public HostMultipathInfoLogicalUnitPolicy policy;
    }
    
    /// <summary>
    /// transport is declared as the base HostTargetTransport. The actual object may be any subclass
    /// listed by XmlInclude on that base, and the serializer marks which one with an xsi:type
    /// attribute.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostMultipathInfoPath : DynamicData {
        
        public string key;
        
        public string name;
        
        public string pathState;
        
        public string adapter;
        
        public string lun;
        
        public HostTargetTransport transport;
    }
    
    /// <summary>
    /// Has no fields of its own. The four XmlInclude attributes let the serializer write and read
    /// each listed subclass wherever this base type is declared, identified by xsi:type. A further
    /// subclass used in such a field has to be registered here, unless the serializer is given it
    /// some other way, or serialization throws InvalidOperationException.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostBlockAdapterTargetTransport))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostInternetScsiTargetTransport))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostFibreChannelTargetTransport))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostParallelScsiTargetTransport))]
    public class HostTargetTransport : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostInternetScsiTargetTransport : HostTargetTransport {
        
        public string iScsiName;
        
        public string iScsiAlias;
        
        [System.Xml.Serialization.XmlElementAttribute("address")]
        public string[] address;
    }
    
    /// <summary>
    /// Both world wide names are 64-bit long values with no Specified flag, so each is always
    /// emitted.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostFibreChannelTargetTransport : HostTargetTransport {
        
        public long portWorldWideName;
        
        public long nodeWorldWideName;
    }
    
    /// <summary>
    /// Adds no fields, so an instance serializes to just the base content plus its xsi:type name,
    /// which alone marks the transport kind.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostParallelScsiTargetTransport : HostTargetTransport {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostBlockAdapterTargetTransport : HostTargetTransport {
    }
    
    /// <summary>
    /// XmlInclude registers HostMultipathInfoFixedLogicalUnitPolicy, so
    /// HostMultipathInfoLogicalUnit.policy can carry either this base with only policy or the
    /// subclass with prefer added after it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostMultipathInfoFixedLogicalUnitPolicy))]
    public class HostMultipathInfoLogicalUnitPolicy : DynamicData {
        
        public string policy;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostMultipathInfoFixedLogicalUnitPolicy : HostMultipathInfoLogicalUnitPolicy {
        
        public string prefer;
    }
    
    /// <summary>
    /// Forms a three-level tree: adapter entries hold target entries, which hold lun entries, each
    /// level repeating as sibling elements inside its parent.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostScsiTopology : DynamicData {
        
        [System.Xml.Serialization.XmlElementAttribute("adapter")]
        public HostScsiTopologyInterface[] adapter;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostScsiTopologyInterface : DynamicData {
        
        public string key;
        
        public string adapter;
        
        [System.Xml.Serialization.XmlElementAttribute("target")]
        public HostScsiTopologyTarget[] target;
    }
    
    /// <summary>
    /// transport follows the same xsi:type rules as HostMultipathInfoPath.transport. target is an
    /// int that is always written.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostScsiTopologyTarget : DynamicData {
        
        public string key;
        
        public int target;
        
        [System.Xml.Serialization.XmlElementAttribute("lun")]
        public HostScsiTopologyLun[] lun;
        
        public HostTargetTransport transport;
    }
    
    /// <summary>
    /// scsiLun is a string here, while HostStorageDeviceInfo.scsiLun holds ScsiLun objects. The
    /// same element name maps differently depending on the parent type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostScsiTopologyLun : DynamicData {
        
        public string key;
        
        public int lun;
        
        public string scsiLun;
    }
    
    /// <summary>
    /// hostBusAdapter may mix the four subclasses registered on HostHostBusAdapter within one list,
    /// with each element tagged by xsi:type. softwareInternetScsiEnabled has no Specified flag and
    /// is always written.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostStorageDeviceInfo : DynamicData {
        
        [System.Xml.Serialization.XmlElementAttribute("hostBusAdapter")]
        public HostHostBusAdapter[] hostBusAdapter;
        
        [System.Xml.Serialization.XmlElementAttribute("scsiLun")]
        public ScsiLun[] scsiLun;
        
        public HostScsiTopology scsiTopology;
        
        public HostMultipathInfo multipathInfo;
        
        public bool softwareInternetScsiEnabled;
    }
    
    /// <summary>
    /// The base carries the seven fields common to every adapter. Each subclass's own fields are
    /// written after these, so in an xsi:type="HostInternetScsiHba" element, key through pci come
    /// before isSoftwareBased.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostFibreChannelHba))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostParallelScsiHba))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostInternetScsiHba))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostBlockHba))]
    public class HostHostBusAdapter : DynamicData {
        
        public string key;
        
        public string device;
        
        public int bus;
        
        public string status;
        
        public string model;
        
        public string driver;
        
        public string pci;
    }
    
    /// <summary>
    /// maxSpeedMb and currentSpeedMb are optional through their Specified flags, while
    /// isSoftwareBased has none and is always sent. The capability and property objects are omitted
    /// when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostInternetScsiHba : HostHostBusAdapter {
        
        public bool isSoftwareBased;
        
        public HostInternetScsiHbaDiscoveryCapabilities discoveryCapabilities;
        
        public HostInternetScsiHbaDiscoveryProperties discoveryProperties;
        
        public HostInternetScsiHbaAuthenticationCapabilities authenticationCapabilities;
        
        public HostInternetScsiHbaAuthenticationProperties authenticationProperties;
        
        public HostInternetScsiHbaIPCapabilities ipCapabilities;
        
        public HostInternetScsiHbaIPProperties ipProperties;
        
        public string iScsiName;
        
        public string iScsiAlias;
        
        [System.Xml.Serialization.XmlElementAttribute("configuredSendTarget")]
        public HostInternetScsiHbaSendTarget[] configuredSendTarget;
        
        [System.Xml.Serialization.XmlElementAttribute("configuredStaticTarget")]
        public HostInternetScsiHbaStaticTarget[] configuredStaticTarget;
        
        public int maxSpeedMb;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSpeedMbSpecified;
        
        public int currentSpeedMb;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentSpeedMbSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostInternetScsiHbaDiscoveryCapabilities : DynamicData {
        
        public bool iSnsDiscoverySettable;
        
        public bool slpDiscoverySettable;
        
        public bool staticTargetDiscoverySettable;
        
        public bool sendTargetsDiscoverySettable;
    }
    
    /// <summary>
    /// The four bools are always written, while iSnsDiscoveryMethod, iSnsHost, slpDiscoveryMethod
    /// and slpHost are emitted only when non-null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostInternetScsiHbaDiscoveryProperties : DynamicData {
        
        public bool iSnsDiscoveryEnabled;
        
        public string iSnsDiscoveryMethod;
        
        public string iSnsHost;
        
        public bool slpDiscoveryEnabled;
        
        public string slpDiscoveryMethod;
        
        public string slpHost;
        
        public bool staticTargetDiscoveryEnabled;
        
        public bool sendTargetsDiscoveryEnabled;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostInternetScsiHbaAuthenticationCapabilities : DynamicData {
        
        public bool chapAuthSettable;
        
        public bool krb5AuthSettable;
        
        public bool srpAuthSettable;
        
        public bool spkmAuthSettable;
    }
    
    /// <summary>
    /// chapAuthEnabled is always emitted. chapName and chapSecret are ordinary strings, serialized
    /// as element text when non-null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostInternetScsiHbaAuthenticationProperties : DynamicData {
        
        public bool chapAuthEnabled;
        
        public string chapName;
        
        public string chapSecret;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostInternetScsiHbaIPCapabilities : DynamicData {
        
        public bool addressSettable;
        
        public bool ipConfigurationMethodSettable;
        
        public bool subnetMaskSettable;
        
        public bool defaultGatewaySettable;
        
        public bool primaryDnsServerAddressSettable;
        
        public bool alternateDnsServerAddressSettable;
    }
    
    /// <summary>
    /// dhcpConfigurationEnabled is the only value field and is always written. The six address
    /// strings appear only when set.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostInternetScsiHbaIPProperties : DynamicData {
        
        public string mac;
        
        public string address;
        
        public bool dhcpConfigurationEnabled;
        
        public string subnetMask;
        
        public string defaultGateway;
        
        public string primaryDnsServerAddress;
        
        public string alternateDnsServerAddress;
    }
    
    /// <summary>
    /// port is optional, so a send target can be written with address alone by leaving
    /// portSpecified false.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostInternetScsiHbaSendTarget : DynamicData {
        
        public string address;
        
        public int port;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified;
    }
    
    /// <summary>
    /// Shares address and the optional port with HostInternetScsiHbaSendTarget but is a separate
    /// class. iScsiName follows port in the output and is omitted when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostInternetScsiHbaStaticTarget : DynamicData {
        
        public string address;
        
        public int port;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified;
        
        public string iScsiName;
    }
    
    /// <summary>
    /// portType is an enum and speed a long. Neither has a Specified flag, so both are always
    /// written after the inherited base fields and the two world wide names.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostFibreChannelHba : HostHostBusAdapter {
        
        public long portWorldWideName;
        
        public long nodeWorldWideName;
        
        public FibreChannelPortType portType;
        
        public long speed;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostBlockHba : HostHostBusAdapter {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostParallelScsiHba : HostHostBusAdapter {
    }
    
    /// <summary>
    /// The three long values are always emitted, as 0 when unset.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ServiceConsoleReservationInfo : DynamicData {
        
        public long serviceConsoleReservedCfg;
        
        public long serviceConsoleReserved;
        
        public long unreserved;
    }
    
    /// <summary>
    /// available, active and config are plain bools without Specified flags, so all three are
    /// always written.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostHyperThreadScheduleInfo : DynamicData {
        
        public bool available;
        
        public bool active;
        
        public bool config;
    }
    
    /// <summary>
    /// Root of the host configuration tree: each reference field is omitted when null, and option
    /// and optionDef repeat as sibling elements. The field order here fixes the element order, from
    /// host through systemResources.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostConfigInfo : DynamicData {
        
        public ManagedObjectReference host;
        
        public AboutInfo product;
        
        public HostHyperThreadScheduleInfo hyperThread;
        
        public ServiceConsoleReservationInfo consoleReservation;
        
        public HostStorageDeviceInfo storageDevice;
        
        public HostFileSystemVolumeInfo fileSystemVolume;
        
        public HostNetworkInfo network;
        
        public HostVMotionInfo vmotion;
        
        public HostNetCapabilities capabilities;
        
        public HostNetOffloadCapabilities offloadCapabilities;
        
        public HostServiceInfo service;
        
        public HostFirewallInfo firewall;
        
        public HostAutoStartManagerConfig autoStart;
        
        public HostDiagnosticPartition activeDiagnosticPartition;
        
        [System.Xml.Serialization.XmlElementAttribute("option")]
        public OptionValue[] option;
        
        [System.Xml.Serialization.XmlElementAttribute("optionDef")]
        public OptionDef[] optionDef;
        
        public string datastorePrincipal;
        
        public HostSystemResourceInfo systemResources;
    }
    
    /// <summary>
    /// HostConfigInfo stores this object in a field named service, and this class holds an array
    /// also named service. The XML therefore nests repeated &lt;service&gt; items inside a
    /// &lt;service&gt; element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostServiceInfo : DynamicData {
        
        [System.Xml.Serialization.XmlElementAttribute("service")]
        public HostService[] service;
    }
    
    /// <summary>
    /// ruleset here is a list of strings, unlike HostFirewallInfo.ruleset, which holds
    /// HostFirewallRuleset objects. required, uninstallable and running are always written.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostService : DynamicData {
        
        public string key;
        
        public string label;
        
        public bool required;
        
        public bool uninstallable;
        
        public bool running;
        
        [System.Xml.Serialization.XmlElementAttribute("ruleset")]
        public string[] ruleset;
        
        public string policy;
    }
    
    /// <summary>
    /// slots is an int with no Specified flag and is always written. id carries a
    /// HostScsiDiskPartition object and is omitted when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostDiagnosticPartition : DynamicData {
        
        public string storageType;
        
        public string diagnosticType;
        
        public int slots;
        
        public HostScsiDiskPartition id;
    }
    
    /// <summary>
    /// Recursive: child holds more instances of this same type, so the serializer walks the tree to
    /// whatever depth the objects form. For example, a root with two children that each have one
    /// child writes three levels of nesting. The object graph must stay a tree, because
    /// XmlSerializer rejects a circular reference.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostSystemResourceInfo : DynamicData {
        
        public string key;
        
        public ResourceConfigSpec config;
        
        [System.Xml.Serialization.XmlElementAttribute("child")]
        public HostSystemResourceInfo[] child;
    }
    
    /// <summary>
    /// All four statistics are optional ints, each sent only when its Specified flag is true. This
    /// lets a partial update carry, for example, overallCpuUsage alone.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostListSummaryQuickStats : DynamicData {
        
        public int overallCpuUsage;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overallCpuUsageSpecified;
        
        public int overallMemoryUsage;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overallMemoryUsageSpecified;
        
        public int distributedCpuFairness;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool distributedCpuFairnessSpecified;
        
        public int distributedMemoryFairness;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool distributedMemoryFairnessSpecified;
    }
    
    /// <summary>
    /// connectionState and inMaintenanceMode are always written, while bootTime appears only when
    /// bootTimeSpecified is true.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostRuntimeInfo : DynamicData {
        
        public HostSystemConnectionState connectionState;
        
        public bool inMaintenanceMode;
        
        public System.DateTime bootTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bootTimeSpecified;
    }
    
    /// <summary>
    /// Holds flat counterparts of values that HostHardwareInfo keeps nested. The two are
    /// independent classes, so filling one does not fill the other. All numeric fields are always
    /// emitted.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostHardwareSummary : DynamicData {
        
        public string vendor;
        
        public string model;
        
        public string uuid;
        
        public long memorySize;
        
        public string cpuModel;
        
        public int cpuMhz;
        
        public short numCpuPkgs;
        
        public short numCpuCores;
        
        public short numCpuThreads;
        
        public int numNics;
        
        public int numHBAs;
    }
    
    /// <summary>
    /// customValue is declared as CustomFieldValue, so it can carry CustomFieldStringValue items
    /// too, each marked with xsi:type. rebootRequired and the overallStatus enum are always
    /// written.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostListSummary : DynamicData {
        
        public ManagedObjectReference host;
        
        public HostHardwareSummary hardware;
        
        public HostRuntimeInfo runtime;
        
        public HostConfigSummary config;
        
        public HostListSummaryQuickStats quickStats;
        
        public ManagedEntityStatus overallStatus;
        
        public bool rebootRequired;
        
        [System.Xml.Serialization.XmlElementAttribute("customValue")]
        public CustomFieldValue[] customValue;
    }
    
    /// <summary>
    /// port and vmotionEnabled have no Specified flags and are always written, while name and
    /// product drop out when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostConfigSummary : DynamicData {
        
        public string name;
        
        public int port;
        
        public AboutInfo product;
        
        public bool vmotionEnabled;
    }
    
    /// <summary>
    /// For example, a CustomFieldStringValue with key = 3 and value = "x" placed in customValue is
    /// written as &lt;customValue
    /// xsi:type="CustomFieldStringValue"&gt;&lt;key&gt;3&lt;/key&gt;&lt;value&gt;x&lt;/value&gt;&lt;/customValue&gt;,
    /// with the base key first.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomFieldStringValue))]
    public class CustomFieldValue : DynamicData {
        
        public int key;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class CustomFieldStringValue : CustomFieldValue {
        
        public string value;
    }
    
    /// <summary>
    /// vimAccountNameRequired and clusterSupported are optional through their Specified flags.
    /// network, datastore and vm repeat once per item, and serverIp and host are omitted when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostConnectInfo : DynamicData {
        
        public string serverIp;
        
        public HostListSummary host;
        
        [System.Xml.Serialization.XmlElementAttribute("vm")]
        public VirtualMachineSummary[] vm;
        
        public bool vimAccountNameRequired;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vimAccountNameRequiredSpecified;
        
        public bool clusterSupported;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clusterSupportedSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("network")]
        public HostConnectInfoNetworkInfo[] network;
        
        [System.Xml.Serialization.XmlElementAttribute("datastore")]
        public HostDatastoreConnectInfo[] datastore;
    }
}
