/*
 * Client-side SOAP proxy calls for cluster host placement, adding and moving hosts, custom field
 * definitions and guest customization specifications, each forwarded to the remote service through
 * the inherited SoapHttpClientProtocol machinery. Every operation comes as a trio: a synchronous
 * method that calls Invoke and blocks, a Begin method that starts the same request with
 * BeginInvoke and returns an IAsyncResult, and an End method that takes that IAsyncResult and
 * unpacks the reply through EndInvoke. The Begin and End methods carry no SOAP attributes of their
 * own; the framework finds the wire format through the synchronous method whose name they pass.
 * Every call sends a managed object reference as its first argument, _this, to name the server
 * object the operation runs on. Connection settings such as the URL belong to the inherited proxy
 * instance that all these methods share.
 */
namespace VimApi {
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// This is a document-literal wrapped binding. The arguments become child elements of a
        /// wrapper element named after the method in the urn:vim2 namespace, and the reply is read
        /// from a matching wrapper in that namespace. The return attribute on the next line names
        /// the result element returnval, and whatever the server puts there lands in results[0].
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ClusterHostRecommendation[] RecommendHostsForVm(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference pool) {
            // Invoke matches the array entries to this method's parameters by position and uses
            // the parameter names as element names. The array order must therefore follow the
            // signature, and renaming _this, vm or pool would change the XML that is sent. The
            // call blocks until the reply arrives and throws a SoapException if the server returns
            // a fault.
            object[] results = this.Invoke("RecommendHostsForVm", new object[] {
                        _this,
                        vm,
                        pool});
            // results holds the return value first, followed by any out parameters. This method
            // has none, so index 0 is the only entry, and the cast expects the deserializer to
            // have produced a ClusterHostRecommendation array from returnval.
            return ((ClusterHostRecommendation[])(results[0]));
        }
        
