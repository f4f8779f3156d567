/*
 * Plain data classes that System.Xml.Serialization maps to and from XML elements, all typed in the
 * urn:vma1 namespace. They cover configuration limits, host and virtual machine descriptions,
 * virtual hardware, change and update lists, performance samples, faults and events. They nest by
 * reference: VirtualMachine holds VirtualMachineInfo, GuestInfo, VirtualHardware and
 * VirtualMachineState; VirtualHardware reaches VirtualDisk, VirtualDiskInfo and DiskType;
 * PerfCollection nests PerfSource, PerfSample and PerfStat; EventCollector pairs an EventFilter
 * with an EventCollection. There are no methods and no shared state, so the serializer reads and
 * writes the public fields directly. Optional values follow the XmlSerializer convention of a
 * companion bool named with a Specified suffix, which decides whether the value is written and
 * records whether it was read.
 */
namespace VMware.vma {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class ConfigLimits {
        
        /// <summary>
        /// None of the value-type fields in this class has a Specified companion, so XmlSerializer
        /// writes every one of them. An instance built in code without setting them sends 0 for
        /// each maximum.
        /// </summary>
        public int maxAudio;
        
        public int maxFloppy;
        
        public int maxNet;
        
        public int maxParallel;
        
        public int maxSerial;
        
        public int maxUSBController;
        
        /// <summary>
        /// ideLimits and scsiLimits share one ControllerConfigLimits shape. A null reference here
        /// is left out of the XML rather than written as an empty element.
        /// </summary>
        public ControllerConfigLimits ideLimits;
        
        public ControllerConfigLimits scsiLimits;
        
        /// <summary>
        /// XmlElementAttribute on an array flattens it. Each GuestOSInfo appears as its own
        /// repeated guestOS element directly inside ConfigLimits, with no wrapping list element, in
        /// array order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("guestOS")]
        public GuestOSInfo[] guestOS;
        
