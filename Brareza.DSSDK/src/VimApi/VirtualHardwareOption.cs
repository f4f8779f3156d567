/*
 * Describes virtual machine configuration choices as urn:vim2 XML data. VirtualMachineConfigOption
 * carries guest OS descriptors, a VirtualHardwareOption with its VirtualDeviceOption array, and
 * default devices. Arrays marked XmlElement are written as repeated elements with no wrapper, so a
 * null or empty array writes nothing. Value fields without a Specified companion are always
 * written.
 */
namespace VimApi {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualHardwareOption : DynamicData {
        
        public int hwVersion;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("virtualDeviceOption")]
        public VirtualDeviceOption[] virtualDeviceOption;
        
        /// <summary>
        /// deviceListReadonly, like numCpuReadonly below, is a plain bool that is always written
        /// and reads as false when absent.
        /// </summary>
        public bool deviceListReadonly;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("numCPU")]
        public int[] numCPU;
        
        public bool numCpuReadonly;
        
        public LongOption memoryMB;
        
        public IntOption numPCIControllers;
        
        public IntOption numIDEControllers;
        
        public IntOption numUSBControllers;
        
        public IntOption numSIOControllers;
        
        public IntOption numPS2Controllers;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("licensingLimit")]
        public string[] licensingLimit;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualMachineConfigOption : DynamicData {
        
        public string version;
        
        public string description;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("guestOSDescriptor")]
        public GuestOsDescriptor[] guestOSDescriptor;
        
        /// <summary>
        /// A plain int with no Specified flag, so it is always written, as 0 when unset. A stored 0
        /// and an absent element read the same.
        /// </summary>
        public int guestOSDefaultIndex;
        
        public VirtualHardwareOption hardwareOptions;
        
        public VirtualMachineCapability capabilities;
        
        public DatastoreOption datastore;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("defaultDevice")]
        public VirtualDevice[] defaultDevice;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class GuestOsDescriptor : DynamicData
    {
        
        public string id;

        public string family;

        public string fullName;

        public int supportedMaxCPUs;

        public int supportedMinMemMB;

        public int supportedMaxMemMB;

        public int recommendedMemMB;

        public int recommendedColorDepth;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("supportedDiskControllerList")]
        public string[] supportedDiskControllerList;

        public string recommendedSCSIController;

        public string recommendedDiskController;

        public int supportedNumDisks;

        public int recommendedDiskSizeMB;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("supportedEthernetCard")]
        public string[] supportedEthernetCard;

        public string recommendedEthernetCard;

        public bool supportsSlaveDisk;
        
        /// <summary>
        /// supportsSlaveDisk is the only field here with a Specified flag. The serializer writes it
        /// only when this flag is true, and sets the flag when the element is read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsSlaveDiskSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cpuFeatureMask")]
        public HostCpuIdInfo[] cpuFeatureMask;
        
        /// <summary>
        /// Has no Specified flag, unlike supportsSlaveDisk, so it is always written.
        /// </summary>
        public bool supportsWakeOnLan;
    }
}
