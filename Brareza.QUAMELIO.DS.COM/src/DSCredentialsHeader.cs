using System.Web.Services.Protocols;
using System.Xml.Serialization;


/// <remarks>
/// Client side of the DSCredentialsHeader SOAP header the web services read (element DSCredentialsHeader
/// in the services' namespace).
/// </remarks>
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Brareza.QUAMELIO.DS.com")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://Brareza.QUAMELIO.DS.com", IsNullable=false)]
public class DSCredentialsHeader : System.Web.Services.Protocols.SoapHeader {
    
    /// <remarks/>
    public string Username;
    
    /// <remarks/>
    public string Password;
    
    /// <remarks/>
    public string Domain;
}
