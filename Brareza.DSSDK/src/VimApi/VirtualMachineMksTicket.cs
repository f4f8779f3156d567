/*
 * Holds a ticket, config file, host and port as urn:vim2 XML data. port is written only when
 * portSpecified is true, and the strings are left out when null.
 */
namespace VimApi {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VirtualMachineMksTicket : DynamicData
    {
        
        public string ticket;
        
        public string cfgFile;
        
        public string host;
        
        public int port;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified;
    }
}
