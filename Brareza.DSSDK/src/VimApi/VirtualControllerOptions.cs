/*
 * Option classes for virtual controllers and several other virtual devices, read and written by
 * XmlSerializer in urn:vim2, all derived from VirtualDeviceOption. The XmlInclude lists on
 * VirtualControllerOption and VirtualSCSIControllerOption let the serializer build the right
 * subclass when a field or array is typed as the base. Elements are written and read in field
 * declaration order, with base-class fields first, so reordering fields changes the XML shape.
 */
namespace VimApi {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualIDEControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualUSBControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualBusLogicControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSIOControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSCSIControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPS2ControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualLsiLogicControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPCIControllerOption))]
    public partial class VirtualControllerOption : VirtualDeviceOption {
        
        /// <summary>
        /// Typed IntOption, and left out of the XML when null. supportedDevice below is written as
        /// repeated supportedDevice elements with no wrapper, and nothing is written when that
        /// array is null or empty.
        /// </summary>
        public IntOption devices;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("supportedDevice")]
        public string[] supportedDevice;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualUSBControllerOption : VirtualControllerOption {
        
        /// <summary>
        /// autoConnectDevices is a reference field, so like the other option fields here it is
        /// omitted when null.
        /// </summary>
        public BoolOption autoConnectDevices;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualIDEControllerOption : VirtualControllerOption {
        
        /// <summary>
        /// Both IDE counts are written after the inherited devices and supportedDevice elements, in
        /// the order declared.
        /// </summary>
        public IntOption numIDEDisks;
        
        public IntOption numIDECdroms;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualPS2ControllerOption : VirtualControllerOption {
        
        public IntOption numKeyboards;
        
        public IntOption numPointingDevices;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualLsiLogicControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualBusLogicControllerOption))]
    public partial class VirtualSCSIControllerOption : VirtualControllerOption {
        
        /// <summary>
        /// The three SCSI counts are reference fields, each omitted from the XML when null. sharing
        /// follows them as repeated sharing elements.
        /// </summary>
        public IntOption numSCSIDisks;
        
        public IntOption numSCSICdroms;
        
        public IntOption numSCSIPassthrough;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sharing")]
        public VirtualSCSISharing[] sharing;

        /// <summary>
        /// defaultSharedIndex and scsiCtlrUnitNumber are plain ints with no Specified companion, so
        /// they are always written, as 0 when never set. hotAddRemove is a reference field and is
        /// omitted when null.
        /// </summary>
        public int defaultSharedIndex;
        public BoolOption hotAddRemove;

        public int scsiCtlrUnitNumber;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualBusLogicControllerOption : VirtualSCSIControllerOption {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualLsiLogicControllerOption : VirtualSCSIControllerOption {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualPCIControllerOption : VirtualControllerOption {
        
        /// <summary>
        /// Inherits devices and supportedDevice from VirtualControllerOption. Its four counts are
        /// written after those inherited elements, in the order declared here.
        /// </summary>
        public IntOption numSCSIControllers;
        
        public IntOption numEthernetCards;

        public IntOption numVideoCards;

        public IntOption numSoundCards;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualSIOControllerOption : VirtualControllerOption {
        
        public IntOption numFloppyDrives;

        public IntOption numSerialPorts;

        public IntOption numParallelPorts;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEnsoniq1371Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSoundBlaster16Option))]
    public partial class VirtualSoundCardOption : VirtualDeviceOption {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualEnsoniq1371Option : VirtualSoundCardOption {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualSoundBlaster16Option : VirtualSoundCardOption {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualParallelPortOption : VirtualDeviceOption {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualSerialPortOption : VirtualDeviceOption {
        
        /// <summary>
        /// yieldOnPoll is the only member this serial port option adds. VirtualParallelPortOption
        /// above and VirtualPointingDeviceOption below add none and carry only inherited fields.
        /// </summary>
        public BoolOption yieldOnPoll;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualPointingDeviceOption : VirtualDeviceOption {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualDiskOption : VirtualDeviceOption {
        
        public LongOption capacityInKB;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualSCSIPassthroughOption : VirtualDeviceOption {
    }
}
