/*
 * Sends license, performance-manager, rename, destroy and network-removal operations to a SOAP
 * endpoint in the urn:vim2 namespace, using the base SoapHttpClientProtocol. Each operation has a
 * blocking method and a Begin/End pair. Both pass the operation name and an object array of
 * arguments to the base class, which serializes them using the SOAP attribute on the synchronous
 * method of that name, posts the request and deserializes the reply. A result comes back as an
 * object array whose first slot is cast to the declared return type. The first argument, _this,
 * names the server-side object the request is addressed to, and every End call needs the
 * IAsyncResult from its matching Begin call.
 */
namespace VimApi {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public System.IAsyncResult BeginQueryLicenseUsage(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            // Returns at once without waiting for the reply. The string must name a method of this
            // class that carries a SOAP method attribute, because the base class takes the element
            // names and serialization rules from that method, not from this one. The callback runs
            // when the reply arrives, and asyncState is handed back unchanged as the AsyncState of
            // the returned IAsyncResult.
            return this.BeginInvoke("QueryLicenseUsage", new object[] {
                        _this,
                        host}, callback, asyncState);
        }
        
        /// <remarks/>
        public LicenseUsageInfo EndQueryLicenseUsage(System.IAsyncResult asyncResult) {
            // EndInvoke blocks if the reply has not yet arrived, and it rethrows a SOAP fault as a
            // SoapException or a transport error as its own exception. Slot 0 holds the
            // deserialized returnval element.
            object[] results = this.EndInvoke(asyncResult);
            return ((LicenseUsageInfo)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetLicenseEdition(ManagedObjectReference _this, ManagedObjectReference host, string featureKey) {
            // The array Invoke returns is ignored because the operation declares no result.
            // Failure still surfaces as an exception, so a call that returns normally means the
            // server accepted the request. The empty first argument of the attribute sends an
            // empty SOAPAction header.
            this.Invoke("SetLicenseEdition", new object[] {
                        _this,
                        host,
                        featureKey});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetLicenseEdition(ManagedObjectReference _this, ManagedObjectReference host, string featureKey, System.AsyncCallback callback, object asyncState) {
            // The arguments must keep the order _this, host, featureKey, because the base class
            // matches array positions to the parameters of the synchronous SetLicenseEdition.
            return this.BeginInvoke("SetLicenseEdition", new object[] {
                        _this,
                        host,
                        featureKey}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSetLicenseEdition(System.IAsyncResult asyncResult) {
            // Call this even though nothing is returned; it is the only place a fault from the
            // asynchronous request is thrown.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public bool CheckLicenseFeature(ManagedObjectReference _this, ManagedObjectReference host, string featureKey) {
            // In the wrapped literal style, each parameter name becomes a child element of the
            // CheckLicenseFeature request element. Renaming host or featureKey therefore changes
            // the XML sent, not just the C# signature.
            object[] results = this.Invoke("CheckLicenseFeature", new object[] {
                        _this,
                        host,
                        featureKey});
            // The cast unboxes the deserialized returnval, which the return attribute maps to a
            // boolean.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckLicenseFeature(ManagedObjectReference _this, ManagedObjectReference host, string featureKey, System.AsyncCallback callback, object asyncState) {
            // The argument array mirrors the synchronous method exactly. If a parameter is added
            // to one, it has to be added in the same position to the other.
            return this.BeginInvoke("CheckLicenseFeature", new object[] {
                        _this,
                        host,
                        featureKey}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndCheckLicenseFeature(System.IAsyncResult asyncResult) {
            // Same unboxing as the synchronous form. The value only exists once the asynchronous
            // call has completed, either through this blocking End call or after the callback
            // fires.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public bool EnableFeature(ManagedObjectReference _this, ManagedObjectReference host, string featureKey) {
            // Takes the same three arguments in the same order as CheckLicenseFeature, and the
            // boolean reply is read from returnval the same way.
            object[] results = this.Invoke("EnableFeature", new object[] {
                        _this,
                        host,
                        featureKey});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEnableFeature(ManagedObjectReference _this, ManagedObjectReference host, string featureKey, System.AsyncCallback callback, object asyncState) {
            // Starts the enable request and returns at once; the feature is not changed until the
            // server has processed the request.
            return this.BeginInvoke("EnableFeature", new object[] {
                        _this,
                        host,
                        featureKey}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndEnableFeature(System.IAsyncResult asyncResult) {
            // Unboxes the returnval boolean once the asynchronous call completes, and throws if
            // the server returned a fault.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public bool DisableFeature(ManagedObjectReference _this, ManagedObjectReference host, string featureKey) {
            // Mirrors EnableFeature, differing only in the operation name sent to the server.
            object[] results = this.Invoke("DisableFeature", new object[] {
                        _this,
                        host,
                        featureKey});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDisableFeature(ManagedObjectReference _this, ManagedObjectReference host, string featureKey, System.AsyncCallback callback, object asyncState) {
            // The operation name string has to match the synchronous DisableFeature exactly,
            // because the serialization rules are looked up by that name.
            return this.BeginInvoke("DisableFeature", new object[] {
                        _this,
                        host,
                        featureKey}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndDisableFeature(System.IAsyncResult asyncResult) {
            // Unboxes the returnval boolean once the asynchronous call completes, or rethrows the
            // fault.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ConfigureLicenseSource(ManagedObjectReference _this, ManagedObjectReference host, LicenseSource licenseSource) {
            // licenseSource is written as one child element named licenseSource, laid out
            // according to the XML serialization mapping of its runtime type.
            this.Invoke("ConfigureLicenseSource", new object[] {
                        _this,
                        host,
                        licenseSource});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginConfigureLicenseSource(ManagedObjectReference _this, ManagedObjectReference host, LicenseSource licenseSource, System.AsyncCallback callback, object asyncState) {
            // Passes the LicenseSource object through unchanged. Serialization happens inside the
            // base class, not when this array is built.
            return this.BeginInvoke("ConfigureLicenseSource", new object[] {
                        _this,
                        host,
                        licenseSource}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndConfigureLicenseSource(System.IAsyncResult asyncResult) {
            // Nothing is returned. This call only completes the request and throws if it failed.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Reload(ManagedObjectReference _this) {
            // Sends only the addressed object, so the request element has a single _this child.
            this.Invoke("Reload", new object[] {
                        _this});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReload(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Begin half of the one-argument Reload operation, addressed only by _this.
            return this.BeginInvoke("Reload", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndReload(System.IAsyncResult asyncResult) {
            // Ends the asynchronous request and rethrows any failure.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference Rename_Task(ManagedObjectReference _this, string newName) {
            // The reply's returnval is read as a ManagedObjectReference, so the caller gets a
            // reference to a server-side object back instead of a status value.
            object[] results = this.Invoke("Rename_Task", new object[] {
                        _this,
                        newName});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRename_Task(ManagedObjectReference _this, string newName, System.AsyncCallback callback, object asyncState) {
            // Sends _this and newName in that order, the same as the synchronous Rename_Task.
            return this.BeginInvoke("Rename_Task", new object[] {
                        _this,
                        newName}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndRename_Task(System.IAsyncResult asyncResult) {
            // Casts slot 0 to ManagedObjectReference, as the blocking form does.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference Destroy_Task(ManagedObjectReference _this) {
            // Sends only _this and returns the ManagedObjectReference read from returnval. Compare
            // DestroyNetwork below, which returns nothing.
            object[] results = this.Invoke("Destroy_Task", new object[] {
                        _this});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDestroy_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Begin half of the one-argument Destroy_Task call.
            return this.BeginInvoke("Destroy_Task", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndDestroy_Task(System.IAsyncResult asyncResult) {
            // Reads the returned reference once the asynchronous call completes.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DestroyNetwork(ManagedObjectReference _this) {
            // Declares no result, so the reply body is discarded and only a fault, thrown as an
            // exception, signals failure.
            this.Invoke("DestroyNetwork", new object[] {
                        _this});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDestroyNetwork(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Begin half of the one-argument DestroyNetwork call.
            return this.BeginInvoke("DestroyNetwork", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDestroyNetwork(System.IAsyncResult asyncResult) {
            // Completes the request and throws if it failed.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public PerfProviderSummary QueryPerfProviderSummary(ManagedObjectReference _this, ManagedObjectReference entity) {
            // Two references are sent: _this is the object the request is addressed to, and entity
            // is passed as data naming the object being asked about.
            object[] results = this.Invoke("QueryPerfProviderSummary", new object[] {
                        _this,
                        entity});
            return ((PerfProviderSummary)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryPerfProviderSummary(ManagedObjectReference _this, ManagedObjectReference entity, System.AsyncCallback callback, object asyncState) {
            // Argument order _this, entity matches the synchronous method.
            return this.BeginInvoke("QueryPerfProviderSummary", new object[] {
                        _this,
                        entity}, callback, asyncState);
        }
        
        /// <remarks/>
        public PerfProviderSummary EndQueryPerfProviderSummary(System.IAsyncResult asyncResult) {
            // Casts the returnval to PerfProviderSummary once the call completes.
            object[] results = this.EndInvoke(asyncResult);
            return ((PerfProviderSummary)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public PerfMetricId[] QueryAvailablePerfMetric(ManagedObjectReference _this, ManagedObjectReference entity, System.DateTime beginTime, [System.Xml.Serialization.XmlIgnoreAttribute()] bool beginTimeSpecified, System.DateTime endTime, [System.Xml.Serialization.XmlIgnoreAttribute()] bool endTimeSpecified, int intervalId, [System.Xml.Serialization.XmlIgnoreAttribute()] bool intervalIdSpecified) {
            // The three flags are marked XmlIgnore, so they never appear as elements themselves.
            // XmlSerializer uses each one to decide whether its companion value is written. For
            // example, with beginTimeSpecified false and beginTime left at DateTime.MinValue, no
            // beginTime element is sent. With intervalId 20 and intervalIdSpecified true, an
            // intervalId element containing 20 is sent.
            object[] results = this.Invoke("QueryAvailablePerfMetric", new object[] {
                        _this,
                        entity,
                        beginTime,
                        beginTimeSpecified,
                        endTime,
                        endTimeSpecified,
                        intervalId,
                        intervalIdSpecified});
            // Casts slot 0 to a PerfMetricId array.
            return ((PerfMetricId[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryAvailablePerfMetric(ManagedObjectReference _this, ManagedObjectReference entity, System.DateTime beginTime, bool beginTimeSpecified, System.DateTime endTime, bool endTimeSpecified, int intervalId, bool intervalIdSpecified, System.AsyncCallback callback, object asyncState) {
            // These parameters carry no XmlIgnore attributes, but the serialization rules come
            // from the synchronous method with the same name. Each Specified flag therefore still
            // controls whether its companion value is written, and all eight values must stay in
            // the same positions.
            return this.BeginInvoke("QueryAvailablePerfMetric", new object[] {
                        _this,
                        entity,
                        beginTime,
                        beginTimeSpecified,
                        endTime,
                        endTimeSpecified,
                        intervalId,
                        intervalIdSpecified}, callback, asyncState);
        }
        
        /// <remarks/>
        public PerfMetricId[] EndQueryAvailablePerfMetric(System.IAsyncResult asyncResult) {
            // Returns the same array type as the blocking call, once the asynchronous call
            // completes.
            object[] results = this.EndInvoke(asyncResult);
            return ((PerfMetricId[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public PerfCounterInfo[] QueryPerfCounter(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("counterId")] int[] counterId) {
            // XmlElementAttribute on the array writes each id as its own counterId element with no
            // wrapper element. For example, the ids 6 and 7 become two sibling counterId elements.
            object[] results = this.Invoke("QueryPerfCounter", new object[] {
                        _this,
                        counterId});
            return ((PerfCounterInfo[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryPerfCounter(ManagedObjectReference _this, int[] counterId, System.AsyncCallback callback, object asyncState) {
            // Passes the int array as a single array slot; it is expanded into repeated elements
            // by the attribute on the synchronous method.
            return this.BeginInvoke("QueryPerfCounter", new object[] {
                        _this,
                        counterId}, callback, asyncState);
        }
        
        /// <remarks/>
        public PerfCounterInfo[] EndQueryPerfCounter(System.IAsyncResult asyncResult) {
            // Casts slot 0 to a PerfCounterInfo array.
            object[] results = this.EndInvoke(asyncResult);
            return ((PerfCounterInfo[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public PerfEntityMetricBase[] QueryPerf(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("querySpec")] PerfQuerySpec[] querySpec) {
            // Each PerfQuerySpec becomes its own querySpec element directly inside the request,
            // the same flattening as counterId above.
            object[] results = this.Invoke("QueryPerf", new object[] {
                        _this,
                        querySpec});
            return ((PerfEntityMetricBase[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryPerf(ManagedObjectReference _this, PerfQuerySpec[] querySpec, System.AsyncCallback callback, object asyncState) {
            // The whole querySpec array occupies one slot of the argument array.
            return this.BeginInvoke("QueryPerf", new object[] {
                        _this,
                        querySpec}, callback, asyncState);
        }
        
        /// <remarks/>
        public PerfEntityMetricBase[] EndQueryPerf(System.IAsyncResult asyncResult) {
            // Casts slot 0 to a PerfEntityMetricBase array.
            object[] results = this.EndInvoke(asyncResult);
            return ((PerfEntityMetricBase[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public PerfCompositeMetric QueryPerfComposite(ManagedObjectReference _this, PerfQuerySpec querySpec) {
            // Unlike QueryPerf, this sends a single PerfQuerySpec and expects one
            // PerfCompositeMetric back.
            object[] results = this.Invoke("QueryPerfComposite", new object[] {
                        _this,
                        querySpec});
            return ((PerfCompositeMetric)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryPerfComposite(ManagedObjectReference _this, PerfQuerySpec querySpec, System.AsyncCallback callback, object asyncState) {
            // Sends _this and the single spec.
            return this.BeginInvoke("QueryPerfComposite", new object[] {
                        _this,
                        querySpec}, callback, asyncState);
        }
        
        /// <remarks/>
        public PerfCompositeMetric EndQueryPerfComposite(System.IAsyncResult asyncResult) {
            // Casts slot 0 to PerfCompositeMetric.
            object[] results = this.EndInvoke(asyncResult);
            return ((PerfCompositeMetric)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreatePerfInterval(ManagedObjectReference _this, PerfInterval intervalId) {
            // The parameter is named intervalId but holds a whole PerfInterval. The wrapped style
            // uses the parameter name as the element name, so the request contains an intervalId
            // element, and renaming the parameter would change the wire format.
            this.Invoke("CreatePerfInterval", new object[] {
                        _this,
                        intervalId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreatePerfInterval(ManagedObjectReference _this, PerfInterval intervalId, System.AsyncCallback callback, object asyncState) {
            // Begin half of CreatePerfInterval, sending the whole PerfInterval object.
            return this.BeginInvoke("CreatePerfInterval", new object[] {
                        _this,
                        intervalId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndCreatePerfInterval(System.IAsyncResult asyncResult) {
            // Completes the create request and rethrows any failure.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemovePerfInterval(ManagedObjectReference _this, int samplePeriod) {
            // Sends samplePeriod as a plain integer element rather than a PerfInterval object,
            // unlike the create and update operations.
            this.Invoke("RemovePerfInterval", new object[] {
                        _this,
                        samplePeriod});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemovePerfInterval(ManagedObjectReference _this, int samplePeriod, System.AsyncCallback callback, object asyncState) {
            // Begin half of RemovePerfInterval, sending _this and the integer samplePeriod.
            return this.BeginInvoke("RemovePerfInterval", new object[] {
                        _this,
                        samplePeriod}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRemovePerfInterval(System.IAsyncResult asyncResult) {
            // Completes the remove request and rethrows any failure.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdatePerfInterval(ManagedObjectReference _this, PerfInterval interval) {
            // Sends a full PerfInterval under the element name interval, unlike
            // CreatePerfInterval, which sends it as intervalId.
            this.Invoke("UpdatePerfInterval", new object[] {
                        _this,
                        interval});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdatePerfInterval(ManagedObjectReference _this, PerfInterval interval, System.AsyncCallback callback, object asyncState) {
            // Begin half of UpdatePerfInterval, with arguments in the same order as the
            // synchronous method.
            return this.BeginInvoke("UpdatePerfInterval", new object[] {
                        _this,
                        interval}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndUpdatePerfInterval(System.IAsyncResult asyncResult) {
            // Completes the update request and rethrows any failure.
            this.EndInvoke(asyncResult);
        }
    }
}
