/*
 * Declares plain data classes that XmlSerializer maps to and from elements of the urn:vim2 schema.
 * Each class derives, directly or through a base, from DynamicData and holds only public fields
 * with no behaviour. Optional value-type members come in pairs: the value field, plus an
 * XmlIgnore'd bool with a Specified suffix that the serializer checks before writing the value and
 * sets to true when it reads the element. XmlInclude attributes on base classes register
 * subclasses, so a field or array typed as the base can carry a derived instance tagged with
 * xsi:type. Container types such as ObjectContent, PropertyFilterSpec and VirtualMachineCloneSpec
 * nest the other classes to build request and response payloads.
 */
namespace VimApi
{
    /// <summary>
    /// Aggregates the per-VM sub-summaries declared just below. Reference-typed members left null
    /// are omitted from the XML. overallStatus is an enum with no Specified companion, so it is
    /// always written, and an untouched instance sends the enum's zero member rather than leaving
    /// the element out.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineSummary : DynamicData {
        
        public ManagedObjectReference vm;
        
        public VirtualMachineRuntimeInfo runtime;
        
        public VirtualMachineGuestSummary guest;
        
        public VirtualMachineConfigSummary config;
        
        public VirtualMachineQuickStats quickStats;
        
        public ManagedEntityStatus overallStatus;
        
