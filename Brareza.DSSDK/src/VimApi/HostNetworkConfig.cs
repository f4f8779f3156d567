/*
 * Plain data classes that XmlSerializer reads and writes as XML in the urn:vim2 namespace. They
 * cover host network settings, service entry points, datastore file queries, licensing, VM
 * placement targets and alarm definitions. None of them has methods; each holds only public
 * fields, and the field names become element names, so renaming a field changes what goes on the
 * wire. An array marked XmlElement is written as repeated sibling elements with no wrapper. Base
 * classes list their subclasses with XmlInclude, so a base-typed field can carry a derived
 * instance. Optional value fields are paired with an ignored bool ...Specified that decides
 * whether the element is written.
 */
namespace VimApi {
    using System.Xml.Serialization;

    
    /// <summary>
    /// Both fields are value types with no Specified companion, so both are written even on a
    /// default instance. That instance sends DateTime.MinValue as an xs:dateTime string and 0 for
    /// interval, and on reading, a missing element is indistinguishable from an explicit zero.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class PerfSampleInfo : DynamicData {
        
        public System.DateTime timestamp;
        
        public int interval;
    }

    
    /// <summary>
    /// Each array here is unwrapped: two entries in vswitch become two sibling vswitch elements,
    /// and a null or empty array writes nothing. After a round trip, an empty array and a null one
    /// therefore look the same. A null dnsConfig or route field is left out of the output.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostNetworkConfig : DynamicData {
        
        [System.Xml.Serialization.XmlElementAttribute("vswitch")]
        public HostVirtualSwitchConfig[] vswitch;
        
        [System.Xml.Serialization.XmlElementAttribute("portgroup")]
        public HostPortGroupConfig[] portgroup;
        
        [System.Xml.Serialization.XmlElementAttribute("pnic")]
        public PhysicalNicConfig[] pnic;
        
        [System.Xml.Serialization.XmlElementAttribute("vnic")]
        public HostVirtualNicConfig[] vnic;
        
        /// <summary>
        /// consoleVnic has the same element type as vnic; only the element name keeps the two lists
        /// apart in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("consoleVnic")]
        public HostVirtualNicConfig[] consoleVnic;
        
        public HostDnsConfig dnsConfig;
        
        /// <summary>
        /// ipRouteConfig and consoleIpRouteConfig share HostIpRouteConfig, so swapping the two
        /// field names would silently swap which route the XML describes.
        /// </summary>
        public HostIpRouteConfig ipRouteConfig;
        
        public HostIpRouteConfig consoleIpRouteConfig;
    }

    
    /// <summary>
    /// changeOperation is a plain string with no enum behind it, so this class accepts any value
    /// and misspellings pass through serialization unchecked.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostVirtualSwitchConfig : DynamicData {
        
        public string changeOperation;
        
        public string name;
        
        public HostVirtualSwitchSpec spec;
    }

    /// <summary>
    /// numPorts has no Specified flag, so it is written even when left at 0; a spec built without
    /// setting it sends numPorts 0.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostVirtualSwitchSpec : DynamicData {
        
        public int numPorts;
        
        public HostVirtualSwitchBridge bridge;
        
        public HostNetworkPolicy policy;
    }

    /// <summary>
    /// The XmlInclude list lets the bridge field of HostVirtualSwitchSpec hold any of the three
    /// subclasses, written with an xsi:type naming the subclass. Without the matching include,
    /// XmlSerializer rejects a subclass instance as an unexpected type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVirtualSwitchAutoBridge))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVirtualSwitchBondBridge))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVirtualSwitchSimpleBridge))]
    public class HostVirtualSwitchBridge : DynamicData {
    }

    /// <summary>
    /// There are no fields, so the chosen bridge kind is carried only by the xsi:type name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostVirtualSwitchAutoBridge : HostVirtualSwitchBridge {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostVirtualSwitchBondBridge : HostVirtualSwitchBridge {
        
        /// <summary>
        /// Unlike HostVirtualSwitchSimpleBridge, which takes one nicDevice string, this takes a
        /// list. Three device names produce three nicDevice elements in array order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("nicDevice")]
        public string[] nicDevice;
        
        public HostVirtualSwitchBeaconConfig beacon;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostVirtualSwitchBeaconConfig : DynamicData {
        
        /// <summary>
        /// interval is written even when 0, because there is no Specified flag to suppress it.
        /// </summary>
        public int interval;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostVirtualSwitchSimpleBridge : HostVirtualSwitchBridge {
        
        public string nicDevice;
    }

    /// <summary>
    /// HostVirtualSwitchSpec and HostPortGroupSpec both use this type. Each of the four
    /// sub-policies is a reference, and a null one produces no element, so a caller can send only
    /// the parts it sets.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostNetworkPolicy : DynamicData {
        
        public HostNetworkSecurityPolicy security;
        
        public HostNicTeamingPolicy nicTeaming;
        
        public HostNetOffloadCapabilities offloadPolicy;
        
        public HostNetworkTrafficShapingPolicy shapingPolicy;
    }

    /// <summary>
    /// Each bool is written only when its Specified twin is true. For example, allowPromiscuous =
    /// false with allowPromiscuousSpecified left false omits the element, while setting the twin to
    /// true writes allowPromiscuous as false. On reading, the serializer sets the twin when the
    /// element is present, which tells an explicit false apart from an absent one.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostNetworkSecurityPolicy : DynamicData {
        
        public bool allowPromiscuous;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowPromiscuousSpecified;
        
        public bool macChanges;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool macChangesSpecified;
        
        public bool forgedTransmits;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forgedTransmitsSpecified;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostNicTeamingPolicy : DynamicData {
        
        /// <summary>
        /// policy is free text; nothing here restricts its values. It is omitted when null.
        /// </summary>
        public string policy;
        
        public bool reversePolicy;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reversePolicySpecified;
        
        public bool notifySwitches;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notifySwitchesSpecified;
        
        public bool rollingOrder;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rollingOrderSpecified;
        
        /// <summary>
        /// failureCriteria and nicOrder are nested references and are left out when null.
        /// </summary>
        public HostNicFailureCriteria failureCriteria;
        
        public HostNicOrderPolicy nicOrder;
    }

    /// <summary>
    /// checkSpeed is a string, while speed is an int guarded by speedSpecified. Setting speed = 100
    /// without speedSpecified = true sends no speed element at all; the same rule applies to
    /// percentage and each check flag.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostNicFailureCriteria : DynamicData {
        
        public string checkSpeed;
        
        public int speed;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool speedSpecified;
        
        public bool checkDuplex;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool checkDuplexSpecified;
        
        public bool fullDuplex;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fullDuplexSpecified;
        
        public bool checkErrorPercent;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool checkErrorPercentSpecified;
        
        public int percentage;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percentageSpecified;
        
        public bool checkBeacon;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool checkBeaconSpecified;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostNicOrderPolicy : DynamicData {
        
        /// <summary>
        /// The two unwrapped arrays keep their element order, so the order of names in activeNic is
        /// the order written to the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("activeNic")]
        public string[] activeNic;
        
        [System.Xml.Serialization.XmlElementAttribute("standbyNic")]
        public string[] standbyNic;
    }

    /// <summary>
    /// Each capability bool follows the Specified pattern: it is left out unless its twin is set to
    /// true.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostNetOffloadCapabilities : DynamicData {
        
        public bool csumOffload;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool csumOffloadSpecified;
        
        public bool tcpSegmentation;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tcpSegmentationSpecified;
        
        public bool zeroCopyXmit;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zeroCopyXmitSpecified;
    }

    /// <summary>
    /// The three long values and enabled each need their Specified twin set before they are
    /// written. The class stores the numbers as given and does no unit conversion or range check.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostNetworkTrafficShapingPolicy : DynamicData {
        
        public bool enabled;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enabledSpecified;
        
        public long averageBandwidth;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool averageBandwidthSpecified;
        
        public long peakBandwidth;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool peakBandwidthSpecified;
        
        public long burstSize;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool burstSizeSpecified;
    }

    /// <summary>
    /// The port group's identity lives in spec.name; this wrapper only adds the changeOperation
    /// text.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostPortGroupConfig : DynamicData {
        
        public string changeOperation;
        
        public HostPortGroupSpec spec;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostPortGroupSpec : DynamicData {
        
        public string name;
        
        /// <summary>
        /// vlanId has no Specified flag and is written even when 0.
        /// </summary>
        public int vlanId;
        
        /// <summary>
        /// vswitchName links to a switch by name only; nothing here checks it against any
        /// HostVirtualSwitchConfig.name.
        /// </summary>
        public string vswitchName;
        
        public HostNetworkPolicy policy;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class PhysicalNicConfig : DynamicData {
        
        /// <summary>
        /// The device string is the only key naming which physical NIC the spec applies to.
        /// </summary>
        public string device;
        
        public PhysicalNicSpec spec;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class PhysicalNicSpec : DynamicData {
        
        /// <summary>
        /// ip and linkSpeed are independent references; either may be null and is then omitted.
        /// </summary>
        public HostIpConfig ip;
        
        public PhysicalNicLinkInfo linkSpeed;
    }

    /// <summary>
    /// dhcp is written even when false. The address strings are not parsed or validated, and
    /// nothing stops them from being set while dhcp is true.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostIpConfig : DynamicData {
        
        public bool dhcp;
        
        public string ipAddress;
        
        public string subnetMask;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class PhysicalNicLinkInfo : DynamicData {
        
        /// <summary>
        /// speedMb and duplex have no Specified flags, so a new instance sends 0 and false.
        /// </summary>
        public int speedMb;
        
        public bool duplex;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostVirtualNicConfig : DynamicData {
        
        public string changeOperation;
        
        public string device;
        
        /// <summary>
        /// portgroup is a plain name string and is not tied to a HostPortGroupConfig object.
        /// </summary>
        public string portgroup;
        
        public HostVirtualNicSpec spec;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostVirtualNicSpec : DynamicData {
        
        public HostIpConfig ip;
        
        /// <summary>
        /// mac is carried as text with no format check.
        /// </summary>
        public string mac;
    }

    /// <summary>
    /// address and searchDomain are unwrapped string arrays, written in array order. dhcp is
    /// written even when false.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostDnsConfig : DynamicData {
        
        public bool dhcp;
        
        public string virtualNicDevice;
        
        public string hostName;
        
        public string domainName;
        
        [System.Xml.Serialization.XmlElementAttribute("address")]
        public string[] address;
        
        [System.Xml.Serialization.XmlElementAttribute("searchDomain")]
        public string[] searchDomain;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostIpRouteConfig : DynamicData {
        
        /// <summary>
        /// Both route fields are strings and are omitted when null.
        /// </summary>
        public string defaultGateway;
        
        public string gatewayDevice;
    }

    /// <summary>
    /// Apart from about, every field is a ManagedObjectReference. Whichever fields are null on
    /// serialization are simply absent from the XML.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ServiceContent : DynamicData {
        
        public ManagedObjectReference rootFolder;
        
        public ManagedObjectReference propertyCollector;
        
        public AboutInfo about;
        
        public ManagedObjectReference setting;
        
        public ManagedObjectReference userDirectory;
        
        public ManagedObjectReference sessionManager;
        
        public ManagedObjectReference authorizationManager;
        
        public ManagedObjectReference perfManager;
        
        public ManagedObjectReference scheduledTaskManager;
        
        public ManagedObjectReference alarmManager;
        
        public ManagedObjectReference eventManager;
        
        public ManagedObjectReference taskManager;
        
        public ManagedObjectReference customizationSpecManager;
        
        public ManagedObjectReference customFieldsManager;
        
        public ManagedObjectReference accountManager;
        
        public ManagedObjectReference diagnosticManager;
        
        public ManagedObjectReference licenseManager;
        
        public ManagedObjectReference searchIndex;
    }

    /// <summary>
    /// All version fields are strings, so an ordinal comparison of version would put "10" before
    /// "9"; any numeric ordering must parse them first.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AboutInfo : DynamicData {
        
        public string name;
        
        public string fullName;
        
        public string vendor;
        
        public string version;
        
        public string build;
        
        public string localeVersion;
        
        public string localeBuild;
        
        public string osType;
        
        public string productLineId;
        
        public string apiType;
        
        public string apiVersion;
    }

    /// <summary>
    /// query holds FileQuery instances of any included subclass, each written as a query element
    /// with its own xsi:type. The two optional bools are sent only when their Specified twins are
    /// true.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostDatastoreBrowserSearchSpec : DynamicData {
        
        [System.Xml.Serialization.XmlElementAttribute("query")]
        public FileQuery[] query;
        
        public FileQueryFlags details;
        
        public bool searchCaseInsensitive;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool searchCaseInsensitiveSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("matchPattern")]
        public string[] matchPattern;
        
        public bool sortFoldersFirst;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sortFoldersFirstSpecified;
    }

    /// <summary>
    /// Nine subclasses are listed so that the query array of HostDatastoreBrowserSearchSpec can
    /// hold any of them. TemplateConfigFileQuery appears here and again on VmConfigFileQuery, so
    /// both base-typed fields accept it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmDiskFileQuery))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmConfigFileQuery))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TemplateConfigFileQuery))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmSnapshotFileQuery))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmNvramFileQuery))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FloppyImageFileQuery))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmLogFileQuery))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FolderFileQuery))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IsoImageFileQuery))]
    public class FileQuery : DynamicData {
    }

    /// <summary>
    /// The repeated include of TemplateConfigFileQuery lets a field typed VmConfigFileQuery carry
    /// the template subclass as well.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TemplateConfigFileQuery))]
    public class VmConfigFileQuery : FileQuery {
        
        public VmConfigFileQueryFilter filter;
        
        public VmConfigFileQueryFlags details;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmConfigFileQueryFilter : DynamicData {
        
        /// <summary>
        /// Each int in matchConfigVersion becomes one matchConfigVersion element; a null or empty
        /// array writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("matchConfigVersion")]
        public int[] matchConfigVersion;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmConfigFileQueryFlags : DynamicData {
        
        /// <summary>
        /// configVersion has no Specified flag, so false is sent explicitly rather than omitted.
        /// </summary>
        public bool configVersion;
    }

    /// <summary>
    /// This class adds no fields and inherits filter and details; only its xsi:type name
    /// distinguishes it from its parent.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class TemplateConfigFileQuery : VmConfigFileQuery {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmDiskFileQuery : FileQuery {
        
        /// <summary>
        /// filter and details are separate references, so either can be null and left out.
        /// </summary>
        public VmDiskFileQueryFilter filter;
        
        public VmDiskFileQueryFlags details;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmDiskFileQueryFilter : DynamicData {
        
        /// <summary>
        /// diskType holds names as strings, while matchHardwareVersion holds ints; both are
        /// unwrapped arrays.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("diskType")]
        public string[] diskType;
        
        [System.Xml.Serialization.XmlElementAttribute("matchHardwareVersion")]
        public int[] matchHardwareVersion;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmDiskFileQueryFlags : DynamicData {
        
        /// <summary>
        /// All three flags are written, including false values, because none has a Specified twin.
        /// </summary>
        public bool diskType;
        
        public bool capacityKb;
        
        public bool hardwareVersion;
    }

    /// <summary>
    /// This class and the FileQuery subclasses below it up to IsoImageFileQuery have no fields; the
    /// query kind travels only as the xsi:type name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmSnapshotFileQuery : FileQuery {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmNvramFileQuery : FileQuery {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class FloppyImageFileQuery : FileQuery {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmLogFileQuery : FileQuery {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class FolderFileQuery : FileQuery {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class IsoImageFileQuery : FileQuery {
    }

    /// <summary>
    /// Each flag is written even when false; there is no way here to omit one.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class FileQueryFlags : DynamicData {
        
        public bool fileType;
        
        public bool fileSize;
        
        public bool modification;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostVMotionConfig : DynamicData {
        
        /// <summary>
        /// vmotionNicKey is text, and enabled is written even when false.
        /// </summary>
        public string vmotionNicKey;
        
        public bool enabled;
    }

    /// <summary>
    /// A LicenseSource-typed field can carry either listed subclass, and the chosen one is written
    /// with its xsi:type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseServerSource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LocalLicenseSource))]
    public class LicenseSource : DynamicData {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class LicenseServerSource : LicenseSource {
        
        public string licenseServer;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class LocalLicenseSource : LicenseSource {
        
        /// <summary>
        /// licenseKeys is a single string, not an array, so several keys must fit in that one
        /// value.
        /// </summary>
        public string licenseKeys;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class LicenseUsageInfo : DynamicData {
        
        /// <summary>
        /// source is typed as the base class, so it is read back as whichever subclass the xsi:type
        /// names.
        /// </summary>
        public LicenseSource source;
        
        /// <summary>
        /// sourceAvailable is written even when false.
        /// </summary>
        public bool sourceAvailable;
        
        [System.Xml.Serialization.XmlElementAttribute("reservationInfo")]
        public LicenseReservationInfo[] reservationInfo;
        
        [System.Xml.Serialization.XmlElementAttribute("featureInfo")]
        public LicenseFeatureInfo[] featureInfo;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class LicenseReservationInfo : DynamicData {
        
        public string key;
        
        /// <summary>
        /// state has no Specified flag, so the enum is written even on a new instance, which holds
        /// the default value of that enum type.
        /// </summary>
        public LicenseReservationInfoState state;
        
        public int required;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class LicenseFeatureInfo : DynamicData {
        
        public string key;
        
        public string featureName;
        
        public LicenseFeatureInfoState state;
        
        /// <summary>
        /// Unlike LicenseReservationInfo.state, this state is sent only when stateSpecified is
        /// true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stateSpecified;
        
        public string costUnit;
    }

    /// <summary>
    /// Both fields are plain strings; this class reads or writes no file.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class SessionManagerLocalTicket : DynamicData {
        
        public string userName;
        
        public string passwordFilePath;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ConfigTarget : DynamicData {
        
        /// <summary>
        /// The three counts have no Specified flags, so each is written even when 0.
        /// </summary>
        public int numCpus;
        
        public int numCpuCores;
        
        public int numNumaNodes;
        
        /// <summary>
        /// Each of the ten device arrays below is unwrapped, producing repeated elements named
        /// after the field.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("datastore")]
        public VirtualMachineDatastoreInfo[] datastore;
        
        [System.Xml.Serialization.XmlElementAttribute("network")]
        public VirtualMachineNetworkInfo[] network;
        
        [System.Xml.Serialization.XmlElementAttribute("cdRom")]
        public VirtualMachineCdromInfo[] cdRom;
        
        [System.Xml.Serialization.XmlElementAttribute("serial")]
        public VirtualMachineSerialInfo[] serial;
        
        [System.Xml.Serialization.XmlElementAttribute("parallel")]
        public VirtualMachineParallelInfo[] parallel;
        
        [System.Xml.Serialization.XmlElementAttribute("floppy")]
        public VirtualMachineFloppyInfo[] floppy;
        
        [System.Xml.Serialization.XmlElementAttribute("legacyNetworkInfo")]
        public VirtualMachineLegacyNetworkSwitchInfo[] legacyNetworkInfo;
        
        [System.Xml.Serialization.XmlElementAttribute("scsiPassthrough")]
        public VirtualMachineScsiPassthroughInfo[] scsiPassthrough;
        
        [System.Xml.Serialization.XmlElementAttribute("scsiDisk")]
        public VirtualMachineScsiDiskDeviceInfo[] scsiDisk;
        
        [System.Xml.Serialization.XmlElementAttribute("ideDisk")]
        public VirtualMachineIdeDiskDeviceInfo[] ideDisk;
        
        /// <summary>
        /// maxMemMBOptimalPerf is an int with no Specified flag and is written even at 0.
        /// </summary>
        public int maxMemMBOptimalPerf;
        
        public ResourcePoolRuntimeInfo resourcePool;
        
        public bool autoVmotion;
        
        /// <summary>
        /// autoVmotion is written only when this flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoVmotionSpecified;
    }

    /// <summary>
    /// Ten subclasses are listed, including the disk subclasses that derive through
    /// VirtualMachineDiskDeviceInfo, so a field typed VirtualMachineTargetInfo can carry any of
    /// them.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineSerialInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineFloppyInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineDatastoreInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineParallelInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineNetworkInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineIdeDiskDeviceInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineDiskDeviceInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineScsiDiskDeviceInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineScsiPassthroughInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineCdromInfo))]
    public class VirtualMachineTargetInfo : DynamicData {
        
        public string name;
        
        /// <summary>
        /// configurationTag is an unwrapped string array shared by every subclass.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("configurationTag")]
        public string[] configurationTag;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineDatastoreInfo : VirtualMachineTargetInfo {
        
        public DatastoreSummary datastore;
        
        public DatastoreCapability capability;
        
        /// <summary>
        /// maxFileSize is a long and is written even when 0; mode is free text.
        /// </summary>
        public long maxFileSize;
        
        public string mode;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class DatastoreSummary : DynamicData {
        
        public ManagedObjectReference datastore;
        
        public string name;
        
        public string url;
        
        /// <summary>
        /// capacity and freeSpace are longs without Specified flags, so both are written.
        /// multipleHostAccess is sent only when multipleHostAccessSpecified is true.
        /// </summary>
        public long capacity;
        
        public long freeSpace;
        
        public bool accessible;
        
        public bool multipleHostAccess;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool multipleHostAccessSpecified;
        
        public string type;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class DatastoreCapability : DynamicData {
        
        /// <summary>
        /// All three capability bools are written, false included.
        /// </summary>
        public bool directoryHierarchySupported;
        
        public bool rawDiskMappingsSupported;
        
        public bool perFileThinProvisioningSupported;
    }

    /// <summary>
    /// VirtualMachineFloppyInfo, VirtualMachineParallelInfo, VirtualMachineSerialInfo and
    /// VirtualMachineCdromInfo add nothing to the base name and tags; only the xsi:type tells them
    /// apart.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineFloppyInfo : VirtualMachineTargetInfo {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineParallelInfo : VirtualMachineTargetInfo {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineNetworkInfo : VirtualMachineTargetInfo {
        
        /// <summary>
        /// network is null-omitted like any other reference field.
        /// </summary>
        public NetworkSummary network;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class NetworkSummary : DynamicData {
        
        /// <summary>
        /// accessible is written even when false.
        /// </summary>
        public ManagedObjectReference network;
        
        public string name;
        
        public bool accessible;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineSerialInfo : VirtualMachineTargetInfo {
    }

    /// <summary>
    /// capacity is sent only when capacitySpecified is true. The vm array lists every referencing
    /// machine as a separate vm element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineScsiDiskDeviceInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineIdeDiskDeviceInfo))]
    public class VirtualMachineDiskDeviceInfo : VirtualMachineTargetInfo {
        
        public long capacity;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacitySpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("vm")]
        public ManagedObjectReference[] vm;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineScsiDiskDeviceInfo : VirtualMachineDiskDeviceInfo {
        
        /// <summary>
        /// disk is typed HostScsiDisk, so a plain ScsiLun instance cannot be stored in it.
        /// </summary>
        public HostScsiDisk disk;
    }

    /// <summary>
    /// HostScsiDisk is listed here as well as on ScsiLun, so a field typed HostDevice can hold
    /// either subclass.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScsiLun))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostScsiDisk))]
    public class HostDevice : DynamicData {
        
        public string deviceName;
        
        public string deviceType;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostScsiDisk))]
    public class ScsiLun : HostDevice {
        
        public string key;
        
        public string uuid;
        
        public string canonicalName;
        
        public string lunType;
        
        public string vendor;
        
        public string model;
        
        public string revision;
        
        /// <summary>
        /// scsiLevel and queueDepth are written only when their Specified twins are true.
        /// </summary>
        public int scsiLevel;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scsiLevelSpecified;
        
        public string serialNumber;
        
        public ScsiLunDurableName durableName;
        
        public int queueDepth;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool queueDepthSpecified;
        
        /// <summary>
        /// operationalState holds states as strings, one element each.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("operationalState")]
        public string[] operationalState;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostScsiDisk : ScsiLun {
        
        /// <summary>
        /// This capacity is an HostDiskDimensionsLba object, not the long capacity of
        /// VirtualMachineDiskDeviceInfo. No size is computed from blockSize and block; multiplying
        /// 512 by 2,097,152 gives 1,073,741,824, and because block is long, C# does that arithmetic
        /// in long.
        /// </summary>
        public HostDiskDimensionsLba capacity;
        
        public string devicePath;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostDiskDimensionsLba : DynamicData {
        
        public int blockSize;
        
        public long block;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ScsiLunDurableName : DynamicData {
        
        /// <summary>
        /// The @ prefix lets the C# keyword serve as the field name; the element is written as
        /// namespace.
        /// </summary>
        public string @namespace;
        
        public sbyte namespaceId;
        
        /// <summary>
        /// Each sbyte in data is written as its own data element holding a signed decimal, so a
        /// byte of 200 appears as -56 and must be reinterpreted as unsigned if raw bytes are
        /// wanted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("data")]
        public sbyte[] data;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineIdeDiskDeviceInfo : VirtualMachineDiskDeviceInfo {
        
        /// <summary>
        /// Each partition becomes its own partitionTable element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("partitionTable")]
        public VirtualMachineIdeDiskDevicePartitionInfo[] partitionTable;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineIdeDiskDevicePartitionInfo : DynamicData {
        
        public int id;
        
        /// <summary>
        /// capacity here is an int, unlike the long capacity fields elsewhere, so it tops out at
        /// 2,147,483,647.
        /// </summary>
        public int capacity;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineCdromInfo : VirtualMachineTargetInfo {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineScsiPassthroughInfo : VirtualMachineTargetInfo {
        
        /// <summary>
        /// physicalUnitNumber is an int and is written even when 0.
        /// </summary>
        public string scsiClass;
        
        public string vendor;
        
        public int physicalUnitNumber;
    }

    /// <summary>
    /// This derives from DynamicData rather than VirtualMachineTargetInfo, so it cannot go in a
    /// target-info field and has its own name field.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineLegacyNetworkSwitchInfo : DynamicData {
        
        public string name;
    }

    /// <summary>
    /// A field typed AlarmSpec can also carry an AlarmInfo instance, because of the include.
    /// enabled is written even when false.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmInfo))]
    public class AlarmSpec : DynamicData {
        
        public string name;
        
        public string description;
        
        public bool enabled;
        
        public AlarmExpression expression;
        
        public AlarmAction action;
        
        public AlarmSetting setting;
    }

    /// <summary>
    /// AndAlarmExpression and OrAlarmExpression hold arrays of this base type, so expressions nest
    /// into trees of any depth. Each node is written with an xsi:type naming one of the four
    /// included subclasses.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrAlarmExpression))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StateAlarmExpression))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AndAlarmExpression))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetricAlarmExpression))]
    public class AlarmExpression : DynamicData {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class StateAlarmExpression : AlarmExpression {
        
        public StateAlarmOperator @operator;
        
        public string type;
        
        public string statePath;
        
        public string yellow;
        
        public string red;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class OrAlarmExpression : AlarmExpression {
        
        /// <summary>
        /// For example, an OrAlarmExpression whose array holds one StateAlarmExpression and one
        /// AndAlarmExpression writes two expression children, the second with its own nested
        /// expression list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("expression")]
        public AlarmExpression[] expression;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class MetricAlarmExpression : AlarmExpression {
        
        public MetricAlarmOperator @operator;
        
        public string type;
        
        public PerfMetricId metric;
        
        /// <summary>
        /// yellow and red are sent only when yellowSpecified and redSpecified are true, so a
        /// threshold set without its flag is dropped.
        /// </summary>
        public int yellow;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool yellowSpecified;
        
        public int red;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool redSpecified;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AndAlarmExpression : AlarmExpression {
        
        /// <summary>
        /// Each child is written as an expression element typed by xsi:type; a null or empty array
        /// writes no children.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("expression")]
        public AlarmExpression[] expression;
    }

    /// <summary>
    /// Alarm actions can be a single triggering action or a GroupAlarmAction that holds more
    /// actions, including further groups.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmTriggeringAction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GroupAlarmAction))]
    public class AlarmAction : DynamicData {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AlarmTriggeringAction : AlarmAction {
        
        public Action action;
        
        /// <summary>
        /// The four transition flags have no Specified twins, so all four are written and a false
        /// is sent explicitly.
        /// </summary>
        public bool green2yellow;
        
        public bool yellow2red;
        
        public bool red2yellow;
        
        public bool yellow2green;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class GroupAlarmAction : AlarmAction {
        
        /// <summary>
        /// action is typed as the base class, so one group can mix triggering actions and nested
        /// groups in array order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("action")]
        public AlarmAction[] action;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AlarmSetting : DynamicData {
        
        /// <summary>
        /// Both ints are written even when 0, because neither has a Specified flag.
        /// </summary>
        public int toleranceRange;
        
        public int reportingFrequency;
    }
}
