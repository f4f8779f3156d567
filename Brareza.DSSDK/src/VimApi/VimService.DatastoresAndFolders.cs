/*
 * Exposes remote operations as typed client methods. Each blocking call packs its arguments into
 * an object array in declaration order, hands that array and the operation name to the base SOAP
 * protocol's Invoke, and casts slot 0 of the returned array to the declared result type. Every
 * operation comes in three forms: a blocking call, a Begin method that starts the same request and
 * returns an IAsyncResult, and an End method that must be given that same IAsyncResult to collect
 * the result or the error. The Begin forms carry no SOAP attributes of their own, so their
 * serialization settings come from the blocking method of the same operation name. All calls share
 * the connection settings, such as the URL, held by the base class instance.
 */
namespace VimApi {
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public HostConnectInfo QueryConnectionInfo(ManagedObjectReference _this, string hostname, int port, string username, string password) {
            // Invoke matches this array to the method's parameters by position, so the order must
            // stay _this, hostname, port, username, password. Swapping two of the strings would
            // still compile but would send each value under the other's element name. port is a
            // plain int with no Specified flag, so it is always written, and a port of 0 goes out
            // as 0 rather than being left out.
            object[] results = this.Invoke("QueryConnectionInfo", new object[] {
                        _this,
                        hostname,
                        port,
                        username,
                        password});
            // The response's returnval element becomes slot 0. If the server sends none, the slot
            // is null and the cast yields null instead of throwing, so callers should check it. A
            // SOAP fault is raised as an exception from Invoke, and then this line is never
            // reached.
            return ((HostConnectInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryConnectionInfo(ManagedObjectReference _this, string hostname, int port, string username, string password, System.AsyncCallback callback, object asyncState) {
            // The operation name must be spelled exactly as on the blocking method above, because
            // the asynchronous path finds that method's SOAP metadata by this string. callback and
            // asyncState are passed through untouched, and asyncState comes back on the returned
            // IAsyncResult.
            return this.BeginInvoke("QueryConnectionInfo", new object[] {
                        _this,
                        hostname,
                        port,
                        username,
                        password}, callback, asyncState);
        }
        
        /// <remarks/>
        public HostConnectInfo EndQueryConnectionInfo(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the request started by BeginQueryConnectionInfo finishes, and
            // it raises that request's transport or SOAP error here.
            object[] results = this.EndInvoke(asyncResult);
            // Same unpacking as the blocking form: one result slot, cast to HostConnectInfo, and
            // null if no returnval came back.
            return ((HostConnectInfo)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RenameDatastore(ManagedObjectReference _this, string newName) {
            // The method declares no returnval element, so the array returned by Invoke is
            // dropped. Success shows only as Invoke returning without an exception.
            this.Invoke("RenameDatastore", new object[] {
                        _this,
                        newName});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRenameDatastore(ManagedObjectReference _this, string newName, System.AsyncCallback callback, object asyncState) {
            // Strings are immutable, so assigning newName to something else after this call does
            // not change the value already placed in the array.
            return this.BeginInvoke("RenameDatastore", new object[] {
                        _this,
                        newName}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRenameDatastore(System.IAsyncResult asyncResult) {
            // Call this even though nothing is returned: it is the only place an error from the
            // asynchronous rename is raised, and skipping it leaves a failed rename unnoticed.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RefreshDatastore(ManagedObjectReference _this) {
            // With a single argument there is no order to keep, but Invoke still needs the
            // argument list as an object array.
            this.Invoke("RefreshDatastore", new object[] {
                        _this});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRefreshDatastore(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Same single-element array as the blocking form; the request is built from it under
            // the RefreshDatastore name.
            return this.BeginInvoke("RefreshDatastore", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRefreshDatastore(System.IAsyncResult asyncResult) {
            // Called before the callback fires, this waits for completion. Called from inside the
            // callback, it returns at once, because the callback runs only after the request has
            // finished.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DestroyDatastore(ManagedObjectReference _this) {
            // Returns only after the response arrives. Since nothing comes back, the caller learns
            // of success only from the absence of an exception.
            this.Invoke("DestroyDatastore", new object[] {
                        _this});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDestroyDatastore(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Starting the call does not wait for the removal; the result is known only once
            // EndDestroyDatastore returns without throwing.
            return this.BeginInvoke("DestroyDatastore", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDestroyDatastore(System.IAsyncResult asyncResult) {
            // Raises any fault from the removal request started by BeginDestroyDatastore.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public DiagnosticManagerLogDescriptor[] QueryDescriptions(ManagedObjectReference _this, ManagedObjectReference host) {
            // host is a second object reference sent after _this. Both go as child elements of the
            // request wrapper, in this order.
            object[] results = this.Invoke("QueryDescriptions", new object[] {
                        _this,
                        host});
            // The cast is to an array type. The serializer builds slot 0 from the returnval
            // elements in the response, so a reply with no such elements can give null or an empty
            // array; check for both before indexing.
            return ((DiagnosticManagerLogDescriptor[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryDescriptions(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            // Argument order matches QueryDescriptions, whose attributes are used to serialize
            // this request.
            return this.BeginInvoke("QueryDescriptions", new object[] {
                        _this,
                        host}, callback, asyncState);
        }
        
        /// <remarks/>
        public DiagnosticManagerLogDescriptor[] EndQueryDescriptions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Same array cast as the blocking form, with the same need to check for null or zero
            // length.
            return ((DiagnosticManagerLogDescriptor[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public DiagnosticManagerLogHeader BrowseDiagnosticLog(ManagedObjectReference _this, ManagedObjectReference host, string key, int start, [System.Xml.Serialization.XmlIgnoreAttribute()] bool startSpecified, int lines, [System.Xml.Serialization.XmlIgnoreAttribute()] bool linesSpecified) {
            // start and lines are optional on the wire. Each Specified flag is marked XmlIgnore,
            // so it is never sent as its own element; it only tells the serializer whether to
            // write the matching value. For example, start 0 with startSpecified false sends no
            // start element, while start 0 with startSpecified true sends start as 0. lines works
            // the same way.
            object[] results = this.Invoke("BrowseDiagnosticLog", new object[] {
                        _this,
                        host,
                        key,
                        start,
                        startSpecified,
                        lines,
                        linesSpecified});
            // The single returnval element is read into a DiagnosticManagerLogHeader; a missing
            // element yields null.
            return ((DiagnosticManagerLogHeader)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginBrowseDiagnosticLog(ManagedObjectReference _this, ManagedObjectReference host, string key, int start, bool startSpecified, int lines, bool linesSpecified, System.AsyncCallback callback, object asyncState) {
            // Keeps all seven values in the same order, flags included, even though these
            // parameters carry no XmlIgnore attribute. The serializer takes those attributes from
            // BrowseDiagnosticLog, not from this method, so dropping the flags here would shift
            // every later value.
            return this.BeginInvoke("BrowseDiagnosticLog", new object[] {
                        _this,
                        host,
                        key,
                        start,
                        startSpecified,
                        lines,
                        linesSpecified}, callback, asyncState);
        }
        
        /// <remarks/>
        public DiagnosticManagerLogHeader EndBrowseDiagnosticLog(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Unpacked exactly as in BrowseDiagnosticLog; an error from the call is raised by
            // EndInvoke above.
            return ((DiagnosticManagerLogHeader)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference GenerateLogBundles_Task(ManagedObjectReference _this, bool includeDefault, [System.Xml.Serialization.XmlElementAttribute("host")] ManagedObjectReference[] host) {
            // host carries an element name, so the array is written as one repeated host element
            // per entry with no wrapping element around them. includeDefault is a plain bool and
            // is always sent, false included.
            object[] results = this.Invoke("GenerateLogBundles_Task", new object[] {
                        _this,
                        includeDefault,
                        host});
            // The reply is a reference to a server-side object, not the produced output itself.
            // This method returns as soon as that reference arrives and does nothing to wait for
            // or fetch any output.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGenerateLogBundles_Task(ManagedObjectReference _this, bool includeDefault, ManagedObjectReference[] host, System.AsyncCallback callback, object asyncState) {
            // The host array is passed as one slot of the object array; the repeated-element
            // layout comes from the blocking method's attributes.
            return this.BeginInvoke("GenerateLogBundles_Task", new object[] {
                        _this,
                        includeDefault,
                        host}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndGenerateLogBundles_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Like the blocking form, this returns only the reference, after the start request has
            // completed.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public VirtualMachineConfigOptionDescriptor[] QueryConfigOptionDescriptor(ManagedObjectReference _this) {
            // Only the target reference is sent; the request has no other parameters.
            object[] results = this.Invoke("QueryConfigOptionDescriptor", new object[] {
                        _this});
            // Array result built from the repeated returnval elements; it may be null or empty
            // when the server lists nothing.
            return ((VirtualMachineConfigOptionDescriptor[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryConfigOptionDescriptor(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryConfigOptionDescriptor", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public VirtualMachineConfigOptionDescriptor[] EndQueryConfigOptionDescriptor(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Same array unpacking as QueryConfigOptionDescriptor.
            return ((VirtualMachineConfigOptionDescriptor[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public VirtualMachineConfigOption QueryConfigOption(ManagedObjectReference _this, string key, ManagedObjectReference host) {
            // key and host travel as separate elements after _this, and their order here must
            // match the QueryConfigOption parameter list.
            object[] results = this.Invoke("QueryConfigOption", new object[] {
                        _this,
                        key,
                        host});
            // One VirtualMachineConfigOption from returnval, or null when the response holds none.
            return ((VirtualMachineConfigOption)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryConfigOption(ManagedObjectReference _this, string key, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            // Three arguments in the same order as the blocking form.
            return this.BeginInvoke("QueryConfigOption", new object[] {
                        _this,
                        key,
                        host}, callback, asyncState);
        }
        
        /// <remarks/>
        public VirtualMachineConfigOption EndQueryConfigOption(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VirtualMachineConfigOption)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ConfigTarget QueryConfigTarget(ManagedObjectReference _this, ManagedObjectReference host) {
            // host is the only argument besides the target reference.
            object[] results = this.Invoke("QueryConfigTarget", new object[] {
                        _this,
                        host});
            // The ConfigTarget object graph is deserialized from the returnval element before the
            // cast.
            return ((ConfigTarget)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryConfigTarget(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryConfigTarget", new object[] {
                        _this,
                        host}, callback, asyncState);
        }
        
        /// <remarks/>
        public ConfigTarget EndQueryConfigTarget(System.IAsyncResult asyncResult) {
            // Blocks until the QueryConfigTarget request completes and raises any fault from it.
            object[] results = this.EndInvoke(asyncResult);
            return ((ConfigTarget)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateFolder(ManagedObjectReference _this, string name) {
            // name is sent as element text. Any rule about allowed or duplicate names is not
            // checked here, so a rejection arrives as a SOAP fault from Invoke.
            object[] results = this.Invoke("CreateFolder", new object[] {
                        _this,
                        name});
            // The new object's reference is returned; if no returnval came back, it is null.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateFolder(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            // The name argument follows _this, as in CreateFolder.
            return this.BeginInvoke("CreateFolder", new object[] {
                        _this,
                        name}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndCreateFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Returns the same reference the blocking form would, or null.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference MoveIntoFolder_Task(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("list")] ManagedObjectReference[] list) {
            // As with the host array elsewhere, list is written as one repeated list element per
            // entry without a wrapper, so an empty array sends no list elements.
            object[] results = this.Invoke("MoveIntoFolder_Task", new object[] {
                        _this,
                        list});
            // Like every _Task method here, this gives back a reference as soon as the request is
            // answered and does not wait for the move itself.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMoveIntoFolder_Task(ManagedObjectReference _this, ManagedObjectReference[] list, System.AsyncCallback callback, object asyncState) {
            // The list array is passed as a single slot; its element layout comes from
            // MoveIntoFolder_Task.
            return this.BeginInvoke("MoveIntoFolder_Task", new object[] {
                        _this,
                        list}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndMoveIntoFolder_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Returns only the reference; completion of the move is not observed here.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference pool, ManagedObjectReference host) {
            // config is a nested object that the serializer writes as a tree of elements under the
            // wrapper. pool and host follow it as plain references, in this order.
            object[] results = this.Invoke("CreateVM_Task", new object[] {
                        _this,
                        config,
                        pool,
                        host});
            // Yields a reference, not the finished result of the creation.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference pool, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            // Four arguments in the blocking method's order; reordering them would serialize
            // config under the wrong element.
            return this.BeginInvoke("CreateVM_Task", new object[] {
                        _this,
                        config,
                        pool,
                        host}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndCreateVM_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The reference is returned after the start request completes; errors from that
            // request are raised by EndInvoke above.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference RegisterVM_Task(ManagedObjectReference _this, string path, string name, bool asTemplate, ManagedObjectReference pool, ManagedObjectReference host) {
            // Six values in declaration order. asTemplate is a plain bool and is always sent,
            // while path, name, pool and host are references or strings that the caller supplies.
            object[] results = this.Invoke("RegisterVM_Task", new object[] {
                        _this,
                        path,
                        name,
                        asTemplate,
                        pool,
                        host});
            // Returns the reference as soon as the request is answered, without waiting for
            // registration to finish.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRegisterVM_Task(ManagedObjectReference _this, string path, string name, bool asTemplate, ManagedObjectReference pool, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            // Keep this order identical to RegisterVM_Task, since the two string values would
            // otherwise be swapped silently.
            return this.BeginInvoke("RegisterVM_Task", new object[] {
                        _this,
                        path,
                        name,
                        asTemplate,
                        pool,
                        host}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndRegisterVM_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Same reference unpacking as the blocking form.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateCluster(ManagedObjectReference _this, string name, ClusterConfigSpec spec) {
            // spec is serialized as a nested element tree after name.
            object[] results = this.Invoke("CreateCluster", new object[] {
                        _this,
                        name,
                        spec});
            // Returns the reference from returnval; a missing element yields null.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateCluster(ManagedObjectReference _this, string name, ClusterConfigSpec spec, System.AsyncCallback callback, object asyncState) {
            // name and spec follow _this, as in CreateCluster.
            return this.BeginInvoke("CreateCluster", new object[] {
                        _this,
                        name,
                        spec}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndCreateCluster(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Raises any fault from CreateCluster through EndInvoke above, then returns the
            // reference.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference AddStandaloneHost_Task(ManagedObjectReference _this, HostConnectSpec spec, bool addConnected) {
            // spec is a nested object, and addConnected is a plain bool that is always sent, false
            // included.
            object[] results = this.Invoke("AddStandaloneHost_Task", new object[] {
                        _this,
                        spec,
                        addConnected});
            // Returns a reference as soon as the request is answered; the host addition itself is
            // not awaited here.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddStandaloneHost_Task(ManagedObjectReference _this, HostConnectSpec spec, bool addConnected, System.AsyncCallback callback, object asyncState) {
            // Three arguments in the order of AddStandaloneHost_Task, whose attributes drive
            // serialization.
            return this.BeginInvoke("AddStandaloneHost_Task", new object[] {
                        _this,
                        spec,
                        addConnected}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndAddStandaloneHost_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The last End method follows the same rule as the others: call it once with the
            // IAsyncResult from the matching Begin call to get the reference or the error.
            return ((ManagedObjectReference)(results[0]));
        }
    }
}
