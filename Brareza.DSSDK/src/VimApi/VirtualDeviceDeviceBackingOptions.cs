/*
 * Backing-option classes for devices backed by a host device, all derived from
 * VirtualDeviceDeviceBackingOption and through it from VirtualDeviceBackingOption. The XmlInclude
 * list on VirtualDeviceDeviceBackingOption names each subclass in this file. A field typed as that
 * base can therefore hold any of them, and XmlSerializer picks the class from xsi:type. Most
 * subclasses add no fields and differ only by their XML type name. VirtualUSBOption,
 * VirtualFloppyOption and VirtualKeyboardOption at the end derive from VirtualDeviceOption
 * instead.
 */
namespace VimApi {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskRawDiskMappingVer1BackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEthernetCardLegacyNetworkBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromPassthroughBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSerialPortDeviceBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEthernetCardNetworkBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualFloppyDeviceBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromAtapiBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromRemoteAtapiBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPointingDeviceBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskRawDiskVer2BackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskPartitionedRawDiskVer2BackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSoundCardDeviceBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualParallelPortDeviceBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSCSIPassthroughDeviceBackingOption))]
    public partial class VirtualDeviceDeviceBackingOption : VirtualDeviceBackingOption {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualDiskRawDiskMappingVer1BackingOption : VirtualDeviceDeviceBackingOption {
        
        /// <summary>
        /// Three ChoiceOption fields, each left out of the XML when null and written in this order
        /// after the inherited type element.
        /// </summary>
        public ChoiceOption descriptorFileNameExtensions;
        
        public ChoiceOption compatibilityMode;

        /// <summary>
        /// This diskMode and the diskMode fields of the file-backed disk options are separate
        /// members with no shared base field.
        /// </summary>
        public ChoiceOption diskMode;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualEthernetCardLegacyNetworkBackingOption : VirtualDeviceDeviceBackingOption {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualEthernetCardNetworkBackingOption : VirtualDeviceDeviceBackingOption {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualFloppyDeviceBackingOption : VirtualDeviceDeviceBackingOption {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualCdromAtapiBackingOption : VirtualDeviceDeviceBackingOption {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualCdromRemoteAtapiBackingOption : VirtualDeviceDeviceBackingOption {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualPointingDeviceBackingOption : VirtualDeviceDeviceBackingOption {
        
        /// <summary>
        /// The only field this class adds. It is left out of the XML when null, so a reader gets
        /// null when the element is absent.
        /// </summary>
        public ChoiceOption hostPointingDevice;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskPartitionedRawDiskVer2BackingOption))]
    public partial class VirtualDiskRawDiskVer2BackingOption : VirtualDeviceDeviceBackingOption {
        
        /// <summary>
        /// VirtualDiskPartitionedRawDiskVer2BackingOption below derives from this class, so it also
        /// carries descriptorFileNameExtensions. The XmlInclude on this class lets a field typed
        /// VirtualDiskRawDiskVer2BackingOption hold that subclass too.
        /// </summary>
        public ChoiceOption descriptorFileNameExtensions;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualDiskPartitionedRawDiskVer2BackingOption : VirtualDiskRawDiskVer2BackingOption {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualSerialPortDeviceBackingOption : VirtualDeviceDeviceBackingOption {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualSoundCardDeviceBackingOption : VirtualDeviceDeviceBackingOption {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualParallelPortDeviceBackingOption : VirtualDeviceDeviceBackingOption {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualSCSIPassthroughDeviceBackingOption : VirtualDeviceDeviceBackingOption {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualCdromPassthroughBackingOption : VirtualDeviceDeviceBackingOption {
        
        /// <summary>
        /// Has the same name as VirtualCdromRemotePassthroughBackingOption.exclusive, but the two
        /// classes share only the VirtualDeviceBackingOption base. Code that handles both must test
        /// each type separately.
        /// </summary>
        public BoolOption exclusive;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualUSBOption : VirtualDeviceOption {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualFloppyOption : VirtualDeviceOption {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualKeyboardOption : VirtualDeviceOption {
    }
}
