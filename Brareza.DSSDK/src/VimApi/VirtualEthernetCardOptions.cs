/*
 * Option classes for virtual network cards, a CD-ROM and a video card, all derived from
 * VirtualDeviceOption. VirtualEthernetCardOption's three settings are inherited by its three
 * subclasses, which XmlInclude lets a field typed as that base hold. Only VirtualPCNet32Option
 * adds a field of its own.
 */
namespace VimApi {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVmxnetOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualE1000Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPCNet32Option))]
    public partial class VirtualEthernetCardOption : VirtualDeviceOption {
        
        public ChoiceOption supportedOUI;
        
        public ChoiceOption macType;
        
        public BoolOption wakeOnLanEnabled;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualVmxnetOption : VirtualEthernetCardOption {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualE1000Option : VirtualEthernetCardOption {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualPCNet32Option : VirtualEthernetCardOption {
        
        /// <summary>
        /// A plain bool with no Specified flag, so it is always written and reads as false when
        /// absent.
        /// </summary>
        public bool supportsMorphing;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualCdromOption : VirtualDeviceOption {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualVideoCardOption : VirtualDeviceOption {
        
        public LongOption videoRamSizeInKB;
    }
}
