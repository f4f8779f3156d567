/*
 * VirtualDeviceOption is the base of the device option classes in these files, and
 * VirtualDeviceBackingOption is the base of every backing option class in them. Each base lists
 * its subclasses in XmlInclude, which XmlSerializer needs so that an array typed as a base, such
 * as backingOption, can hold subclasses. Leaving a subclass out makes serializing one of its
 * instances throw InvalidOperationException and makes reading its xsi:type fail.
 * VirtualDeviceConnectOption groups two connection settings and is reached through connectOption.
 */
namespace VimApi {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSCSIControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualUSBOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualFloppyOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualKeyboardOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEthernetCardOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVmxnetOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualE1000Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPCNet32Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVideoCardOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualUSBControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualIDEControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPS2ControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualBusLogicControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualLsiLogicControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPCIControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSIOControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSoundCardOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEnsoniq1371Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSoundBlaster16Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualParallelPortOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSerialPortOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPointingDeviceOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSCSIPassthroughOption))]
    public partial class VirtualDeviceOption : DynamicData {
        
        // type is a plain string, left out of the XML when null.
        public string type;
        
        // Written as a nested VirtualDeviceConnectOption child element, and omitted when null.
        public VirtualDeviceConnectOption connectOption;
        
        // controllerType is a string rather than a reference to a controller option class, so
        // nothing here ties it to the controller option types.
        public string controllerType;
        
        public BoolOption autoAssignController;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("backingOption")]
        public VirtualDeviceBackingOption[] backingOption;

        // Paired with defaultBackingOptionIndexSpecified. XmlSerializer writes this element only
        // when that flag is true, and sets the flag when it reads the element. Setting the index
        // alone therefore leaves it out of the XML.
        public int defaultBackingOptionIndex;
        
        // XmlIgnore keeps the flag itself out of the XML, but XmlSerializer still uses it through
        // the fieldSpecified name pattern.
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultBackingOptionIndexSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("licensingLimit")]
        public string[] licensingLimit;
        
        // deprecated and plugAndPlay have no Specified flag, so both are always written, as false
        // when never set. A reader cannot tell an absent element from false.
        public bool deprecated;
        
        public bool plugAndPlay;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualDeviceConnectOption : DynamicData {
        
        /// <summary>
        /// Both settings are BoolOption references, each left out when null.
        /// </summary>
        public BoolOption startConnected;
        
        public BoolOption allowGuestControl;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualFloppyRemoteDeviceBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDeviceRemoteDeviceBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEthernetCardLegacyNetworkBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromRemotePassthroughBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDevicePipeBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSerialPortPipeBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDeviceFileBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskSparseVer2BackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskFlatVer1BackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromIsoBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskFlatVer2BackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskSparseVer1BackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualParallelPortFileBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSerialPortFileBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualFloppyImageBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDeviceDeviceBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskRawDiskMappingVer1BackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSerialPortDeviceBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEthernetCardNetworkBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualFloppyDeviceBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromPassthroughBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromRemoteAtapiBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPointingDeviceBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskRawDiskVer2BackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskPartitionedRawDiskVer2BackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromAtapiBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSoundCardDeviceBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualParallelPortDeviceBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSCSIPassthroughDeviceBackingOption))]
    public partial class VirtualDeviceBackingOption : DynamicData {
        
        // The only field every backing option inherits. Subclasses write their own elements after
        // it.
        public string type;
    }
}
