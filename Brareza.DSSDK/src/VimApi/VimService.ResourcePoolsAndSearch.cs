#pragma warning disable 1591

namespace VimApi {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The attribute fixes the wire form. Wrapped puts the arguments as child elements of one
        /// element named after the operation. Literal sends them as plain XML without SOAP
        /// encoding. Request and response elements both use the urn:vim2 namespace. A void return
        /// means nothing is handed back, but a SOAP fault still surfaces as an exception from
        /// Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateConfig(ManagedObjectReference _this, string name, ResourceConfigSpec config) {
            // Invoke maps the array entries to this method's parameters by position, so the order
            // must match the parameter list. Swapping name and config would place each value under
            // the wrong element.
            this.Invoke("UpdateConfig", new object[] {
                        _this,
                        name,
                        config});
        }
        
        /// <summary>
        /// Starts the same UpdateConfig request without blocking. The callback runs when the
        /// response arrives, and asyncState comes back through the returned
        /// IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BeginUpdateConfig(ManagedObjectReference _this, string name, ResourceConfigSpec config, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateConfig", new object[] {
                        _this,
                        name,
                        config}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be called with the IAsyncResult from BeginUpdateConfig. It blocks until the call
        /// completes and rethrows any fault or transport error, so skipping it hides failures.
        /// </summary>
        public void EndUpdateConfig(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// XmlElementAttribute on the array makes each reference a repeated list element directly
        /// inside the request wrapper, with no array container around them. A null or empty array
        /// sends no list elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MoveIntoResourcePool(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("list")] ManagedObjectReference[] list) {
            this.Invoke("MoveIntoResourcePool", new object[] {
                        _this,
                        list});
        }
        
        /// <summary>
        /// This Begin variant has no XmlElementAttribute on list. BeginInvoke looks the operation
        /// up by name, so the array is serialized using the metadata of the synchronous
        /// MoveIntoResourcePool.
        /// </summary>
        public System.IAsyncResult BeginMoveIntoResourcePool(ManagedObjectReference _this, ManagedObjectReference[] list, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MoveIntoResourcePool", new object[] {
                        _this,
                        list}, callback, asyncState);
        }
        
        public void EndMoveIntoResourcePool(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Each spec becomes its own spec element. With two specs, the body holds the _this element
        /// followed by two spec elements in array order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateChildResourceConfiguration(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("spec")] ResourceConfigSpec[] spec) {
            this.Invoke("UpdateChildResourceConfiguration", new object[] {
                        _this,
                        spec});
        }
        
        public System.IAsyncResult BeginUpdateChildResourceConfiguration(ManagedObjectReference _this, ResourceConfigSpec[] spec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateChildResourceConfiguration", new object[] {
                        _this,
                        spec}, callback, asyncState);
        }
        
        public void EndUpdateChildResourceConfiguration(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The return attribute names the response element returnval, and its decoded value is what
        /// appears as the first entry of the results array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateResourcePool(ManagedObjectReference _this, string name, ResourceConfigSpec spec) {
            // Invoke returns the decoded response parts as an object array: the return value
            // first, then any out or ref parameters. This operation has none of those.
            object[] results = this.Invoke("CreateResourcePool", new object[] {
                        _this,
                        name,
                        spec});
            // A reference-type cast passes null through, so an absent returnval reaches the caller
            // as null instead of throwing.
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateResourcePool(ManagedObjectReference _this, string name, ResourceConfigSpec spec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateResourcePool", new object[] {
                        _this,
                        name,
                        spec}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the result the same way as the synchronous version: EndInvoke yields the response
        /// array, and element zero is the returned reference.
        /// </summary>
        public ManagedObjectReference EndCreateResourcePool(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Only the target reference is sent, so the request wrapper contains a single element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DestroyChildren(ManagedObjectReference _this) {
            this.Invoke("DestroyChildren", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginDestroyChildren(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DestroyChildren", new object[] {
                        _this}, callback, asyncState);
        }
        
        public void EndDestroyChildren(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// vmSearch is a non-nullable bool with no Specified partner, so it is always serialized
        /// next to uuid, including when it is false.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference FindByUuid(ManagedObjectReference _this, ManagedObjectReference datacenter, string uuid, bool vmSearch) {
            object[] results = this.Invoke("FindByUuid", new object[] {
                        _this,
                        datacenter,
                        uuid,
                        vmSearch});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// All four operation arguments must be repeated here in the same order as in FindByUuid,
        /// because BeginInvoke matches them by position against that method's parameter list.
        /// </summary>
        public System.IAsyncResult BeginFindByUuid(ManagedObjectReference _this, ManagedObjectReference datacenter, string uuid, bool vmSearch, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindByUuid", new object[] {
                        _this,
                        datacenter,
                        uuid,
                        vmSearch}, callback, asyncState);
        }
        
        public ManagedObjectReference EndFindByUuid(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Same request shape as FindByUuid without the boolean: datacenter and path are sent in
        /// that order, and the single returnval is cast back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference FindByDatastorePath(ManagedObjectReference _this, ManagedObjectReference datacenter, string path) {
            object[] results = this.Invoke("FindByDatastorePath", new object[] {
                        _this,
                        datacenter,
                        path});
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginFindByDatastorePath(ManagedObjectReference _this, ManagedObjectReference datacenter, string path, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindByDatastorePath", new object[] {
                        _this,
                        datacenter,
                        path}, callback, asyncState);
        }
        
        public ManagedObjectReference EndFindByDatastorePath(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Differs from FindByIp only in the operation name and in the element name of the string
        /// argument, dnsName versus ip. Without an attribute, the serializer takes element names
        /// from the parameter names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference FindByDnsName(ManagedObjectReference _this, ManagedObjectReference datacenter, string dnsName, bool vmSearch) {
            object[] results = this.Invoke("FindByDnsName", new object[] {
                        _this,
                        datacenter,
                        dnsName,
                        vmSearch});
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginFindByDnsName(ManagedObjectReference _this, ManagedObjectReference datacenter, string dnsName, bool vmSearch, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindByDnsName", new object[] {
                        _this,
                        datacenter,
                        dnsName,
                        vmSearch}, callback, asyncState);
        }
        
        public ManagedObjectReference EndFindByDnsName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// ip is sent as an ordinary string element. No parsing or format check happens on the
        /// client side, so the text goes to the server as the caller gave it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference FindByIp(ManagedObjectReference _this, ManagedObjectReference datacenter, string ip, bool vmSearch) {
            object[] results = this.Invoke("FindByIp", new object[] {
                        _this,
                        datacenter,
                        ip,
                        vmSearch});
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginFindByIp(ManagedObjectReference _this, ManagedObjectReference datacenter, string ip, bool vmSearch, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindByIp", new object[] {
                        _this,
                        datacenter,
                        ip,
                        vmSearch}, callback, asyncState);
        }
        
        public ManagedObjectReference EndFindByIp(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Unlike the other finders, this one takes no datacenter; only the inventoryPath string is
        /// sent alongside _this.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference FindByInventoryPath(ManagedObjectReference _this, string inventoryPath) {
            object[] results = this.Invoke("FindByInventoryPath", new object[] {
                        _this,
                        inventoryPath});
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginFindByInventoryPath(ManagedObjectReference _this, string inventoryPath, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindByInventoryPath", new object[] {
                        _this,
                        inventoryPath}, callback, asyncState);
        }
        
        public ManagedObjectReference EndFindByInventoryPath(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// entity and name go in that order. As with the other finders, the result is whatever
        /// reference arrives as returnval.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference FindChild(ManagedObjectReference _this, ManagedObjectReference entity, string name) {
            object[] results = this.Invoke("FindChild", new object[] {
                        _this,
                        entity,
                        name});
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginFindChild(ManagedObjectReference _this, ManagedObjectReference entity, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindChild", new object[] {
                        _this,
                        entity,
                        name}, callback, asyncState);
        }
        
        public ManagedObjectReference EndFindChild(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// The returnval element is deserialized as an XML dateTime into System.DateTime before it
        /// is returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public System.DateTime CurrentTime(ManagedObjectReference _this) {
            object[] results = this.Invoke("CurrentTime", new object[] {
                        _this});
            // Unboxing needs a non-null DateTime in results[0]. A null there would throw
            // NullReferenceException rather than yield a default time.
            return ((System.DateTime)(results[0]));
        }
        
        public System.IAsyncResult BeginCurrentTime(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CurrentTime", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts the same way as CurrentTime, so the same non-null requirement applies to the array
        /// returned by EndInvoke.
        /// </summary>
        public System.DateTime EndCurrentTime(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.DateTime)(results[0]));
        }
        
        /// <summary>
        /// ServiceContent is a compound type. XmlSerializer builds the whole object from the
        /// returnval element before it is returned here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ServiceContent RetrieveServiceContent(ManagedObjectReference _this) {
            object[] results = this.Invoke("RetrieveServiceContent", new object[] {
                        _this});
            return ((ServiceContent)(results[0]));
        }
        
        public System.IAsyncResult BeginRetrieveServiceContent(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveServiceContent", new object[] {
                        _this}, callback, asyncState);
        }
        
        public ServiceContent EndRetrieveServiceContent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceContent)(results[0]));
        }
        
        /// <summary>
        /// stateSpecified follows the XmlSerializer Specified convention: when it is false, the
        /// state element is left out of the request whatever state holds, and XmlIgnore keeps the
        /// flag itself off the wire. The vm and testType arrays are sent as repeated vm and
        /// testType elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Event[] ValidateMigration(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("vm")] ManagedObjectReference[] vm, VirtualMachinePowerState state, [System.Xml.Serialization.XmlIgnoreAttribute()] bool stateSpecified, [System.Xml.Serialization.XmlElementAttribute("testType")] string[] testType, ManagedObjectReference pool, ManagedObjectReference host) {
            // stateSpecified sits in the array even though it is not serialized, because Invoke
            // needs one entry per parameter of this method, in order. Dropping it would shift
            // testType, pool and host out of place.
            object[] results = this.Invoke("ValidateMigration", new object[] {
                        _this,
                        vm,
                        state,
                        stateSpecified,
                        testType,
                        pool,
                        host});
            // Several returnval elements in the response are gathered into one Event array. The
            // cast accepts that array or null.
            return ((Event[])(results[0]));
        }
        
        /// <summary>
        /// Async callers must supply stateSpecified too, and its position between state and
        /// testType has to match the synchronous signature.
        /// </summary>
        public System.IAsyncResult BeginValidateMigration(ManagedObjectReference _this, ManagedObjectReference[] vm, VirtualMachinePowerState state, bool stateSpecified, string[] testType, ManagedObjectReference pool, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ValidateMigration", new object[] {
                        _this,
                        vm,
                        state,
                        stateSpecified,
                        testType,
                        pool,
                        host}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke rethrows any fault from the migration check, so a thrown exception here means
        /// the call failed. It is distinct from a returned array of events.
        /// </summary>
        public Event[] EndValidateMigration(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Event[])(results[0]));
        }
        
        /// <summary>
        /// vm is a single reference, while host and compatibility are arrays sent as repeated host
        /// and compatibility elements; each string in compatibility becomes its own element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public HostVMotionCompatibility[] QueryVMotionCompatibility(ManagedObjectReference _this, ManagedObjectReference vm, [System.Xml.Serialization.XmlElementAttribute("host")] ManagedObjectReference[] host, [System.Xml.Serialization.XmlElementAttribute("compatibility")] string[] compatibility) {
            object[] results = this.Invoke("QueryVMotionCompatibility", new object[] {
                        _this,
                        vm,
                        host,
                        compatibility});
            // Repeated returnval elements are collected into one HostVMotionCompatibility array at
            // results[0], in the order they appear in the response.
            return ((HostVMotionCompatibility[])(results[0]));
        }
        
        public System.IAsyncResult BeginQueryVMotionCompatibility(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference[] host, string[] compatibility, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryVMotionCompatibility", new object[] {
                        _this,
                        vm,
                        host,
                        compatibility}, callback, asyncState);
        }
        
        public HostVMotionCompatibility[] EndQueryVMotionCompatibility(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((HostVMotionCompatibility[])(results[0]));
        }
        
        /// <summary>
        /// message travels as a plain string element. The call returns nothing, so only an
        /// exception signals failure.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateServiceMessage(ManagedObjectReference _this, string message) {
            this.Invoke("UpdateServiceMessage", new object[] {
                        _this,
                        message});
        }
        
        public System.IAsyncResult BeginUpdateServiceMessage(ManagedObjectReference _this, string message, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateServiceMessage", new object[] {
                        _this,
                        message}, callback, asyncState);
        }
        
        public void EndUpdateServiceMessage(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <summary>
        /// userName, password and locale are placed in the SOAP body as ordinary string elements,
        /// in that order. The UserSession is decoded from returnval.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim2", ResponseNamespace = "urn:vim2", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public UserSession Login(ManagedObjectReference _this, string userName, string password, string locale) {
            object[] results = this.Invoke("Login", new object[] {
                        _this,
                        userName,
                        password,
                        locale});
            // A reference cast passes null through, so an absent returnval yields a null session
            // rather than an exception.
            return ((UserSession)(results[0]));
        }

        /// <summary>
        /// Begins the login without blocking. The UserSession is obtained by passing the returned
        /// IAsyncResult to EndInvoke and casting the first entry of its result array, as the End
        /// methods above do.
        /// </summary>
        public System.IAsyncResult BeginLogin(ManagedObjectReference _this, string userName, string password, string locale, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Login", new object[] {
                        _this,
                        userName,
                        password,
                        locale}, callback, asyncState);
        }
    }
}

#pragma warning restore 1591
