/*
 * Exposes virtual machine operations of a SOAP service as client methods on the partial VimService
 * class. Each operation comes in three forms: a blocking call, a Begin method that starts the same
 * request without waiting, and an End method that collects the outcome. Every form hands the
 * operation name as a string, and its arguments as an object array in parameter order, to the
 * inherited Invoke, BeginInvoke or EndInvoke. The SOAP attributes on each blocking method shape
 * the request and reply for all three forms, so each name string must match its blocking method
 * exactly. All calls share the endpoint and connection settings held by the inherited client
 * object.
 */
namespace VimApi {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The empty first argument sends an empty SOAPAction header. Wrapped and Literal mean the
        /// arguments travel as child elements of a ResetVM_Task element in the urn:vim2 namespace.
        /// The XmlElement on the return maps the reply's returnval element to the result. The same
        /// attribute pattern repeats on every blocking method below.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference ResetVM_Task(ManagedObjectReference _this) {
            // Invoke finds this method by the given name and serializes the array against its
            // parameter list. It then sends the request and blocks until the reply is parsed. A
            // SOAP fault from the server surfaces as a SoapException instead of a return value.
            object[] results = this.Invoke("ResetVM_Task", new object[] {
                        _this});
            // Invoke returns the reply's values as an array whose first slot holds the return
            // value, so the cast yields the ManagedObjectReference the server sent back.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking. The string must equal the blocking method's
        /// name, because BeginInvoke reuses that method's SOAP attributes and parameter metadata.
        /// The callback, if given, runs when the reply arrives. asyncState is handed back on the
        /// IAsyncResult for the caller's own bookkeeping.
        /// </summary>
        public System.IAsyncResult BeginResetVM_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResetVM_Task", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by BeginResetVM_Task. EndInvoke waits if the
        /// reply has not arrived yet and rethrows any fault or transport error from the call.
        /// </summary>
        public ManagedObjectReference EndResetVM_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// No return attribute is needed because the method is void. The reply carries no value, so
        /// the array Invoke returns is simply dropped.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ShutdownGuest(ManagedObjectReference _this) {
            this.Invoke("ShutdownGuest", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginShutdownGuest(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ShutdownGuest", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Call this after BeginShutdownGuest even though nothing is returned. EndInvoke is where a
        /// server fault or network error reaches the caller, and skipping it leaves such failures
        /// unobserved.
        /// </summary>
        public void EndShutdownGuest(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RebootGuest(ManagedObjectReference _this) {
            this.Invoke("RebootGuest", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginRebootGuest(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RebootGuest", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Takes only the IAsyncResult from BeginRebootGuest. As with EndShutdownGuest, its only
        /// result is success or a rethrown exception.
        /// </summary>
        public void EndRebootGuest(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void StandbyGuest(ManagedObjectReference _this) {
            this.Invoke("StandbyGuest", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginStandbyGuest(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StandbyGuest", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginStandbyGuest and follows the same rule: call it to learn whether the
        /// request failed.
        /// </summary>
        public void EndStandbyGuest(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The three values are serialized in this order as _this, questionId and answerChoice
        /// elements. The strings are sent unchanged, with no client-side check, so any rejection by
        /// the server arrives as a SoapException from Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AnswerVM(ManagedObjectReference _this, string questionId, string answerChoice) {
            this.Invoke("AnswerVM", new object[] {
                        _this,
                        questionId,
                        answerChoice});
        }
        
        /// <summary>
        /// This array must match the blocking AnswerVM in order and count, because entries are
        /// paired with that method's parameters by position. Both extra parameters are strings, so
        /// swapping questionId and answerChoice would raise no type error. Each value would simply
        /// go out under the other's element name.
        /// </summary>
        public System.IAsyncResult BeginAnswerVM(ManagedObjectReference _this, string questionId, string answerChoice, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AnswerVM", new object[] {
                        _this,
                        questionId,
                        answerChoice}, callback, asyncState);
        }
        
        public void EndAnswerVM(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// spec is serialized by XmlSerializer as a nested element holding the CustomizationSpec
        /// fields. The reply's returnval element is read back as a ManagedObjectReference.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CustomizeVM_Task(ManagedObjectReference _this, CustomizationSpec spec) {
            object[] results = this.Invoke("CustomizeVM_Task", new object[] {
                        _this,
                        spec});
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginCustomizeVM_Task(ManagedObjectReference _this, CustomizationSpec spec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CustomizeVM_Task", new object[] {
                        _this,
                        spec}, callback, asyncState);
        }
        
        /// <summary>
        /// Same shape as EndResetVM_Task: the first slot of EndInvoke's array holds the returned
        /// reference.
        /// </summary>
        public ManagedObjectReference EndCustomizeVM_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Sends the same _this and spec pair as CustomizeVM_Task but returns nothing. Success is
        /// signalled only by the absence of an exception, and any fault the server raises comes
        /// back as a SoapException.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CheckCustomizationSpec(ManagedObjectReference _this, CustomizationSpec spec) {
            this.Invoke("CheckCustomizationSpec", new object[] {
                        _this,
                        spec});
        }
        
        public System.IAsyncResult BeginCheckCustomizationSpec(ManagedObjectReference _this, CustomizationSpec spec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckCustomizationSpec", new object[] {
                        _this,
                        spec}, callback, asyncState);
        }
        
        public void EndCheckCustomizationSpec(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// stateSpecified follows the XmlSerializer convention for optional value types. XmlIgnore
        /// keeps it off the wire, and it decides whether the state element is written at all. For
        /// example, with stateSpecified false the request holds _this, pool, host and priority but
        /// no state element, whatever value state holds. With true, state is serialized as well.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference MigrateVM_Task(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host, VirtualMachineMovePriority priority, VirtualMachinePowerState state, [System.Xml.Serialization.XmlIgnoreAttribute()] bool stateSpecified) {
            // stateSpecified is in the array even though it never becomes an element, because the
            // array must line up one-to-one with all six parameters of this method.
            object[] results = this.Invoke("MigrateVM_Task", new object[] {
                        _this,
                        pool,
                        host,
                        priority,
                        state,
                        stateSpecified});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// This signature needs no XmlIgnore attribute, because the request is built from
        /// MigrateVM_Task's parameter metadata. Only the order and count of the array entries
        /// matter here. Pass stateSpecified false to leave state out, as in the blocking call.
        /// </summary>
        public System.IAsyncResult BeginMigrateVM_Task(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host, VirtualMachineMovePriority priority, VirtualMachinePowerState state, bool stateSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MigrateVM_Task", new object[] {
                        _this,
                        pool,
                        host,
                        priority,
                        state,
                        stateSpecified}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference found in the first slot of the reply values, just as the blocking
        /// MigrateVM_Task does.
        /// </summary>
        public ManagedObjectReference EndMigrateVM_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// The single spec argument is serialized as a nested VirtualMachineRelocateSpec element.
        /// The returnval element of the reply becomes the returned reference.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference RelocateVM_Task(ManagedObjectReference _this, VirtualMachineRelocateSpec spec) {
            object[] results = this.Invoke("RelocateVM_Task", new object[] {
                        _this,
                        spec});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Begin counterpart of RelocateVM_Task. The array must keep _this before spec to match
        /// that method's parameters.
        /// </summary>
        public System.IAsyncResult BeginRelocateVM_Task(ManagedObjectReference _this, VirtualMachineRelocateSpec spec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RelocateVM_Task", new object[] {
                        _this,
                        spec}, callback, asyncState);
        }
        
        public ManagedObjectReference EndRelocateVM_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Takes four arguments: the target object, a folder reference, a name string and a
        /// VirtualMachineCloneSpec. Each one is serialized as its own child element of the
        /// CloneVM_Task wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CloneVM_Task(ManagedObjectReference _this, ManagedObjectReference folder, string name, VirtualMachineCloneSpec spec) {
            // Order matters here: folder, name and spec are paired with the blocking method's
            // parameters by position.
            object[] results = this.Invoke("CloneVM_Task", new object[] {
                        _this,
                        folder,
                        name,
                        spec});
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginCloneVM_Task(ManagedObjectReference _this, ManagedObjectReference folder, string name, VirtualMachineCloneSpec spec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CloneVM_Task", new object[] {
                        _this,
                        folder,
                        name,
                        spec}, callback, asyncState);
        }
        
        /// <summary>
        /// Pass only the IAsyncResult from BeginCloneVM_Task. A fault from the clone request is
        /// rethrown here instead of in the Begin call.
        /// </summary>
        public ManagedObjectReference EndCloneVM_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Sends only _this. Failure is reported as a SoapException, because the method has no
        /// return value to inspect.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MarkAsTemplate(ManagedObjectReference _this) {
            this.Invoke("MarkAsTemplate", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginMarkAsTemplate(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MarkAsTemplate", new object[] {
                        _this}, callback, asyncState);
        }
        
