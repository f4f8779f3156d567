/*
 * Exposes SOAP operations in the urn:vim2 namespace as methods on a SoapHttpClientProtocol proxy,
 * covering sessions, reading and cancelling tasks, user and group search, snapshots, VM
 * reconfiguration and upgrade, and power changes. Most operations come in three forms: a blocking
 * method that calls Invoke, a Begin method that calls BeginInvoke with a callback and state, and
 * an End method that calls EndInvoke and unpacks the result. Only the blocking form carries the
 * SoapDocumentMethod and return attributes. The Begin and End forms still get that metadata,
 * because BeginInvoke looks the operation up by the same name string. No fields are declared here,
 * so every call relies on the base class's URL, credentials and other settings.
 */
namespace VimApi {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public UserSession EndLogin(System.IAsyncResult asyncResult) {
			// EndInvoke must receive the IAsyncResult from the BeginInvoke call that started this
			// operation. It blocks until the response has arrived, and a SOAP fault or transport
			// error from the call is thrown here rather than at the Begin call.
			object[] a = this.EndInvoke(asyncResult);
			// Index zero of the result array holds the deserialized return value, and any out or
			// ref values would follow it. A null element casts to null without an exception, so
			// callers should check before use.
			return ((UserSession)(a[0]));
		}
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Logout(ManagedObjectReference _this) {
            // The string passed to Invoke must equal this method's own name, because the base
            // class uses it to find the method and read its SoapDocumentMethod attribute. Renaming
            // only one of the two makes the call fail at run time. The returned array is ignored
            // since the operation yields nothing.
            this.Invoke("Logout", new object[] {
                        _this});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLogout(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Begin methods carry no SOAP attributes of their own. Passing "Logout" makes
            // BeginInvoke serialize the request with the metadata of the synchronous Logout. For
            // that reason this argument array must match that method's parameters in count and
            // order.
            return this.BeginInvoke("Logout", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndLogout(System.IAsyncResult asyncResult) {
            // EndLogout must still be called even though it returns nothing, since only EndInvoke
            // surfaces a fault or error raised during the call.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public SessionManagerLocalTicket AcquireLocalTicket(ManagedObjectReference _this, string userName) {
            // With the Wrapped parameter style, _this and userName are written as child elements
            // of an AcquireLocalTicket wrapper element in urn:vim2, in the order of this array.
            // That order has to match the method's parameter list.
            object[] results = this.Invoke("AcquireLocalTicket", new object[] {
                        _this,
                        userName});
            // The return attribute names the response element returnval, and its deserialized
            // content is delivered at index zero of the results array.
            return ((SessionManagerLocalTicket)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAcquireLocalTicket(ManagedObjectReference _this, string userName, System.AsyncCallback callback, object asyncState) {
            // The optional callback runs once the response or an error is ready, and receives an
            // IAsyncResult that exposes asyncState. Passing that IAsyncResult to
            // EndAcquireLocalTicket yields the ticket or throws the error.
            return this.BeginInvoke("AcquireLocalTicket", new object[] {
                        _this,
                        userName}, callback, asyncState);
        }
        
        /// <remarks/>
        public SessionManagerLocalTicket EndAcquireLocalTicket(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The cast targets the same type as the synchronous form, because both read the return
            // type from the attributed AcquireLocalTicket method.
            return ((SessionManagerLocalTicket)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void TerminateSession(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("sessionId")] string[] sessionId) {
            // Because sessionId carries an XmlElement attribute, each string in the array is
            // written as its own sessionId element directly inside the wrapper, with no container
            // element. An array of two IDs produces two sibling sessionId elements.
            this.Invoke("TerminateSession", new object[] {
                        _this,
                        sessionId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTerminateSession(ManagedObjectReference _this, string[] sessionId, System.AsyncCallback callback, object asyncState) {
            // This asynchronous form declares sessionId without that attribute. Serialization
            // still follows the attributed parameter on TerminateSession, since BeginInvoke is
            // given that method's name.
            return this.BeginInvoke("TerminateSession", new object[] {
                        _this,
                        sessionId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndTerminateSession(System.IAsyncResult asyncResult) {
            // Only EndInvoke surfaces a failure of the terminate request, so this call must not be
            // skipped.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetLocale(ManagedObjectReference _this, string locale) {
            // locale is written as a plain string element after _this, and its value is passed
            // through unchanged.
            this.Invoke("SetLocale", new object[] {
                        _this,
                        locale});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetLocale(ManagedObjectReference _this, string locale, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetLocale", new object[] {
                        _this,
                        locale}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSetLocale(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CancelTask(ManagedObjectReference _this) {
            // _this is the first element of every argument array in this class, so it is always
            // written as the first child of the wrapper element.
            this.Invoke("CancelTask", new object[] {
                        _this});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCancelTask(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelTask", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndCancelTask(System.IAsyncResult asyncResult) {
            // EndInvoke's return value is discarded because CancelTask has no return value.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public TaskInfo[] ReadNextTasks(ManagedObjectReference _this, int maxCount) {
            // maxCount is boxed into the array as an int and written as an XML integer. No range
            // check is made here, so zero or negative counts reach the server as given.
            object[] results = this.Invoke("ReadNextTasks", new object[] {
                        _this,
                        maxCount});
            // The return attribute on an array type makes each returnval element in the response
            // become one entry of the TaskInfo array, in document order.
            return ((TaskInfo[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReadNextTasks(ManagedObjectReference _this, int maxCount, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReadNextTasks", new object[] {
                        _this,
                        maxCount}, callback, asyncState);
        }
        
        /// <remarks/>
        public TaskInfo[] EndReadNextTasks(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TaskInfo[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public TaskInfo[] ReadPreviousTasks(ManagedObjectReference _this, int maxCount) {
            // This mirrors ReadNextTasks with the same argument shape, and only the operation name
            // string differs. Swapping the two strings would call the other operation with no
            // compile-time error.
            object[] results = this.Invoke("ReadPreviousTasks", new object[] {
                        _this,
                        maxCount});
            return ((TaskInfo[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReadPreviousTasks(ManagedObjectReference _this, int maxCount, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke is given "ReadPreviousTasks" so that the request is serialized with the
            // metadata of ReadPreviousTasks.
            return this.BeginInvoke("ReadPreviousTasks", new object[] {
                        _this,
                        maxCount}, callback, asyncState);
        }
        
        /// <remarks/>
        public TaskInfo[] EndReadPreviousTasks(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Entries arrive in the order of the returnval elements in the response, and this
            // layer does no sorting or filtering.
            return ((TaskInfo[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateCollectorForTasks(ManagedObjectReference _this, TaskFilterSpec filter) {
            // filter is serialized according to the XML attributes declared on the TaskFilterSpec
            // type, nested under the CreateCollectorForTasks wrapper.
            object[] results = this.Invoke("CreateCollectorForTasks", new object[] {
                        _this,
                        filter});
            // The whole result is the single ManagedObjectReference read from returnval.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateCollectorForTasks(ManagedObjectReference _this, TaskFilterSpec filter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateCollectorForTasks", new object[] {
                        _this,
                        filter}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndCreateCollectorForTasks(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public UserSearchResult[] RetrieveUserGroups(ManagedObjectReference _this, string domain, string searchStr, string belongsToGroup, string belongsToUser, bool exactMatch, bool findUsers, bool findGroups) {
            // The eight arguments are the reference, four strings and three booleans, in the order
            // of the method's parameters. The booleans are boxed to object and, being value types,
            // always hold a value.
            object[] results = this.Invoke("RetrieveUserGroups", new object[] {
                        _this,
                        domain,
                        searchStr,
                        belongsToGroup,
                        belongsToUser,
                        exactMatch,
                        findUsers,
                        findGroups});
            return ((UserSearchResult[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRetrieveUserGroups(ManagedObjectReference _this, string domain, string searchStr, string belongsToGroup, string belongsToUser, bool exactMatch, bool findUsers, bool findGroups, System.AsyncCallback callback, object asyncState) {
            // This repeats the same eight values in the same order. Adding or reordering a
            // parameter means changing the synchronous signature, its Invoke array and this array
            // together.
            return this.BeginInvoke("RetrieveUserGroups", new object[] {
                        _this,
                        domain,
                        searchStr,
                        belongsToGroup,
                        belongsToUser,
                        exactMatch,
                        findUsers,
                        findGroups}, callback, asyncState);
        }
        
        /// <remarks/>
        public UserSearchResult[] EndRetrieveUserGroups(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Each returnval element becomes one UserSearchResult entry, as for the other array
            // results in this class.
            return ((UserSearchResult[])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateSnapshot_Task(ManagedObjectReference _this, string name, string description, bool memory, bool quiesce) {
            // name and description come before the memory and quiesce flags, following the
            // parameter order of CreateSnapshot_Task.
            object[] results = this.Invoke("CreateSnapshot_Task", new object[] {
                        _this,
                        name,
                        description,
                        memory,
                        quiesce});
            // The method returns as soon as the SOAP response has been read. Nothing the returned
            // reference points to is polled or awaited here.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateSnapshot_Task(ManagedObjectReference _this, string name, string description, bool memory, bool quiesce, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateSnapshot_Task", new object[] {
                        _this,
                        name,
                        description,
                        memory,
                        quiesce}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndCreateSnapshot_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference RevertToCurrentSnapshot_Task(ManagedObjectReference _this, ManagedObjectReference host) {
            // host is a second ManagedObjectReference, sent as its own element after _this.
            object[] results = this.Invoke("RevertToCurrentSnapshot_Task", new object[] {
                        _this,
                        host});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRevertToCurrentSnapshot_Task(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RevertToCurrentSnapshot_Task", new object[] {
                        _this,
                        host}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndRevertToCurrentSnapshot_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // As with the other methods ending in _Task, the result is the single reference taken
            // from returnval, read with the metadata of RevertToCurrentSnapshot_Task.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference RemoveAllSnapshots_Task(ManagedObjectReference _this) {
            // Only the target reference is sent, so the argument array has one element.
            object[] results = this.Invoke("RemoveAllSnapshots_Task", new object[] {
                        _this});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveAllSnapshots_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveAllSnapshots_Task", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndRemoveAllSnapshots_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference ReconfigVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec spec) {
            // spec is serialized according to the XML attributes declared on
            // VirtualMachineConfigSpec, so changes to that type change this request's shape.
            object[] results = this.Invoke("ReconfigVM_Task", new object[] {
                        _this,
                        spec});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReconfigVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec spec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReconfigVM_Task", new object[] {
                        _this,
                        spec}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndReconfigVM_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference UpgradeVM_Task(ManagedObjectReference _this, string version) {
            // version is sent unchanged as a string element after _this.
            object[] results = this.Invoke("UpgradeVM_Task", new object[] {
                        _this,
                        version});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpgradeVM_Task(ManagedObjectReference _this, string version, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpgradeVM_Task", new object[] {
                        _this,
                        version}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndUpgradeVM_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference PowerOnVM_Task(ManagedObjectReference _this, ManagedObjectReference host) {
            // host follows _this in the request, in the same shape as
            // RevertToCurrentSnapshot_Task.
            object[] results = this.Invoke("PowerOnVM_Task", new object[] {
                        _this,
                        host});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPowerOnVM_Task(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PowerOnVM_Task", new object[] {
                        _this,
                        host}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndPowerOnVM_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference PowerOffVM_Task(ManagedObjectReference _this) {
            // Power-off takes only the target reference.
            object[] results = this.Invoke("PowerOffVM_Task", new object[] {
                        _this});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPowerOffVM_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PowerOffVM_Task", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndPowerOffVM_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The reference at index zero is cast the same way as in the synchronous
            // PowerOffVM_Task.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference SuspendVM_Task(ManagedObjectReference _this) {
            // Suspend takes only the target reference, sent through the same Invoke path as
            // PowerOffVM_Task under its own operation name.
            object[] results = this.Invoke("SuspendVM_Task", new object[] {
                        _this});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSuspendVM_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SuspendVM_Task", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndSuspendVM_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The result follows the same returnval metadata as SuspendVM_Task. A null element
            // casts to null rather than throwing.
            return ((ManagedObjectReference)(results[0]));
        }
    }
}