        /// <summary>
        /// The string here must equal the synchronous method's name exactly, because the framework
        /// looks up that method's SOAP attributes by name. The callback runs once the reply is in,
        /// and asyncState is handed back on the IAsyncResult so the caller can match replies to
        /// requests.
        /// </summary>
        public System.IAsyncResult BeginRecommendHostsForVm(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference pool, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecommendHostsForVm", new object[] {
                        _this,
                        vm,
                        pool}, callback, asyncState);
        }
        
        /// <summary>
        /// This must receive the IAsyncResult returned by BeginRecommendHostsForVm. EndInvoke
        /// blocks if the call is still running and rethrows any fault or transport error raised
        /// during it, so the exception surfaces here and not in Begin.
        /// </summary>
        public ClusterHostRecommendation[] EndRecommendHostsForVm(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ClusterHostRecommendation[])(results[0]));
        }
        
        /// <summary>
        /// asConnected is written as an XML boolean element. resourcePool goes fourth, matching the
        /// order of the array built below.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference AddHost_Task(ManagedObjectReference _this, HostConnectSpec spec, bool asConnected, ManagedObjectReference resourcePool) {
            // There are four arguments in signature order: target reference, connect spec, flag
            // and pool. Because they are matched by position, reordering this array without
            // reordering the parameters would send each value under the wrong element name.
            object[] results = this.Invoke("AddHost_Task", new object[] {
                        _this,
                        spec,
                        asConnected,
                        resourcePool});
            // The reply is a single ManagedObjectReference taken from returnval.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// The same four arguments are sent in the same order as in AddHost_Task, followed by the
        /// callback and state that BeginInvoke keeps for completion.
        /// </summary>
        public System.IAsyncResult BeginAddHost_Task(ManagedObjectReference _this, HostConnectSpec spec, bool asConnected, ManagedObjectReference resourcePool, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddHost_Task", new object[] {
                        _this,
                        spec,
                        asConnected,
                        resourcePool}, callback, asyncState);
        }
        
        /// <summary>
        /// This pairs only with an IAsyncResult from BeginAddHost_Task, because EndInvoke ties the
        /// result to the request that produced it.
        /// </summary>
        public ManagedObjectReference EndAddHost_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// The XmlElement attribute on host writes each array item as its own host element, with no
        /// enclosing array element. For example, an array of three references produces three
        /// sibling host elements after _this.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference MoveInto_Task(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("host")] ManagedObjectReference[] host) {
            object[] results = this.Invoke("MoveInto_Task", new object[] {
                        _this,
                        host});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// This overload has no XmlElement attribute on host, yet the array is serialized the same
        /// way, because the metadata comes from MoveInto_Task through the method name.
        /// </summary>
        public System.IAsyncResult BeginMoveInto_Task(ManagedObjectReference _this, ManagedObjectReference[] host, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MoveInto_Task", new object[] {
                        _this,
                        host}, callback, asyncState);
        }
        
        /// <summary>
        /// The returned reference is read from returnval exactly as in the synchronous
        /// MoveInto_Task.
        /// </summary>
        public ManagedObjectReference EndMoveInto_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Unlike MoveInto_Task, this takes one host reference rather than an array, plus a
        /// resource pool, and sends them as three elements in signature order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference MoveHostInto_Task(ManagedObjectReference _this, ManagedObjectReference host, ManagedObjectReference resourcePool) {
            object[] results = this.Invoke("MoveHostInto_Task", new object[] {
                        _this,
                        host,
                        resourcePool});
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginMoveHostInto_Task(ManagedObjectReference _this, ManagedObjectReference host, ManagedObjectReference resourcePool, System.AsyncCallback callback, object asyncState) {
            // The argument order here must stay _this, host, resourcePool to match the synchronous
            // signature that supplies the element names.
            return this.BeginInvoke("MoveHostInto_Task", new object[] {
                        _this,
                        host,
                        resourcePool}, callback, asyncState);
        }
        
        public ManagedObjectReference EndMoveHostInto_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Only the name is sent. The CustomFieldDef in returnval is deserialized from the reply,
        /// so the caller supplies no key and gets back whatever definition the reply carries.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public CustomFieldDef AddCustomFieldDef(ManagedObjectReference _this, string name) {
            object[] results = this.Invoke("AddCustomFieldDef", new object[] {
                        _this,
                        name});
            return ((CustomFieldDef)(results[0]));
        }
        
        public System.IAsyncResult BeginAddCustomFieldDef(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddCustomFieldDef", new object[] {
                        _this,
                        name}, callback, asyncState);
        }
        
        public CustomFieldDef EndAddCustomFieldDef(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CustomFieldDef)(results[0]));
        }
        
        /// <summary>
        /// There is no return attribute because the method is void. Invoke still waits for the
        /// reply, so a server fault surfaces as an exception even though nothing is read back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveCustomFieldDef(ManagedObjectReference _this, int key) {
            this.Invoke("RemoveCustomFieldDef", new object[] {
                        _this,
                        key});
        }
        
        public System.IAsyncResult BeginRemoveCustomFieldDef(ManagedObjectReference _this, int key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveCustomFieldDef", new object[] {
                        _this,
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// A void End method must still be called to observe the outcome, because EndInvoke is
        /// where any exception from the call is rethrown.
        /// </summary>
        public void EndRemoveCustomFieldDef(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// key is serialized as an int element before name, so the wire order is _this, key, name,
        /// following the signature.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RenameCustomFieldDef(ManagedObjectReference _this, int key, string name) {
            this.Invoke("RenameCustomFieldDef", new object[] {
                        _this,
                        key,
                        name});
        }
        
        public System.IAsyncResult BeginRenameCustomFieldDef(ManagedObjectReference _this, int key, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameCustomFieldDef", new object[] {
                        _this,
                        key,
                        name}, callback, asyncState);
        }
        
        public void EndRenameCustomFieldDef(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Four arguments are sent in the order _this, entity, key, value, where key is an int
        /// element and value a string element. Nothing is returned, so success shows only as the
        /// absence of an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetField(ManagedObjectReference _this, ManagedObjectReference entity, int key, string value) {
            this.Invoke("SetField", new object[] {
                        _this,
                        entity,
                        key,
                        value});
        }
        
        public System.IAsyncResult BeginSetField(ManagedObjectReference _this, ManagedObjectReference entity, int key, string value, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetField", new object[] {
                        _this,
                        entity,
                        key,
                        value}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke rethrows any failure from BeginSetField here, because the void result gives no
        /// other sign of it.
        /// </summary>
        public void EndSetField(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The boolean answer is read from returnval. The call needs only the target reference and
        /// the name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public bool DoesCustomizationSpecExist(ManagedObjectReference _this, string name) {
            object[] results = this.Invoke("DoesCustomizationSpecExist", new object[] {
                        _this,
                        name});
            // The cast unboxes results[0] into a bool.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDoesCustomizationSpecExist(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DoesCustomizationSpecExist", new object[] {
                        _this,
                        name}, callback, asyncState);
        }
        
        public bool EndDoesCustomizationSpecExist(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The spec is looked up by the name string alone. The CustomizationSpecItem returned comes
        /// from returnval.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public CustomizationSpecItem GetCustomizationSpec(ManagedObjectReference _this, string name) {
            object[] results = this.Invoke("GetCustomizationSpec", new object[] {
                        _this,
                        name});
            return ((CustomizationSpecItem)(results[0]));
        }
        
        public System.IAsyncResult BeginGetCustomizationSpec(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCustomizationSpec", new object[] {
                        _this,
                        name}, callback, asyncState);
        }
        
        public CustomizationSpecItem EndGetCustomizationSpec(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CustomizationSpecItem)(results[0]));
        }
        
        /// <summary>
        /// CreateCustomizationSpec and OverwriteCustomizationSpec send identical arguments. Only
        /// the wrapper element, taken from the method name, tells the server which operation is
        /// meant.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateCustomizationSpec(ManagedObjectReference _this, CustomizationSpecItem item) {
            this.Invoke("CreateCustomizationSpec", new object[] {
                        _this,
                        item});
        }
        
        public System.IAsyncResult BeginCreateCustomizationSpec(ManagedObjectReference _this, CustomizationSpecItem item, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateCustomizationSpec", new object[] {
                        _this,
                        item}, callback, asyncState);
        }
        
        public void EndCreateCustomizationSpec(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The argument layout is the same as CreateCustomizationSpec: the target reference and one
        /// CustomizationSpecItem element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void OverwriteCustomizationSpec(ManagedObjectReference _this, CustomizationSpecItem item) {
            this.Invoke("OverwriteCustomizationSpec", new object[] {
                        _this,
                        item});
        }
        
        public System.IAsyncResult BeginOverwriteCustomizationSpec(ManagedObjectReference _this, CustomizationSpecItem item, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OverwriteCustomizationSpec", new object[] {
                        _this,
                        item}, callback, asyncState);
        }
        
        public void EndOverwriteCustomizationSpec(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The spec is identified only by its name string; the call is void, so a fault is the only
        /// failure signal.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteCustomizationSpec(ManagedObjectReference _this, string name) {
            this.Invoke("DeleteCustomizationSpec", new object[] {
                        _this,
                        name});
        }
        
        public System.IAsyncResult BeginDeleteCustomizationSpec(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteCustomizationSpec", new object[] {
                        _this,
                        name}, callback, asyncState);
        }
        
        public void EndDeleteCustomizationSpec(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// name is sent before newName. Because elements are named from the parameters, swapping
        /// the entries in the array below would send the old name under the newName element and the
        /// reverse.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DuplicateCustomizationSpec(ManagedObjectReference _this, string name, string newName) {
            this.Invoke("DuplicateCustomizationSpec", new object[] {
                        _this,
                        name,
                        newName});
        }
        
        public System.IAsyncResult BeginDuplicateCustomizationSpec(ManagedObjectReference _this, string name, string newName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DuplicateCustomizationSpec", new object[] {
                        _this,
                        name,
                        newName}, callback, asyncState);
        }
        
        public void EndDuplicateCustomizationSpec(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// This has the same argument shape and ordering rule as DuplicateCustomizationSpec; only
        /// the wrapper element differs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RenameCustomizationSpec(ManagedObjectReference _this, string name, string newName) {
            this.Invoke("RenameCustomizationSpec", new object[] {
                        _this,
                        name,
                        newName});
        }
        
        public System.IAsyncResult BeginRenameCustomizationSpec(ManagedObjectReference _this, string name, string newName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameCustomizationSpec", new object[] {
                        _this,
                        name,
                        newName}, callback, asyncState);
        }
        
        public void EndRenameCustomizationSpec(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The conversion happens on the server. The item is serialized into the request and the
        /// XML string comes back in returnval, with no local XML generation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public string CustomizationSpecItemToXml(ManagedObjectReference _this, CustomizationSpecItem item) {
            // item is serialized by XmlSerializer into the request body, so its public members
            // decide what the server receives.
            object[] results = this.Invoke("CustomizationSpecItemToXml", new object[] {
                        _this,
                        item});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCustomizationSpecItemToXml(ManagedObjectReference _this, CustomizationSpecItem item, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CustomizationSpecItemToXml", new object[] {
                        _this,
                        item}, callback, asyncState);
        }
        
        public string EndCustomizationSpecItemToXml(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// This is the reverse of CustomizationSpecItemToXml by signature: a string goes out and a
        /// CustomizationSpecItem is deserialized from returnval.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public CustomizationSpecItem XmlToCustomizationSpecItem(ManagedObjectReference _this, string specItemXml) {
            object[] results = this.Invoke("XmlToCustomizationSpecItem", new object[] {
                        _this,
                        specItemXml});
            return ((CustomizationSpecItem)(results[0]));
        }
        
        public System.IAsyncResult BeginXmlToCustomizationSpecItem(ManagedObjectReference _this, string specItemXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("XmlToCustomizationSpecItem", new object[] {
                        _this,
                        specItemXml}, callback, asyncState);
        }
        
        public CustomizationSpecItem EndXmlToCustomizationSpecItem(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CustomizationSpecItem)(results[0]));
        }
        
        /// <summary>
        /// Nothing is returned. The only outcome a caller sees is normal completion or an exception
        /// raised from a fault for the guestOs string sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CheckCustomizationResources(ManagedObjectReference _this, string guestOs) {
            this.Invoke("CheckCustomizationResources", new object[] {
                        _this,
                        guestOs});
        }
        
        public System.IAsyncResult BeginCheckCustomizationResources(ManagedObjectReference _this, string guestOs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckCustomizationResources", new object[] {
                        _this,
                        guestOs}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke is the point where any fault from BeginCheckCustomizationResources is
        /// rethrown, so callers should wrap it, not Begin, when handling failures.
        /// </summary>
        public void EndCheckCustomizationResources(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
    }
}