        public void EndMarkAsTemplate(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Sends pool and host references alongside _this, in that order, within the
        /// MarkAsVirtualMachine wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MarkAsVirtualMachine(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host) {
            this.Invoke("MarkAsVirtualMachine", new object[] {
                        _this,
                        pool,
                        host});
        }
        
        public System.IAsyncResult BeginMarkAsVirtualMachine(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MarkAsVirtualMachine", new object[] {
                        _this,
                        pool,
                        host}, callback, asyncState);
        }
        
        public void EndMarkAsVirtualMachine(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Single-argument void call. Like the other void operations, its whole result is whether
        /// Invoke throws.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UnregisterVM(ManagedObjectReference _this) {
            this.Invoke("UnregisterVM", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginUnregisterVM(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UnregisterVM", new object[] {
                        _this}, callback, asyncState);
        }
        
        public void EndUnregisterVM(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Sends only the target reference. The client keeps no record of the call; each invocation
        /// is a separate request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ResetGuestInformation(ManagedObjectReference _this) {
            this.Invoke("ResetGuestInformation", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginResetGuestInformation(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResetGuestInformation", new object[] {
                        _this}, callback, asyncState);
        }
        
        public void EndResetGuestInformation(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// MountToolsInstaller and UnmountToolsInstaller are independent requests. The class holds
        /// no field recording whether a mount happened, so any pairing between the two calls is up
        /// to the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MountToolsInstaller(ManagedObjectReference _this) {
            this.Invoke("MountToolsInstaller", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginMountToolsInstaller(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MountToolsInstaller", new object[] {
                        _this}, callback, asyncState);
        }
        
        public void EndMountToolsInstaller(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Mirror of MountToolsInstaller, sending only _this and returning nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UnmountToolsInstaller(ManagedObjectReference _this) {
            this.Invoke("UnmountToolsInstaller", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginUnmountToolsInstaller(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UnmountToolsInstaller", new object[] {
                        _this}, callback, asyncState);
        }
        
        public void EndUnmountToolsInstaller(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// installerOptions is sent as given in a string element. The returned reference comes from
        /// the reply's returnval element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference UpgradeTools_Task(ManagedObjectReference _this, string installerOptions) {
            object[] results = this.Invoke("UpgradeTools_Task", new object[] {
                        _this,
                        installerOptions});
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginUpgradeTools_Task(ManagedObjectReference _this, string installerOptions, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpgradeTools_Task", new object[] {
                        _this,
                        installerOptions}, callback, asyncState);
        }
        
        public ManagedObjectReference EndUpgradeTools_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Unlike the _Task methods, this one returns a VirtualMachineMksTicket, so its returnval
        /// element is deserialized into that type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public VirtualMachineMksTicket AcquireMksTicket(ManagedObjectReference _this) {
            object[] results = this.Invoke("AcquireMksTicket", new object[] {
                        _this});
            // The cast is to VirtualMachineMksTicket here, not ManagedObjectReference. Changing
            // the return type means changing this cast and the one in EndAcquireMksTicket
            // together.
            return ((VirtualMachineMksTicket)(results[0]));
        }
        
        public System.IAsyncResult BeginAcquireMksTicket(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AcquireMksTicket", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be paired with BeginAcquireMksTicket so that the first reply value has the type
        /// being cast to.
        /// </summary>
        public VirtualMachineMksTicket EndAcquireMksTicket(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VirtualMachineMksTicket)(results[0]));
        }
        
        /// <summary>
        /// width and height are sent as integer elements without client-side range checks. For
        /// example, 1024 and 768 go out as width and height children of the SetScreenResolution
        /// wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetScreenResolution(ManagedObjectReference _this, int width, int height) {
            this.Invoke("SetScreenResolution", new object[] {
                        _this,
                        width,
                        height});
        }
        
        /// <summary>
        /// The array keeps width before height. Both are ints, so swapping them would compile and
        /// send each value under the other's element name.
        /// </summary>
        public System.IAsyncResult BeginSetScreenResolution(ManagedObjectReference _this, int width, int height, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetScreenResolution", new object[] {
                        _this,
                        width,
                        height}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginSetScreenResolution and rethrows any fault the server returned for it.
        /// </summary>
        public void EndSetScreenResolution(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
    }
}
