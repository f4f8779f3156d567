/*
 * Exposes remote SOAP operations in the urn:vim2 namespace as methods of the partial VimService
 * proxy class. Every operation follows one shape. A synchronous method packs its arguments into an
 * object array in declared order and hands it to the inherited Invoke. Invoke serializes the
 * arguments according to the method's SOAP attributes, blocks for the reply and returns the
 * reply's values, with the result at index zero. Begin/End pairs run the same operation through
 * BeginInvoke and EndInvoke, keyed by the same operation-name string, so each End call must get
 * the IAsyncResult from its matching Begin call. No state is kept here beyond what the
 * SoapHttpClientProtocol base holds, such as its endpoint URL and credentials.
 */
namespace VimApi {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Wrapped literal style puts the arguments inside one request element named after the
        /// operation in urn:vim2, with each argument as a child element named after its C#
        /// parameter. Renaming _this or name therefore changes the XML the server receives. The
        /// returnval attribute below tells the deserializer which reply element holds the result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateDatacenter(ManagedObjectReference _this, string name) {
            // The string must equal this method's name, because Invoke finds the attributed proxy
            // method by that name to get its serialization metadata. The array order must match
            // the parameter order, or values land in the wrong elements.
            object[] results = this.Invoke("CreateDatacenter", new object[] {
                        _this,
                        name});
            // Invoke returns the return value first, followed by any out values. This operation
            // has no out values, so index zero is the reference from returnval. A SOAP fault is
            // thrown from Invoke before this cast runs.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking. The callback runs when the reply arrives, and
        /// asyncState is passed through unchanged so the caller can read it back from the
        /// IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginCreateDatacenter(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            // The Begin method has no SOAP attributes of its own. BeginInvoke reuses the metadata
            // of the synchronous CreateDatacenter, found by this name.
            return this.BeginInvoke("CreateDatacenter", new object[] {
                        _this,
                        name}, callback, asyncState);
        }
        
        public ManagedObjectReference EndCreateDatacenter(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the reply has not arrived yet, and rethrows any fault or
            // transport error from the call. Errors in the asynchronous form therefore appear
            // here, not in Begin.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference UnregisterAndDestroy_Task(ManagedObjectReference _this) {
            // Only the target reference is sent. The call returns as soon as the server replies
            // with the reference in returnval. Any work the server carries on with after that
            // reply is not waited for here.
            object[] results = this.Invoke("UnregisterAndDestroy_Task", new object[] {
                        _this});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of the call above. Pass the returned IAsyncResult to
        /// EndUnregisterAndDestroy_Task to get the reference.
        /// </summary>
        public System.IAsyncResult BeginUnregisterAndDestroy_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UnregisterAndDestroy_Task", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the reply is in if it has not arrived yet. It yields the same returnval
        /// reference the synchronous call would.
        /// </summary>
        public ManagedObjectReference EndUnregisterAndDestroy_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Void operation with no return attribute, so the reply carries no value. The call still
        /// blocks until the server answers, and faults still surface as exceptions.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetCollectorPageSize(ManagedObjectReference _this, int maxCount) {
            // Invoke's result is discarded because there is nothing to read. maxCount is sent as
            // given, without a range check, so zero or negative counts reach the server unchanged.
            this.Invoke("SetCollectorPageSize", new object[] {
                        _this,
                        maxCount});
        }
        
        public System.IAsyncResult BeginSetCollectorPageSize(ManagedObjectReference _this, int maxCount, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetCollectorPageSize", new object[] {
                        _this,
                        maxCount}, callback, asyncState);
        }
        
        public void EndSetCollectorPageSize(System.IAsyncResult asyncResult) {
            // Called only to finish the exchange and surface errors. There is no value to return.
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RewindCollector(ManagedObjectReference _this) {
            // Same void pattern as SetCollectorPageSize, but only the collector reference is sent.
            this.Invoke("RewindCollector", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginRewindCollector(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RewindCollector", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the rewind request and rethrows any fault it produced.
        /// </summary>
        public void EndRewindCollector(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ResetCollector(ManagedObjectReference _this) {
            // Sends only the collector reference. Success is signalled only by the absence of an
            // exception.
            this.Invoke("ResetCollector", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginResetCollector(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResetCollector", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginResetCollector. An IAsyncResult from another
        /// operation's Begin call does not match this call.
        /// </summary>
        public void EndResetCollector(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DestroyCollector(ManagedObjectReference _this) {
            // Same single-reference void pattern. Any later call that passes this reference goes
            // to the server as usual; nothing here tracks whether the reference is still usable.
            this.Invoke("DestroyCollector", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginDestroyCollector(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DestroyCollector", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the destroy request and rethrows any fault from it.
        /// </summary>
        public void EndDestroyCollector(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <summary>
        /// The returned object is built by XmlSerializer from the reply's returnval element. Fields
        /// the reply leaves out keep their default values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public HostConnectInfo QueryHostConnectionInfo(ManagedObjectReference _this) {
            object[] results = this.Invoke("QueryHostConnectionInfo", new object[] {
                        _this});
            // Casts the deserialized returnval element to the declared type.
            return ((HostConnectInfo)(results[0]));
        }
        
        public System.IAsyncResult BeginQueryHostConnectionInfo(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryHostConnectionInfo", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the same HostConnectInfo as the synchronous query once the reply arrives.
        /// </summary>
        public HostConnectInfo EndQueryHostConnectionInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((HostConnectInfo)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateSystemResources(ManagedObjectReference _this, HostSystemResourceInfo resourceInfo) {
            // resourceInfo is serialized as a whole object graph under an element named
            // resourceInfo. Renaming the parameter changes that element name.
            this.Invoke("UpdateSystemResources", new object[] {
                        _this,
                        resourceInfo});
        }
        
        public System.IAsyncResult BeginUpdateSystemResources(ManagedObjectReference _this, HostSystemResourceInfo resourceInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateSystemResources", new object[] {
                        _this,
                        resourceInfo}, callback, asyncState);
        }
        
        /// <summary>
        /// No result to return. This only finishes the exchange and surfaces errors.
        /// </summary>
        public void EndUpdateSystemResources(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference ReconnectHost_Task(ManagedObjectReference _this, HostConnectSpec cnxSpec) {
            // cnxSpec is put into the array as given and serialized under the element name
            // cnxSpec. The reply's returnval reference is returned as is.
            object[] results = this.Invoke("ReconnectHost_Task", new object[] {
                        _this,
                        cnxSpec});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Same arguments as the synchronous form, plus the callback and state used by the
        /// asynchronous pattern.
        /// </summary>
        public System.IAsyncResult BeginReconnectHost_Task(ManagedObjectReference _this, HostConnectSpec cnxSpec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReconnectHost_Task", new object[] {
                        _this,
                        cnxSpec}, callback, asyncState);
        }
        
        public ManagedObjectReference EndReconnectHost_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference DisconnectHost_Task(ManagedObjectReference _this) {
            // Sends only the host reference and returns the reference from returnval.
            object[] results = this.Invoke("DisconnectHost_Task", new object[] {
                        _this});
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginDisconnectHost_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DisconnectHost_Task", new object[] {
                        _this}, callback, asyncState);
        }
        
        public ManagedObjectReference EndDisconnectHost_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference EnterMaintenanceMode_Task(ManagedObjectReference _this, int timeout) {
            // timeout is an int with no matching Specified flag, so it is always written to the
            // request, including zero.
            object[] results = this.Invoke("EnterMaintenanceMode_Task", new object[] {
                        _this,
                        timeout});
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginEnterMaintenanceMode_Task(ManagedObjectReference _this, int timeout, System.AsyncCallback callback, object asyncState) {
            // The timeout is serialized the same way as in the synchronous call, because metadata
            // is looked up by the operation name.
            return this.BeginInvoke("EnterMaintenanceMode_Task", new object[] {
                        _this,
                        timeout}, callback, asyncState);
        }
        
        public ManagedObjectReference EndEnterMaintenanceMode_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference ExitMaintenanceMode_Task(ManagedObjectReference _this, int timeout) {
            // Mirrors EnterMaintenanceMode_Task. Only the operation name differs, and that name
            // picks the request element.
            object[] results = this.Invoke("ExitMaintenanceMode_Task", new object[] {
                        _this,
                        timeout});
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginExitMaintenanceMode_Task(ManagedObjectReference _this, int timeout, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExitMaintenanceMode_Task", new object[] {
                        _this,
                        timeout}, callback, asyncState);
        }
        
        public ManagedObjectReference EndExitMaintenanceMode_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference RebootHost_Task(ManagedObjectReference _this, bool force) {
            // force is a plain bool, so it is always written, and false is sent explicitly rather
            // than left out.
            object[] results = this.Invoke("RebootHost_Task", new object[] {
                        _this,
                        force});
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginRebootHost_Task(ManagedObjectReference _this, bool force, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RebootHost_Task", new object[] {
                        _this,
                        force}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference from returnval once the reboot request's reply is in.
        /// </summary>
        public ManagedObjectReference EndRebootHost_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference ShutdownHost_Task(ManagedObjectReference _this, bool force) {
            // Same argument shape as RebootHost_Task. Only the operation name differs.
            object[] results = this.Invoke("ShutdownHost_Task", new object[] {
                        _this,
                        force});
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginShutdownHost_Task(ManagedObjectReference _this, bool force, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ShutdownHost_Task", new object[] {
                        _this,
                        force}, callback, asyncState);
        }
        
        public ManagedObjectReference EndShutdownHost_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// videoRamSizeSpecified follows the XmlSerializer Specified convention. XmlIgnore keeps
        /// the flag itself out of the request, and when the flag is false the videoRamSize element
        /// is left out whatever its value is. For example, videoRamSize 64 with the flag false
        /// sends only memorySize and numVcpus.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public long QueryMemoryOverhead(ManagedObjectReference _this, long memorySize, int videoRamSize, [System.Xml.Serialization.XmlIgnoreAttribute()] bool videoRamSizeSpecified, int numVcpus) {
            // The ignored flag still needs a slot in the array, because Invoke maps array
            // positions to every parameter of this method, ignored ones included.
            object[] results = this.Invoke("QueryMemoryOverhead", new object[] {
                        _this,
                        memorySize,
                        videoRamSize,
                        videoRamSizeSpecified,
                        numVcpus});
            // The long result arrives boxed in the results array and is unboxed here. Unboxing
            // succeeds only if the element really is a long.
            return ((long)(results[0]));
        }
        
        /// <summary>
        /// This signature does not mark the flag with XmlIgnore. It still acts as the Specified
        /// switch, because serialization uses the metadata of QueryMemoryOverhead, found by name.
        /// </summary>
        public System.IAsyncResult BeginQueryMemoryOverhead(ManagedObjectReference _this, long memorySize, int videoRamSize, bool videoRamSizeSpecified, int numVcpus, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryMemoryOverhead", new object[] {
                        _this,
                        memorySize,
                        videoRamSize,
                        videoRamSizeSpecified,
                        numVcpus}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the long from the asynchronous reply, the same way the synchronous form does.
        /// </summary>
        public long EndQueryMemoryOverhead(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference ReconfigureHostForDAS_Task(ManagedObjectReference _this) {
            // Sends only the host reference and returns the reference from returnval.
            object[] results = this.Invoke("ReconfigureHostForDAS_Task", new object[] {
                        _this});
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginReconfigureHostForDAS_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReconfigureHostForDAS_Task", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous request and returns its returnval reference.
        /// </summary>
        public ManagedObjectReference EndReconfigureHostForDAS_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public LicenseAvailabilityInfo[] QueryLicenseSourceAvailability(ManagedObjectReference _this, ManagedObjectReference host) {
            // The reply's repeated returnval elements are collected into one array by the
            // serializer. The host reference is sent next to _this as a separate child element.
            object[] results = this.Invoke("QueryLicenseSourceAvailability", new object[] {
                        _this,
                        host});
            // The whole array is a single entry at index zero, not spread across the results
            // array.
            return ((LicenseAvailabilityInfo[])(results[0]));
        }
        
        public System.IAsyncResult BeginQueryLicenseSourceAvailability(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryLicenseSourceAvailability", new object[] {
                        _this,
                        host}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts the asynchronous reply to the same array type as the synchronous form.
        /// </summary>
        public LicenseAvailabilityInfo[] EndQueryLicenseSourceAvailability(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LicenseAvailabilityInfo[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public LicenseUsageInfo QueryLicenseUsage(ManagedObjectReference _this, ManagedObjectReference host) {
            // Takes the same two references as the availability query, but reads a single
            // LicenseUsageInfo from returnval instead of an array.
            object[] results = this.Invoke("QueryLicenseUsage", new object[] {
                        _this,
                        host});
            // Casts the deserialized returnval element to LicenseUsageInfo.
            return ((LicenseUsageInfo)(results[0]));
        }
    }
}