        /// <summary>
        /// This uses the same flattened mapping as guestOS, so every vmLimit element becomes one
        /// VMMemoryLimits entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("vmLimit")]
        public VMMemoryLimits[] vmLimit;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class ControllerConfigLimits {
        
        /// <summary>
        /// Both counts are plain ints with no presence flag, so both are always serialized, even
        /// when 0.
        /// </summary>
        public int maxControllers;
        
        public int maxDevicesPerController;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class GuestOSInfo {
        
        /// <summary>
        /// key is the only string here. Like every string field without a Specified flag, it is
        /// written whenever it is non-null and skipped when it is null.
        /// </summary>
        public string key;
        
        public string label;
        
        public bool supported;
        
        public int maxCpu;
        
        /// <summary>
        /// defaultDiskSize is a long while the other numbers here are int, so it can carry values
        /// past int.MaxValue (2,147,483,647) without overflow.
        /// </summary>
        public long defaultDiskSize;
        
        public int defaultColorDepth;
        
        /// <summary>
        /// Enum fields are serialized by member name and, having no flags, are always written. An
        /// untouched field therefore sends whatever the enum's zero value is.
        /// </summary>
        public DiskControllerType defaultDiskControllerType;
        
        public DiskAdapterType defaultSCSIAdapterType;
        
        public GuestOSMemoryInfo memory;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class GuestOSMemoryInfo {
        
        /// <summary>
        /// All four ints are always written. The class imposes no ordering among minMb, defaultMb
        /// and maxMb, so any check such as minMb ≤ defaultMb ≤ maxMb must be made by whoever uses
        /// the values.
        /// </summary>
        public int minHostMb;
        
        public int minMb;
        
        public int maxMb;
        
        public int defaultMb;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class VMMemoryLimits {
        
        /// <summary>
        /// ConfigLimits.vmLimit holds one entry of this pair per element, and nothing here indexes
        /// them by cpuCount. Finding the entry for a given cpuCount means searching the array.
        /// </summary>
        public string key;
        
        public int cpuCount;
        
        public int maxMb;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class VolumeInfo {
        
        /// <summary>
        /// Both strings are written when non-null and omitted when null.
        /// </summary>
        public string key;
        
        public string type;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class MigrationInfo {
        
        /// <summary>
        /// network, ipAddress and gateway have no presence flag and are written whenever they are
        /// non-null. subnet, by contrast, is written only when subnetSpecified is true.
        /// </summary>
        public string network;
        
        public string ipAddress;
        
        public string gateway;
        
        public string subnet;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subnetSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class SystemInfo {
        
        /// <summary>
        /// name, type and version are emitted whenever they are non-null. Only build is optional,
        /// through buildSpecified.
        /// </summary>
        public string name;
        
        public string type;
        
        public string version;
        
        public string build;
        
        /// <summary>
        /// This follows the same convention as MigrationInfo.subnetSpecified: set it together with
        /// build, or the build string is dropped on write.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buildSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class Property {
        
        /// <summary>
        /// Property is a plain string pair reused by VirtualMachineInfo.config,
        /// VirtualMachineInfo.customProperty and GuestInfo.config. Nothing here rejects duplicate
        /// keys, so an array can hold the same key twice.
        /// </summary>
        public string key;
        
        public string val;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class Hardware {
        
        /// <summary>
        /// This is a flattened array, with one CPUInfo per cpu element, sitting beside a single
        /// memory element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("cpu")]
        public CPUInfo[] cpu;
        
        public MemoryInfo memory;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class CPUInfo {
        
        /// <summary>
        /// Every int in this class lacks a presence flag and is always written. A CPUInfo created
        /// in code therefore reports 0 for family, model, stepping and the rest unless they are
        /// filled in.
        /// </summary>
        public string key;
        
        public string description;
        
        public int family;
        
        /// <summary>
        /// features is a single int, and this class does not split it into separate flags.
        /// </summary>
        public int features;
        
        public int id;
        
        public int mhz;
        
        public int model;
        
        public int stepping;
        
        public int type;
        
        public string vendor;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class MemoryInfo {
        
        /// <summary>
        /// As an int, sizeMb cannot exceed 2,147,483,647.
        /// </summary>
        public int sizeMb;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class NetworkInfo {
        
        /// <summary>
        /// device is written only when deviceSpecified is true, whereas key is written whenever it
        /// is non-null.
        /// </summary>
        public string key;
        
        public string device;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class GenericDeviceInfo {
        
        /// <summary>
        /// Four members of this class are optional, each paired with its own Specified flag. A
        /// reader should test those flags before trusting removable, hostdev, file or
        /// bidirectional, because an absent element leaves the field at its default.
        /// </summary>
        public string key;
        
        public string name;
        
        public string type;
        
        /// <summary>
        /// The Specified convention also covers reference-typed members: removable is written only
        /// when removableSpecified is true, even if the object is non-null.
        /// </summary>
        public RemovableDeviceInfo removable;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool removableSpecified;
        
        public string hostdev;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hostdevSpecified;
        
        public string file;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileSpecified;
        
        /// <summary>
        /// For a bool, the flag is the only way to tell an absent value from false. With
        /// bidirectionalSpecified false, the field reads false whether or not the sender meant
        /// false.
        /// </summary>
        public bool bidirectional;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bidirectionalSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class RemovableDeviceInfo {
        
        /// <summary>
        /// Both bools are always written, so an unset instance sends false for each.
        /// </summary>
        public bool startConnected;
        
        public bool allowGuestControls;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class HostState {
        
        /// <summary>
        /// status and detail are free-form strings, and nothing here restricts their values.
        /// </summary>
        public string status;
        
        public string detail;
        
        /// <summary>
        /// bootTime has no presence flag, so it is always written. If never set, it goes out as
        /// DateTime.MinValue, 0001-01-01T00:00:00.
        /// </summary>
        public System.DateTime bootTime;
        
        public string eventCollector;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class HostSpec {
        
        /// <summary>
        /// Every member of HostSpec is optional, so a new instance with no flags set serializes to
        /// an element with no children. For example, port = 443 with portSpecified false writes no
        /// port element.
        /// </summary>
        public int port;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified;
        
        public string userName;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userNameSpecified;
        
        /// <summary>
        /// Like userName and port, password is written only when its own flag, passwordSpecified,
        /// is true.
        /// </summary>
        public string password;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool passwordSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class VirtualMachine {
        
        /// <summary>
        /// VirtualMachine nests VirtualMachineInfo, a GuestInfo array, VirtualHardware and
        /// VirtualMachineState, plus a path string. Each reference is dropped from the XML when it
        /// is null.
        /// </summary>
        public VirtualMachineInfo info;
        
        /// <summary>
        /// Because guestInfo is a flattened array, several guestInfo elements may appear inside one
        /// virtual machine element, and each becomes one GuestInfo.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("guestInfo")]
        public GuestInfo[] guestInfo;
        
        public VirtualHardware hardware;
        
        public VirtualMachineState state;
        
        public string path;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class VirtualMachineInfo {
        
        /// <summary>
        /// The first six strings have no flags and are written whenever they are non-null. Most
        /// fields after them come in value and Specified pairs.
        /// </summary>
        public string uuid;
        
        public string name;
        
        public string guestOS;
        
        public string file;
        
        public string cfgVersion;
        
        public string hwVersion;
        
        /// <summary>
        /// redoLogLocation and suspendDirectory reach the XML only when their Specified flags are
        /// set, regardless of the string value.
        /// </summary>
        public string redoLogLocation;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool redoLogLocationSpecified;
        
        public string suspendDirectory;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool suspendDirectorySpecified;
        
        /// <summary>
        /// disableAcceleration and enableLogging are always written, so leaving them unset sends
        /// false for both.
        /// </summary>
        public bool disableAcceleration;
        
        public bool enableLogging;
        
        /// <summary>
        /// autostart is an enum and cannot be null. autostartSpecified is therefore the only marker
        /// of whether the element was received or will be sent; autostop below works the same way.
        /// </summary>
        public Autostart autostart;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autostartSpecified;
        
        /// <summary>
        /// autostartCompleteAfter and autostartCompleteWhenToolsStarted are independent optional
        /// values, and nothing here prevents both from being specified at once.
        /// </summary>
        public int autostartCompleteAfter;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autostartCompleteAfterSpecified;
        
        public bool autostartCompleteWhenToolsStarted;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autostartCompleteWhenToolsStartedSpecified;
        
        public Autostop autostop;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autostopSpecified;
        
        /// <summary>
        /// This follows the same optional int pattern as autostartCompleteAfter, with its own flag.
        /// </summary>
        public int autostopCompleteAfter;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autostopCompleteAfterSpecified;
        
        /// <summary>
        /// Although tools is a reference, it still needs toolsSpecified set to be written.
        /// </summary>
        public VirtualMachineTools tools;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toolsSpecified;
        
        /// <summary>
        /// customPropertyDef is a single string written whenever it is non-null. It is separate
        /// from the customProperty array below.
        /// </summary>
        public string customPropertyDef;
        
        /// <summary>
        /// config and customProperty both hold Property entries and both flatten into repeated
        /// elements. The two are distinguished only by element name, config versus customProperty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("config")]
        public Property[] config;
        
        [System.Xml.Serialization.XmlElementAttribute("customProperty")]
        public Property[] customProperty;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class GuestInfo {
        
        /// <summary>
        /// hostname and ipAddress are single strings, while per-adapter address lists live in the
        /// net array.
        /// </summary>
        public string hostname;
        
        public string ipAddress;
        
        [System.Xml.Serialization.XmlElementAttribute("net")]
        public GuestNetworkAdapter[] net;
        
        /// <summary>
        /// toolsStatus is an enum with no flag, so it is always written, as is the toolsMounted
        /// bool.
        /// </summary>
        public VirtualMachineToolsStatus toolsStatus;
        
        public bool toolsMounted;
        
        /// <summary>
        /// The three heartbeat ints are always written and are independent values. No ratio of
        /// received to expected is computed here; code that derives one must guard against
        /// heartbeatsExpected being 0.
        /// </summary>
        public int heartbeatSampleInterval;
        
        public int heartbeatsExpected;
        
        public int heartbeatsReceived;
        
        /// <summary>
        /// This uses the same element name as VirtualMachineInfo.config but is a separate Property
        /// array held by this GuestInfo.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("config")]
        public Property[] config;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class GuestNetworkAdapter {
        
        public string key;
        
        public string network;
        
        /// <summary>
        /// ipAddress is a flattened string array: an adapter carrying two ipAddress elements yields
        /// a two-element array.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ipAddress")]
        public string[] ipAddress;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class VirtualMachineTools {
        
        /// <summary>
        /// Every member of VirtualMachineTools is optional, and each bool can be told apart from
        /// false only through its flag.
        /// </summary>
        public string toolsVersion;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toolsVersionSpecified;
        
        /// <summary>
        /// For example, afterPowerOn = true with afterPowerOnSpecified false writes nothing, so the
        /// receiver sees no afterPowerOn element at all.
        /// </summary>
        public bool afterPowerOn;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool afterPowerOnSpecified;
        
        public bool afterResume;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool afterResumeSpecified;
        
        public bool beforeSuspend;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool beforeSuspendSpecified;
        
        public bool beforePowerOff;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool beforePowerOffSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class VirtualHardware {
        
        /// <summary>
        /// cpu and memory are written whenever they are non-null. net and disk additionally need
        /// their Specified flags set.
        /// </summary>
        public VirtualCPUInfo cpu;
        
        public VirtualMemoryInfo memory;
        
        public VirtualNetworkInfo net;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netSpecified;
        
        public VirtualDisk disk;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diskSpecified;
        
        /// <summary>
        /// floppy and cd reuse VirtualDiskInfo, the same shape as the entries in
        /// VirtualDisk.diskInfo. They therefore share fields such as controllerType, controllerId
        /// and deviceNumber.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("floppy")]
        public VirtualDiskInfo[] floppy;
        
        [System.Xml.Serialization.XmlElementAttribute("cd")]
        public VirtualDiskInfo[] cd;
        
        /// <summary>
        /// device holds GenericDeviceInfo entries, one per device element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("device")]
        public GenericDeviceInfo[] device;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class VirtualCPUInfo {
        
        /// <summary>
        /// count is always written, whereas controls is optional through controlsSpecified.
        /// </summary>
        public int count;
        
        public CPUControls controls;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool controlsSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class VirtualMemoryInfo {
        
        /// <summary>
        /// sizeMb is an int with no flag and is always written; controls is optional.
        /// </summary>
        public int sizeMb;
        
        public MemoryControls controls;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool controlsSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class VirtualNetworkInfo {
        
        /// <summary>
        /// adapter is flattened, giving one VirtualNetworkAdapter per adapter element, next to a
        /// single optional controls block.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("adapter")]
        public VirtualNetworkAdapter[] adapter;
        
        public NetworkControls controls;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool controlsSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class VirtualNetworkAdapter {
        
        public string key;
        
        public string name;
        
        /// <summary>
        /// emulation, mode and addressType are enums and are always written. device, network and
        /// address are strings written when non-null.
        /// </summary>
        public VirtualNetworkEmulation emulation;
        
        public VirtualNetworkMode mode;
        
        public string device;
        
        public string network;
        
        public VirtualNetworkAddressType addressType;
        
        public string address;
        
        /// <summary>
        /// features is one int, which this class does not decode.
        /// </summary>
        public int features;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class VirtualDisk {
        
        /// <summary>
        /// diskInfo entries sit directly inside the disk element with no wrapper, and controls is
        /// optional.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("diskInfo")]
        public VirtualDiskInfo[] diskInfo;
        
        public DiskControls controls;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool controlsSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class VirtualDiskInfo {
        
        public string key;
        
        public string name;
        
        /// <summary>
        /// controllerType is always written, as are the ints controllerId and deviceNumber. Nothing
        /// here checks those two numbers against ControllerConfigLimits.maxControllers or
        /// maxDevicesPerController.
        /// </summary>
        public DiskControllerType controllerType;
        
        /// <summary>
        /// dataLocator is written only when dataLocatorSpecified is true.
        /// </summary>
        public string dataLocator;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataLocatorSpecified;
        
        public int controllerId;
        
        public int deviceNumber;
        
        public DiskAdapterType adapterType;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adapterTypeSpecified;
        
        /// <summary>
        /// diskType is a class reference without a flag, so it is written whenever it is non-null.
        /// </summary>
        public DiskType diskType;
        
        /// <summary>
        /// mode, writethru, legacy, exclusive and raw are all optional value-type pairs. An absent
        /// element leaves the value at its default and its flag false.
        /// </summary>
        public VirtualDiskMode mode;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modeSpecified;
        
        public bool writethru;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writethruSpecified;
        
        public bool legacy;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool legacySpecified;
        
        /// <summary>
        /// removable and hostdev are optional in the same way as their counterparts in
        /// GenericDeviceInfo.
        /// </summary>
        public RemovableDeviceInfo removable;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool removableSpecified;
        
        public string hostdev;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hostdevSpecified;
        
        public bool exclusive;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exclusiveSpecified;
        
        public bool raw;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rawSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class DiskType {
        
        /// <summary>
        /// diskKind is always written, while diskDeviceInfo and diskFileInfo are each optional.
        /// This class neither limits them to one at a time nor ties either to the value of
        /// diskKind.
        /// </summary>
        public DiskKind diskKind;
        
        public DiskDeviceInfo diskDeviceInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diskDeviceInfoSpecified;
        
        public DiskFileInfo diskFileInfo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diskFileInfoSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class DiskDeviceInfo {
        
        /// <summary>
        /// accessType is always written, while start, size and partitionType are optional.
        /// </summary>
        public DiskDeviceAccessType accessType;
        
        /// <summary>
        /// start and size are long, so values past int.MaxValue fit.
        /// </summary>
        public long start;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startSpecified;
        
        public long size;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sizeSpecified;
        
        public string partitionType;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partitionTypeSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class DiskFileInfo {
        
        /// <summary>
        /// size is a long and always written, while flat and monolithic are optional bools.
        /// </summary>
        public long size;
        
        public bool flat;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool flatSpecified;
        
        public bool monolithic;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monolithicSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class VirtualDiskDestination {
        
        /// <summary>
        /// Both strings are written when non-null and omitted when null.
        /// </summary>
        public string key;
        
        public string dataLocator;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class msgWaiting {
        
        /// <summary>
        /// The class name is lowercase and equals the field name in VirtualMachineState that holds
        /// it. C# allows this because a type and a member of another type live in separate scopes.
        /// </summary>
        public string msg;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool msgSpecified;
        
        public string id;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified;
        
        /// <summary>
        /// choice is a flattened KeyedValue array, with one entry per choice element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("choice")]
        public KeyedValue[] choice;
        
        /// <summary>
        /// defaultChoiceIndex is optional. Nothing here checks it against choice.Length, so an
        /// index of 3 with two choices is accepted as data.
        /// </summary>
        public int defaultChoiceIndex;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultChoiceIndexSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class VirtualMachineState {
        
        /// <summary>
        /// host is optional. The strings that follow are written when non-null, migrating is always
        /// written, and bootTime is always written, defaulting to DateTime.MinValue.
        /// </summary>
        public string host;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hostSpecified;
        
        public System.DateTime bootTime;
        
        public string status;
        
        public string detail;
        
        public bool migrating;
        
        public string eventCollector;
        
        /// <summary>
        /// This field shares its name with its type, and msgWaitingSpecified must be set for it to
        /// be written.
        /// </summary>
        public msgWaiting msgWaiting;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool msgWaitingSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class CPUControls {
        
        /// <summary>
        /// min, max, affinity and htsharing are optional, while shares is a string written whenever
        /// it is non-null. Nothing requires min ≤ max.
        /// </summary>
        public int min;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minSpecified;
        
        public int max;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSpecified;
        
        public string shares;
        
        public string affinity;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool affinitySpecified;
        
        public string htsharing;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool htsharingSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class MemoryControls {
        
        /// <summary>
        /// This has the same layout as CPUControls minus htsharing, and min ≤ max is likewise
        /// unchecked.
        /// </summary>
        public int min;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minSpecified;
        
        public int max;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSpecified;
        
        public string shares;
        
        public string affinity;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool affinitySpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class NetworkControls {
        
        /// <summary>
        /// All four members are optional, so a NetworkControls with no flags set serializes as an
        /// empty element.
        /// </summary>
        public bool shapingEnabled;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shapingEnabledSpecified;
        
        /// <summary>
        /// averageRate, peakRate and burstSize are ints, and no relation among them is checked
        /// here.
        /// </summary>
        public int averageRate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool averageRateSpecified;
        
        public int peakRate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool peakRateSpecified;
        
        public int burstSize;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool burstSizeSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class DiskControls {
        
        /// <summary>
        /// shares is the only member, a string written when non-null.
        /// </summary>
        public string shares;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class VirtualMachineSpec {
        
        /// <summary>
        /// host and file are optional, whereas guestOS is written whenever it is non-null.
        /// </summary>
        public string host;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hostSpecified;
        
        public string guestOS;
        
        public string file;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileSpecified;
        
        /// <summary>
        /// hardware reuses VirtualHardware and needs hardwareSpecified set, on top of that class's
        /// own flags for net and disk. With hardwareSpecified false the whole hardware element is
        /// dropped, even if cpu and memory are filled in.
        /// </summary>
        public VirtualHardware hardware;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hardwareSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class VirtualMachineGroup {
        
        /// <summary>
        /// VirtualMachineGroup and Farm have the same shape, a flattened array with one entry per
        /// item element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public Item[] item;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class Farm {
        
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public Item[] item;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class DatastoreInfoList {
        
        /// <summary>
        /// datastore is flattened, with one DatastoreInfo per datastore element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("datastore")]
        public DatastoreInfo[] datastore;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class DatastoreInfo {
        
        /// <summary>
        /// description and host are optional, whereas key is written whenever it is non-null.
        /// </summary>
        public string key;
        
        public string description;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool descriptionSpecified;
        
        public string host;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hostSpecified;
        
        /// <summary>
        /// capacityMB and freeSpaceMB are ints and always written; both cap at 2,147,483,647.
        /// Nothing checks that freeSpaceMB ≤ capacityMB.
        /// </summary>
        public int capacityMB;
        
        public int freeSpaceMB;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class Template {
        
        /// <summary>
        /// None of the seven members has a flag: strings are written when non-null, and ints are
        /// always written, even at 0.
        /// </summary>
        public string name;
        
        public string description;
        
        public string guestOS;
        
        public int memMb;
        
        public int diskMb;
        
        public int numNic;
        
        public string datastore;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class TemplateSpec {
        
        /// <summary>
        /// Only datastore is optional; name and description go out whenever they are non-null.
        /// </summary>
        public string name;
        
        public string description;
        
        public string datastore;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool datastoreSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class VHandleList {
        
        /// <summary>
        /// vHandle is a flattened string array, with one entry per vHandle element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("vHandle")]
        public string[] vHandle;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class ChangeReqList {
        
        /// <summary>
        /// Each req element becomes one ChangeReq, which pairs a handle string with its own change
        /// array.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("req")]
        public ChangeReq[] req;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class UpdateList {
        
        /// <summary>
        /// update is flattened, with one Update per update element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("update")]
        public Update[] update;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class Update {
        
        /// <summary>
        /// Update carries the same change array as ChangeReq under the element name change, plus an
        /// extra vHandle string.
        /// </summary>
        public string handle;
        
        public string vHandle;
        
        [System.Xml.Serialization.XmlElementAttribute("change")]
        public Change[] change;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class Change {
        
        /// <summary>
        /// op is an enum and always written, while target is written whenever it is non-null.
        /// </summary>
        public ChangeOp op;
        
        public string target;
        
        /// <summary>
        /// editPos, deleted and inserted are optional ints. Nothing here ties them to each other or
        /// to op.
        /// </summary>
        public int editPos;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool editPosSpecified;
        
        public int deleted;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deletedSpecified;
        
        public int inserted;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool insertedSpecified;
        
        /// <summary>
        /// val is typed object, so XmlSerializer records its runtime type with xsi:type and can
        /// handle only types it has been told about. valSpecified must also be true for val to be
        /// written.
        /// </summary>
        public object val;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class ChangeReq {
        
        public string handle;
        
        [System.Xml.Serialization.XmlElementAttribute("change")]
        public Change[] change;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class PerfCollector {
        
        /// <summary>
        /// filter is written whenever it is non-null, whereas stats is written only when
        /// statsSpecified is true.
        /// </summary>
        public PerfFilter filter;
        
        public PerfCollection stats;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statsSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class PerfFilter {
        
        /// <summary>
        /// interval is a long with no flag, so it is always written.
        /// </summary>
        public long interval;
        
        /// <summary>
        /// spec is flattened into one PerfSourceType per spec element, and each of those holds its
        /// own flattened sample array of PerfType.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("spec")]
        public PerfSourceType[] spec;
        
        public string name;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nameSpecified;
        
        public string handle;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool handleSpecified;
        
        /// <summary>
        /// samples, update and totalSamples are optional ints, each governed by its own flag.
        /// </summary>
        public int samples;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool samplesSpecified;
        
        public int update;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool updateSpecified;
        
        public int totalSamples;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalSamplesSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class PerfSourceType {
        
        public string key;
        
        [System.Xml.Serialization.XmlElementAttribute("sample")]
        public PerfType[] sample;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class PerfType {
        
        public string key;
        
        /// <summary>
        /// type is a PerfStatType enum and always written, while device is written when non-null.
        /// </summary>
        public PerfStatType type;
        
        public string device;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class PerfCollection {
        
        /// <summary>
        /// startTime is always written and goes out as DateTime.MinValue if never set.
        /// </summary>
        public System.DateTime startTime;
        
        /// <summary>
        /// PerfCollection nests source, then sample, then stat, and each level is a flattened
        /// array.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("source")]
        public PerfSource[] source;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class PerfSource {
        
        public string key;
        
        [System.Xml.Serialization.XmlElementAttribute("sample")]
        public PerfSample[] sample;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class PerfSample {
        
        public string key;
        
        /// <summary>
        /// interval is always written. startTime is optional here, unlike in PerfCollection, and
        /// needs startTimeSpecified.
        /// </summary>
        public long interval;
        
        public System.DateTime startTime;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startTimeSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("stat")]
        public PerfStat[] stat;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class PerfStat {
        
        public string key;
        
        public PerfStatType type;
        
        public string device;
        
        /// <summary>
        /// data is typed object, so the same xsi:type rule as Change.val applies. Having no flag,
        /// it is written whenever it is non-null.
        /// </summary>
        public object data;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class CPUPerf {
        
        /// <summary>
        /// Every member here is an optional numeric pair, and the same pattern repeats through the
        /// perf classes that follow.
        /// </summary>
        public int pcpu;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pcpuSpecified;
        
        public long used;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usedSpecified;
        
        public long system;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool systemSpecified;
        
        public long wait;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool waitSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class VirtualMachineCPUPerf {
        
        public long effectiveMin;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool effectiveMinSpecified;
        
        public long extra;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool extraSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class MemoryPerf {
        
        /// <summary>
        /// MemoryPerf and VirtualMachineMemoryPerf have identical members but remain distinct XML
        /// types.
        /// </summary>
        public int size;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sizeSpecified;
        
        public int active;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activeSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class VirtualMachineMemoryPerf {
        
        public int size;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sizeSpecified;
        
        public int active;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activeSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class NetworkPerf {
        
        /// <summary>
        /// These are four long counters, each written only when its own Specified flag is true.
        /// </summary>
        public long packetsIn;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool packetsInSpecified;
        
        public long bytesIn;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bytesInSpecified;
        
        public long packetsOut;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool packetsOutSpecified;
        
        public long bytesOut;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bytesOutSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class DiskPerf {
        
        /// <summary>
        /// This follows the same four-counter optional pattern as NetworkPerf.
        /// </summary>
        public long numRd;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numRdSpecified;
        
        public long bytesRd;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bytesRdSpecified;
        
        public long numWr;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numWrSpecified;
        
        public long bytesWr;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bytesWrSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class GenericDevicePerf {
        
        public long bytesRd;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bytesRdSpecified;
        
        public long bytesWr;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bytesWrSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class FaultInfo {
        
        /// <summary>
        /// kind is always written, while code, info and val are optional. val, being object,
        /// follows the xsi:type rule described for Change.val.
        /// </summary>
        public FaultKind kind;
        
        public int code;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codeSpecified;
        
        public string info;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool infoSpecified;
        
        public object val;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class HandleFaultList {
        
        [System.Xml.Serialization.XmlElementAttribute("info")]
        public HandleFaultInfo[] info;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class HandleFaultInfo {
        
        /// <summary>
        /// kind is always written, handle is written when non-null, and nextVHandle needs
        /// nextVHandleSpecified.
        /// </summary>
        public HandleFaultKind kind;
        
        public string handle;
        
        public string nextVHandle;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextVHandleSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class ChangeConflictFaultInfo {
        
        /// <summary>
        /// Both strings are written when non-null and omitted when null.
        /// </summary>
        public string handle;
        
        public string target;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class EventDeclList {
        
        [System.Xml.Serialization.XmlElementAttribute("decl")]
        public EventDecl[] decl;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class EventDecl {
        
        /// <summary>
        /// argType and msgFmt are flattened arrays, repeating argType and msgFmt elements directly
        /// inside decl.
        /// </summary>
        public string key;
        
        public EventKind kind;
        
        [System.Xml.Serialization.XmlElementAttribute("argType")]
        public EventArgInfo[] argType;
        
        [System.Xml.Serialization.XmlElementAttribute("msgFmt")]
        public string[] msgFmt;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class EventArgInfo {
        
        /// <summary>
        /// type and val are written when non-null, while userDesc needs userDescSpecified.
        /// </summary>
        public string type;
        
        public string val;
        
        public string userDesc;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userDescSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class EventCollector {
        
        /// <summary>
        /// filter is written whenever it is non-null, whereas events requires eventsSpecified.
        /// </summary>
        public EventFilter filter;
        
        public EventCollection events;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventsSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class EventFilter {
        
        public string parent;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parentSpecified;
        
        public string schedule;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scheduleSpecified;
        
        /// <summary>
        /// kind, startTime and endTime have no flags and are always written, so an unset time goes
        /// out as 0001-01-01T00:00:00. Nothing checks that startTime ≤ endTime.
        /// </summary>
        public EventKind kind;
        
        public System.DateTime startTime;
        
        public System.DateTime endTime;
        
        public string farm;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool farmSpecified;
        
        public string host;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hostSpecified;
        
        public string vm;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vmSpecified;
        
        public string declId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool declIdSpecified;
        
        public int totalEvents;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalEventsSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class EventCollection {
        
        /// <summary>
        /// Because event is a C# keyword, the field is written with the @ prefix, and the attribute
        /// keeps the XML element name event.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("event")]
        public Event[] @event;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public partial class Event {
        
        public string key;
        
        public string decl;
        
        [System.Xml.Serialization.XmlElementAttribute("arg")]
        public EventArgInfo[] arg;
        
        public string parent;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parentSpecified;
        
        /// <summary>
        /// timeStamp is always written and defaults to DateTime.MinValue if never set.
        /// </summary>
        public System.DateTime timeStamp;
        
        public string userDesc;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userDescSpecified;
        
        /// <summary>
        /// Here farm, host and vm are EventArgInfo objects, whereas EventFilter uses strings for
        /// the same names. Each needs its Specified flag set to be written.
        /// </summary>
        public EventArgInfo farm;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool farmSpecified;
        
        public EventArgInfo host;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hostSpecified;
        
        public EventArgInfo vm;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vmSpecified;
        
        public string schedule;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scheduleSpecified;
    }
}
