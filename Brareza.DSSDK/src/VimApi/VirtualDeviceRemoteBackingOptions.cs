/*
 * Backing-option classes for devices reached remotely, through a pipe, or backed by a file. Each
 * derives from VirtualDeviceBackingOption through one of three intermediate bases:
 * VirtualDeviceRemoteDeviceBackingOption, VirtualDevicePipeBackingOption or
 * VirtualDeviceFileBackingOption. Each intermediate base carries an XmlInclude for its own
 * subclasses, so a field typed as it can hold them. The four disk backing options share no base
 * below VirtualDeviceFileBackingOption, so each repeats split, writeThrough, growable and a
 * disk-mode choice.
 */
namespace VimApi {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualFloppyRemoteDeviceBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromRemotePassthroughBackingOption))]
    public partial class VirtualDeviceRemoteDeviceBackingOption : VirtualDeviceBackingOption {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualFloppyRemoteDeviceBackingOption : VirtualDeviceRemoteDeviceBackingOption {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualCdromRemotePassthroughBackingOption : VirtualDeviceRemoteDeviceBackingOption {
        
        public BoolOption exclusive;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSerialPortPipeBackingOption))]
    public partial class VirtualDevicePipeBackingOption : VirtualDeviceBackingOption {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualSerialPortPipeBackingOption : VirtualDevicePipeBackingOption {
        
        /// <summary>
        /// endpoint and noRxLoss are both references, each left out of the XML when null and
        /// written in this order.
        /// </summary>
        public ChoiceOption endpoint;
        
        public BoolOption noRxLoss;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskSparseVer2BackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskFlatVer1BackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromIsoBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskFlatVer2BackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskSparseVer1BackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualParallelPortFileBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSerialPortFileBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualFloppyImageBackingOption))]
    public partial class VirtualDeviceFileBackingOption : VirtualDeviceBackingOption {
        
        /// <summary>
        /// Inherited by all eight file-backed options below, so each of them writes
        /// fileNameExtensions right after the inherited type element.
        /// </summary>
        public ChoiceOption fileNameExtensions;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualDiskSparseVer2BackingOption : VirtualDeviceFileBackingOption {
        
        public ChoiceOption diskMode;
        
        /// <summary>
        /// split and writeThrough, unlike growable, are BoolOption references and so may be null.
        /// </summary>
        public BoolOption split;
        
        public BoolOption writeThrough;

        /// <summary>
        /// growable is a plain bool with no Specified flag, so it is always written, as false when
        /// unset, and an absent element reads as false. The same holds in the other three disk
        /// classes.
        /// </summary>
        public bool growable;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualDiskFlatVer1BackingOption : VirtualDeviceFileBackingOption {
        
        public ChoiceOption diskMode;
        
        public BoolOption split;
        
        public BoolOption writeThrough;

        public bool growable;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualCdromIsoBackingOption : VirtualDeviceFileBackingOption {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualDiskFlatVer2BackingOption : VirtualDeviceFileBackingOption {
        
        public ChoiceOption diskMode;
        
        public BoolOption split;
        
        public BoolOption writeThrough;

        public bool growable;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualDiskSparseVer1BackingOption : VirtualDeviceFileBackingOption {
        
        /// <summary>
        /// Named diskModes, unlike the diskMode field of the other three disk options, so it is
        /// read and written under the element name diskModes. Code copying between these classes
        /// has to map the name by hand.
        /// </summary>
        public ChoiceOption diskModes;
        
        public BoolOption split;
        
        public BoolOption writeThrough;

        public bool growable;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualParallelPortFileBackingOption : VirtualDeviceFileBackingOption {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualSerialPortFileBackingOption : VirtualDeviceFileBackingOption {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualFloppyImageBackingOption : VirtualDeviceFileBackingOption {
    }
}