        /// <summary>
        /// XmlElement flattens the array, so each item becomes its own customValue element directly
        /// under the summary, with no wrapper. A null or empty array writes nothing, and on
        /// reading, an absent element leaves the field null, so callers must null-check before
        /// iterating.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("customValue")]
        public CustomFieldValue[] customValue;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineRuntimeInfo : DynamicData {
        
        public ManagedObjectReference host;
        
        public VirtualMachineConnectionState connectionState;
        
        public VirtualMachinePowerState powerState;
        
        /// <summary>
        /// A plain bool with no flag, so a default false is serialized explicitly and cannot be
        /// told apart from a value that was never assigned.
        /// </summary>
        public bool toolsInstallerMounted;
        
        /// <summary>
        /// If suspendTimeSpecified is false, the element is skipped whatever suspendTime holds. A
        /// new instance has DateTime.MinValue and a false flag, so nothing is sent. Assigning a
        /// time without also setting the flag silently drops it.
        /// </summary>
        public System.DateTime suspendTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool suspendTimeSpecified;
        
        public System.DateTime bootTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bootTimeSpecified;
        
        public long suspendInterval;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool suspendIntervalSpecified;
        
        /// <summary>
        /// Null by default, and a null reference here is simply omitted from the serialized runtime
        /// info.
        /// </summary>
        public VirtualMachineQuestionInfo question;
        
        public long memoryOverhead;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryOverheadSpecified;
        
        public int maxCpuUsage;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxCpuUsageSpecified;
        
        public int maxMemoryUsage;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxMemoryUsageSpecified;
        
        /// <summary>
        /// An int with no Specified flag, so it is always written and an unset instance reports 0.
        /// </summary>
        public int numMksConnections;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineQuestionInfo : DynamicData {
        
        public string id;
        
        public string text;
        
        public ChoiceOption choice;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineGuestSummary : DynamicData {
        
        public string guestId;
        
        public string guestFullName;
        
        public VirtualMachineToolsStatus toolsStatus;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toolsStatusSpecified;
        
        public string hostName;
        
        public string ipAddress;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineConfigSummary : DynamicData {
        
        public string name;
        
        public bool template;
        
        public string vmPathName;
        
        public int memorySizeMB;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memorySizeMBSpecified;
        
        public int cpuReservation;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuReservationSpecified;
        
        public int memoryReservation;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryReservationSpecified;
        
        public int numCpu;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numCpuSpecified;
        
        public int numEthernetCards;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numEthernetCardsSpecified;
        
        public int numVirtualDisks;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numVirtualDisksSpecified;
        
        public string uuid;
        
        /// <summary>
        /// guestId and guestFullName also appear on VirtualMachineGuestSummary. The serializer
        /// fills each copy independently, and nothing here keeps the two copies equal.
        /// </summary>
        public string guestId;
        
        public string guestFullName;
        
        public string annotation;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineQuickStats : DynamicData {
        
        public int overallCpuUsage;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overallCpuUsageSpecified;
        
        public int guestMemoryUsage;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool guestMemoryUsageSpecified;
        
        public int hostMemoryUsage;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hostMemoryUsageSpecified;
        
        public ManagedEntityStatus guestHeartbeatStatus;
        
        public int distributedCpuEntitlement;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool distributedCpuEntitlementSpecified;
        
        public int distributedMemoryEntitlement;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool distributedMemoryEntitlementSpecified;
    }
    
    /// <summary>
    /// Registering the subclass lets a field typed HostConnectInfoNetworkInfo hold a
    /// HostNewNetworkConnectInfo. The subclass is written with an xsi:type attribute and read back
    /// as that subclass. Because it adds no fields, the type tag is the only thing that
    /// distinguishes it in the XML.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNewNetworkConnectInfo))]
    public class HostConnectInfoNetworkInfo : DynamicData {
        
        public NetworkSummary summary;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostNewNetworkConnectInfo : HostConnectInfoNetworkInfo {
    }
    
    /// <summary>
    /// Both registered subclasses declare their own newDatastoreName field, so code holding the
    /// base type must type-test before it can read that name. Without these XmlInclude entries,
    /// serializing a subclass instance through a base-typed member fails with an
    /// InvalidOperationException.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDatastoreExistsConnectInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDatastoreNameConflictConnectInfo))]
    public class HostDatastoreConnectInfo : DynamicData {
        
        public DatastoreSummary summary;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostDatastoreNameConflictConnectInfo : HostDatastoreConnectInfo {
        
        public string newDatastoreName;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostDatastoreExistsConnectInfo : HostDatastoreConnectInfo {
        
        public string newDatastoreName;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostCapability : DynamicData {
        
        public bool recursiveResourcePoolsSupported;
        
        public bool rebootSupported;
        
        public bool shutdownSupported;
        
        public bool vmotionSupported;
        
        public int maxSupportedVMs;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSupportedVMsSpecified;
        
        public int maxRunningVMs;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxRunningVMsSpecified;
        
        public int maxSupportedVcpus;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSupportedVcpusSpecified;
        
        public bool datastorePrincipalSupported;
        
        public bool sanSupported;
        
        public bool nfsSupported;
        
        public bool iscsiSupported;
        
        public bool vlanTaggingSupported;
        
        public bool nicTeamingSupported;
        
        public bool highGuestMemSupported;
        
        public bool maintenanceModeSupported;
        
        public bool suspendedRelocateSupported;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class DiagnosticManagerLogHeader : DynamicData {
        
        public int lineStart;
        
        public int lineEnd;
        
        [System.Xml.Serialization.XmlElementAttribute("lineText")]
        public string[] lineText;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineRelocateSpec : DynamicData {
        
        public ManagedObjectReference datastore;
        
        public ManagedObjectReference pool;
        
        public ManagedObjectReference host;
        
        /// <summary>
        /// Flattened into one disk element per locator, in array order. A null array emits none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("disk")]
        public VirtualMachineRelocateSpecDiskLocator[] disk;
        
        public VirtualMachineRelocateTransformation transform;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transformSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineRelocateSpecDiskLocator : DynamicData {
        
        public int diskId;
        
        public ManagedObjectReference datastore;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineCloneSpec : DynamicData {
        
        public VirtualMachineRelocateSpec location;
        
        public bool template;
        
        public VirtualMachineConfigSpec config;
        
        public CustomizationSpec customization;
        
        public bool powerOn;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineConfigSpec : DynamicData {
        
        public string changeVersion;
        
        public string name;
        
        public string version;
        
        public string uuid;
        
        public string locationId;
        
        public string guestId;
        
        public string annotation;
        
        public VirtualMachineFileInfo files;
        
        public ToolsConfigInfo tools;
        
        public VirtualMachineFlagInfo flags;
        
        public VirtualMachineConsolePreferences consolePreferences;
        
        public VirtualMachineDefaultPowerOpInfo powerOpInfo;
        
        public int numCPUs;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numCPUsSpecified;
        
        public long memoryMB;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryMBSpecified;
        
        /// <summary>
        /// Each VirtualDeviceConfigSpec becomes a separate deviceChange element under the config
        /// spec, in array order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("deviceChange")]
        public VirtualDeviceConfigSpec[] deviceChange;
        
        public ResourceAllocationInfo cpuAllocation;
        
        public ResourceAllocationInfo memoryAllocation;
        
        public VirtualMachineAffinityInfo cpuAffinity;
        
        public VirtualMachineAffinityInfo memoryAffinity;
        
        public VirtualMachineNetworkShaperInfo networkShaper;
        
        /// <summary>
        /// Flattened like deviceChange. A null array emits no cpuFeatureMask elements at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("cpuFeatureMask")]
        public VirtualMachineCpuIdInfoSpec[] cpuFeatureMask;
        
        [System.Xml.Serialization.XmlElementAttribute("extraConfig")]
        public OptionValue[] extraConfig;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualDeviceConfigSpec : DynamicData {
        
        public VirtualDeviceConfigSpecOperation operation;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool operationSpecified;
        
        public VirtualDeviceConfigSpecFileOperation fileOperation;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileOperationSpecified;
        
        public VirtualDevice device;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostDiagnosticPartitionCreateSpec : DynamicData {
        
        public string storageType;
        
        public string diagnosticType;
        
        public HostScsiDiskPartition id;
        
        public HostDiskPartitionSpec partition;
        
        public bool active;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activeSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostDiskPartitionSpec : DynamicData {
        
        public HostDiskDimensionsChs chs;
        
        public long totalSectors;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalSectorsSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("partition")]
        public HostDiskPartitionAttributes[] partition;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostDiskDimensionsChs : DynamicData {
        
        public long cylinder;
        
        public int head;
        
        public int sector;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostDiskPartitionAttributes : DynamicData {
        
        public int partition;
        
        public long startSector;
        
        public long endSector;
        
        public string type;
        
        public bool logical;
        
        /// <summary>
        /// An sbyte, so it holds only -128 to 127. XmlSerializer maps it to the xsd byte type, and
        /// a value outside that range fails to parse on reading.
        /// </summary>
        public sbyte attributes;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostDiagnosticPartitionCreateDescription : DynamicData {
        
        public HostDiskPartitionLayout layout;
        
        public string diskUuid;
        
        public HostDiagnosticPartitionCreateSpec spec;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostDiskPartitionLayout : DynamicData {
        
        public HostDiskDimensionsLba total;
        
        [System.Xml.Serialization.XmlElementAttribute("partition")]
        public HostDiskPartitionBlockRange[] partition;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostDiskPartitionBlockRange : DynamicData {
        
        public int partition;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partitionSpecified;
        
        public string type;
        
        public HostDiskDimensionsLba start;
        
        public HostDiskDimensionsLba end;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostConfigManager : DynamicData {
        
        public ManagedObjectReference cpuScheduler;
        
        public ManagedObjectReference datastoreSystem;
        
        public ManagedObjectReference memoryManager;
        
        public ManagedObjectReference storageSystem;
        
        public ManagedObjectReference networkSystem;
        
        public ManagedObjectReference vmotionSystem;
        
        public ManagedObjectReference serviceSystem;
        
        public ManagedObjectReference firewallSystem;
        
        public ManagedObjectReference advancedOption;
        
        public ManagedObjectReference diagnosticSystem;
        
        public ManagedObjectReference autoStartManager;
        
        public ManagedObjectReference snmpSystem;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class DiagnosticManagerBundleInfo : DynamicData {
        
        public ManagedObjectReference system;
        
        public string url;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ObjectContent : DynamicData {
        
        public ManagedObjectReference obj;
        
        [System.Xml.Serialization.XmlElementAttribute("propSet")]
        public DynamicProperty[] propSet;
        
        [System.Xml.Serialization.XmlElementAttribute("missingSet")]
        public MissingProperty[] missingSet;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ClusterDrsMigration : DynamicData {
        
        public string key;
        
        public System.DateTime time;
        
        public ManagedObjectReference vm;
        
        public int cpuLoad;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuLoadSpecified;
        
        public long memoryLoad;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryLoadSpecified;
        
        public ManagedObjectReference source;
        
        public int sourceCpuLoad;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sourceCpuLoadSpecified;
        
        public long sourceMemoryLoad;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sourceMemoryLoadSpecified;
        
        public ManagedObjectReference destination;
        
        public int destinationCpuLoad;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destinationCpuLoadSpecified;
        
        public long destinationMemoryLoad;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destinationMemoryLoadSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ClusterDrsRecommendation : DynamicData {
        
        public string key;
        
        public int rating;
        
        public string reason;
        
        public string reasonText;
        
        /// <summary>
        /// Each migration is written as its own migrationList element under the recommendation, in
        /// array order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("migrationList")]
        public ClusterDrsMigration[] migrationList;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostVmfsSpec : DynamicData {
        
        public HostScsiDiskPartition extent;
        
        public int blockSizeMb;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blockSizeMbSpecified;
        
        public int majorVersion;
        
        public string volumeName;
    }
    
    /// <summary>
    /// Lets VmfsDatastoreOption.spec, which is typed as this base, carry either a create or an
    /// extend spec, identified in the XML by xsi:type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmfsDatastoreCreateSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmfsDatastoreExtendSpec))]
    public class VmfsDatastoreSpec : DynamicData {
        
        public string diskUuid;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmfsDatastoreCreateSpec : VmfsDatastoreSpec {
        
        public HostDiskPartitionSpec partition;
        
        public HostVmfsSpec vmfs;
        
        [System.Xml.Serialization.XmlElementAttribute("extent")]
        public HostScsiDiskPartition[] extent;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmfsDatastoreExtendSpec : VmfsDatastoreSpec {
        
        public HostDiskPartitionSpec partition;
        
        [System.Xml.Serialization.XmlElementAttribute("extent")]
        public HostScsiDiskPartition[] extent;
    }
    
    /// <summary>
    /// Registers all three option subclasses so that VmfsDatastoreOption.info can hold any of them.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmfsDatastoreAllExtentOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmfsDatastoreMultipleExtentOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmfsDatastoreSingleExtentOption))]
    public class VmfsDatastoreBaseOption : DynamicData {
        
        public HostDiskPartitionLayout layout;
    }
    
    /// <summary>
    /// VmfsDatastoreAllExtentOption derives from this class, so an instance of it also passes a
    /// type test for VmfsDatastoreSingleExtentOption. Test for the derived class first when
    /// branching on type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmfsDatastoreAllExtentOption))]
    public class VmfsDatastoreSingleExtentOption : VmfsDatastoreBaseOption {
        
        public HostDiskPartitionBlockRange vmfsExtent;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmfsDatastoreAllExtentOption : VmfsDatastoreSingleExtentOption {
    }
    
    /// <summary>
    /// vmfsExtent is flattened into repeated vmfsExtent elements.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmfsDatastoreMultipleExtentOption : VmfsDatastoreBaseOption {
        
        [System.Xml.Serialization.XmlElementAttribute("vmfsExtent")]
        public HostDiskPartitionBlockRange[] vmfsExtent;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmfsDatastoreOption : DynamicData {
        
        public VmfsDatastoreBaseOption info;
        
        public VmfsDatastoreSpec spec;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostDiagnosticPartitionCreateOption : DynamicData {
        
        public string storageType;
        
        public string diagnosticType;
        
        public HostScsiDisk disk;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AlarmState : DynamicData {
        
        public string key;
        
        public ManagedObjectReference entity;
        
        public ManagedObjectReference alarm;
        
        public ManagedEntityStatus overallStatus;
        
        public System.DateTime time;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class PerfCounterInfo : DynamicData {
        
        public int key;
        
        public ElementDescription nameInfo;
        
        public ElementDescription groupInfo;
        
        public ElementDescription unitInfo;
        
        public PerfSummaryType rollupType;
        
        public PerfStatsType statsType;
        
        [System.Xml.Serialization.XmlElementAttribute("associatedCounterId")]
        public int[] associatedCounterId;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class DiagnosticManagerLogDescriptor : DynamicData {
        
        public string key;
        
        public string fileName;
        
        public string creator;
        
        public string format;
        
        public string mimeType;
        
        public Description info;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class PerfInterval : DynamicData {
        
        public int samplingPeriod;
        
        public string name;
        
        public int length;
    }
    
    /// <summary>
    /// Registering TraversalSpec lets a selectSet typed as SelectionSpec mix plain name-only
    /// entries with nested TraversalSpecs. Because a TraversalSpec holds more SelectionSpecs, the
    /// nesting can go arbitrarily deep, and a cycle of object references makes serialization fail.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TraversalSpec))]
    public class SelectionSpec : DynamicData {
        
        public string name;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class TraversalSpec : SelectionSpec {
        
        public string type;
        
        public string path;
        
        /// <summary>
        /// skip is written only when skipSpecified is true. Otherwise the element is omitted.
        /// </summary>
        public bool skip;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool skipSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("selectSet")]
        public SelectionSpec[] selectSet;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ObjectSpec : DynamicData {
        
        public ManagedObjectReference obj;
        
        public bool skip;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool skipSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("selectSet")]
        public SelectionSpec[] selectSet;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class PropertyFilterSpec : DynamicData {
        
        [System.Xml.Serialization.XmlElementAttribute("propSet")]
        public PropertySpec[] propSet;
        
        [System.Xml.Serialization.XmlElementAttribute("objectSet")]
        public ObjectSpec[] objectSet;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class PropertySpec : DynamicData {
        
        public string type;
        
        public bool all;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("pathSet")]
        public string[] pathSet;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class Permission : DynamicData {
        
        public ManagedObjectReference entity;
        
        public string principal;
        
        public bool group;
        
        public int roleId;
        
        public bool propagate;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class PhysicalNicHintInfo : DynamicData {
        
        public string device;
        
        [System.Xml.Serialization.XmlElementAttribute("subnet")]
        public PhysicalNicIpHint[] subnet;
        
        [System.Xml.Serialization.XmlElementAttribute("network")]
        public PhysicalNicNameHint[] network;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNicIpHint))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNicNameHint))]
    public class PhysicalNicHint : DynamicData {
        
        public int vlanId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vlanIdSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class PhysicalNicIpHint : PhysicalNicHint {
        
        public string ipSubnet;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class PhysicalNicNameHint : PhysicalNicHint {
        
        public string network;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class PerfQuerySpec : DynamicData {
        
        public ManagedObjectReference entity;
        
        public System.DateTime startTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startTimeSpecified;
        
        public System.DateTime endTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endTimeSpecified;
        
        public int maxSample;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSampleSpecified;
        
        /// <summary>
        /// Each PerfMetricId becomes its own metricId element under the query spec.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("metricId")]
        public PerfMetricId[] metricId;
        
        public int intervalId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool intervalIdSpecified;
        
        public string format;
    }
    
    /// <summary>
    /// Registers nine subclasses, so that HostDatastoreBrowserSearchResults.file can return any of
    /// them and each deserializes as its own class. fileSize and modification are optional through
    /// their flags.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmLogFileInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FolderFileInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FloppyImageFileInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmNvramFileInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmSnapshotFileInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmConfigFileInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TemplateConfigFileInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IsoImageFileInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmDiskFileInfo))]
    public class FileInfo : DynamicData {
        
        public string path;
        
        public long fileSize;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileSizeSpecified;
        
        public System.DateTime modification;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modificationSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class FolderFileInfo : FileInfo {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class FloppyImageFileInfo : FileInfo {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmNvramFileInfo : FileInfo {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmSnapshotFileInfo : FileInfo {
    }
    
    /// <summary>
    /// TemplateConfigFileInfo derives from this class, so a template config also satisfies a
    /// VmConfigFileInfo type test. configVersion is optional.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TemplateConfigFileInfo))]
    public class VmConfigFileInfo : FileInfo {
        
        public int configVersion;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool configVersionSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class TemplateConfigFileInfo : VmConfigFileInfo {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmLogFileInfo : FileInfo {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class IsoImageFileInfo : FileInfo {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmDiskFileInfo : FileInfo {
        
        public string diskType;
        
        public long capacityKb;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacityKbSpecified;
        
        public int hardwareVersion;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hardwareVersionSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostDatastoreBrowserSearchResults : DynamicData {
        
        public ManagedObjectReference datastore;
        
        public string folderPath;
        
        [System.Xml.Serialization.XmlElementAttribute("file")]
        public FileInfo[] file;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineConfigOptionDescriptor : DynamicData {
        
        public string key;
        
        public string description;
        
        [System.Xml.Serialization.XmlElementAttribute("host")]
        public ManagedObjectReference[] host;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class DatastoreHostMount : DynamicData {
        
        public ManagedObjectReference key;
        
        public HostMountInfo mountInfo;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AuthorizationRole : DynamicData {
        
        public int roleId;
        
        public bool system;
        
        public string name;
        
        public Description info;
        
        [System.Xml.Serialization.XmlElementAttribute("privilege")]
        public string[] privilege;
    }
    
    /// <summary>
    /// PosixUserSearchResult is registered so that results typed as the base can come back as the
    /// subclass.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PosixUserSearchResult))]
    public class UserSearchResult : DynamicData {
        
        public string principal;
        
        public string fullName;
        
        public bool group;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class PosixUserSearchResult : UserSearchResult {
        
        public int id;
        
        public bool shellAccess;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shellAccessSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class UserSession : DynamicData {
        
        public string key;
        
        public string userName;
        
        public string fullName;
        
        public System.DateTime loginTime;
        
        public System.DateTime lastActiveTime;
        
        public string locale;
        
        public string messageLocale;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ClusterHostRecommendation : DynamicData {
        
        public ManagedObjectReference host;
        
        public int rating;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class LicenseAvailabilityInfo : DynamicData {
        
        public LicenseFeatureInfo feature;
        
        public int total;
        
        public int available;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostVMotionCompatibility : DynamicData {
        
        public ManagedObjectReference host;
        
        [System.Xml.Serialization.XmlElementAttribute("compatibility")]
        public string[] compatibility;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class CustomFieldDef : DynamicData {
        
        public int key;
        
        public string name;
        
        public string type;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AuthorizationPrivilege : DynamicData {
        
        public string privId;
        
        public bool onParent;
        
        public string name;
        
        public string privGroupName;
    }
}
