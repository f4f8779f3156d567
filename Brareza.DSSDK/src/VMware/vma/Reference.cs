#pragma warning disable 1591

namespace VMware.vma {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    // Client proxy in which the SoapHttpClientProtocol base does the HTTP POST, builds the SOAP
    // envelope and runs the XML serialization. The XmlInclude list names the types the serializer
    // must recognise where a value is declared only as System.Object, such as Echo's body,
    // Create's initial, CloneVM's customization, ViewContents.body and KeyedValue.val. Such values
    // are written with an xsi:type attribute, and serializing an object-typed value whose class is
    // missing from this list throws InvalidOperationException.
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="vmaBinding", Namespace="urn:vma1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HourlyTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HandleFaultList))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Container))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomPropertyList))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Host))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachine))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OperationsStats))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Farm))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatastoreInfoList))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Template))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CPUPerf))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineCPUPerf))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MemoryPerf))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineMemoryPerf))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NetworkPerf))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiskPerf))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenericDevicePerf))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChangeConflictFaultInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventDeclList))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Task))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskSchedule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskScheduleSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OneTimeTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AfterStartupTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DailyTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WeeklyTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MonthlyTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventCollector))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceStat))]
    public class vmaService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Sets only the endpoint. Every call goes to this address until the caller assigns another
        /// Url, so that assignment must come before the first request meant for a different server.
        /// </summary>
        public vmaService() {
            this.Url = "http://localhost:8080/";
        }
        
        /// <summary>
        /// Same pattern on every synchronous operation: the attribute gives an empty SOAPAction and
        /// the wrapped literal style. The request body is therefore one element named after the
        /// operation, whose children are named after the C# parameters, so renaming a parameter
        /// changes what the server receives. The return attribute maps the reply's returnval child
        /// to results[0].
        /// </summary>
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual System.Object Echo(System.Object body) {
            // Invoke blocks until the reply arrives. A SOAP fault returned by the server surfaces
            // here as a SoapException, not as a return value.
            object[] results = this.Invoke("Echo", new object[] {
                        body});
            // Returned without a cast because Echo is declared as System.Object; the runtime type
            // depends on the xsi:type in the reply.
            return results[0];
        }

        /// <summary>
        /// Starts the same Echo request without blocking and returns at once. The callback runs
        /// when the reply is in, and asyncState is handed back through the IAsyncResult.
        /// BeginInvoke finds the message layout through the name "Echo", so it depends on the
        /// attributes of the synchronous Echo method, which must keep that name.
        /// </summary>
        public virtual System.IAsyncResult BeginEcho(System.Object body, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Echo", new object[] {
                        body}, callback, asyncState);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public virtual System.Object EndEcho(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running and rethrows any fault or transport
            // error. It must receive the IAsyncResult returned by BeginEcho on this same instance.
            object[] results = this.EndInvoke(asyncResult);
            return results[0];
        }
        
        /// <summary>
        /// Has no return attribute and returns void, so the caller gets no value back; finishing
        /// without an exception is the only sign of success.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void Login(string userName, string password) {
            // Entries go into the array in parameter order, because Invoke pairs them with the
            // method's parameters by position. Here userName and password become two sibling
            // elements of the Login request.
            this.Invoke("Login", new object[] {
                        userName,
                        password});
        }
        
        /// <summary>
        /// Async counterpart of Login. The two strings are placed in the array in the same order as
        /// in the synchronous call.
        /// </summary>
        public virtual System.IAsyncResult BeginLogin(string userName, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Login", new object[] {
                        userName,
                        password}, callback, asyncState);
        }
        
        /// <summary>
        /// Has nothing to return, but must still be called to complete the request and to observe
        /// any failure.
        /// </summary>
        public virtual void EndLogin(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void Logout() {
            // Passes an empty array rather than null because the operation has no parameters; the
            // Logout element is sent with no children.
            this.Invoke("Logout", new object[0]);
        }
        
        public virtual System.IAsyncResult BeginLogout(System.AsyncCallback callback, object asyncState) {
            // Same zero-argument layout as Logout, sent without blocking.
            return this.BeginInvoke("Logout", new object[0], callback, asyncState);
        }
        
        public virtual void EndLogout(System.IAsyncResult asyncResult) {
            // Completes BeginLogout and rethrows any fault.
            this.EndInvoke(asyncResult);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual string ResolvePath(string path) {
            // Sends the path string as the single child of the ResolvePath request.
            object[] results = this.Invoke("ResolvePath", new object[] {
                        path});
            // The cast assumes returnval maps to a string. If the reply carries no returnval,
            // results[0] is null and so is the result, with no exception.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Async form of ResolvePath; the string result is only available from EndResolvePath.
        /// </summary>
        public virtual System.IAsyncResult BeginResolvePath(string path, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResolvePath", new object[] {
                        path}, callback, asyncState);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public virtual string EndResolvePath(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as the blocking form, applied to the array from EndInvoke.
            return ((string)(results[0]));
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual ViewContents GetContents(string handle) {
            // Sends one handle string and gets back a ViewContents, the same result type returned
            // by StartVM, StopVM, ResetVM, MigrateVM, MoveVM, CreateTemplate, CreateVirtualDisk
            // and CloneVM.
            object[] results = this.Invoke("GetContents", new object[] {
                        handle});
            // A reply whose returnval does not deserialize to ViewContents makes this cast throw
            // InvalidCastException.
            return ((ViewContents)(results[0]));
        }
        
        /// <summary>
        /// Async form of GetContents.
        /// </summary>
        public virtual System.IAsyncResult BeginGetContents(string handle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetContents", new object[] {
                        handle}, callback, asyncState);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public virtual ViewContents EndGetContents(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ViewContents)(results[0]));
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual ViewInfo GetInfo(string handle) {
            // Asks for the ViewInfo of one handle; the reply's parent, name, type and perm
            // children fill the matching fields.
            object[] results = this.Invoke("GetInfo", new object[] {
                        handle});
            return ((ViewInfo)(results[0]));
        }
        
        public virtual System.IAsyncResult BeginGetInfo(string handle, System.AsyncCallback callback, object asyncState) {
            // Async form of GetInfo.
            return this.BeginInvoke("GetInfo", new object[] {
                        handle}, callback, asyncState);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public virtual ViewInfo EndGetInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ViewInfo)(results[0]));
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual UpdateList GetUpdates(VHandleList vHandleList, bool wait) {
            // The list and the bool are sent in that order. The bool is written as xsd:boolean
            // true or false and, having no Specified flag, is always present in the request.
            object[] results = this.Invoke("GetUpdates", new object[] {
                        vHandleList,
                        wait});
            return ((UpdateList)(results[0]));
        }
        
        public virtual System.IAsyncResult BeginGetUpdates(VHandleList vHandleList, bool wait, System.AsyncCallback callback, object asyncState) {
            // Async form of GetUpdates. With BeginInvoke the calling thread is not held while the
            // request is outstanding.
            return this.BeginInvoke("GetUpdates", new object[] {
                        vHandleList,
                        wait}, callback, asyncState);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public virtual UpdateList EndGetUpdates(System.IAsyncResult asyncResult) {
            // If the request has not finished, EndInvoke blocks the calling thread here, so
            // calling it right after BeginGetUpdates gives no concurrency.
            object[] results = this.EndInvoke(asyncResult);
            return ((UpdateList)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void CancelGetUpdates(string vHandle) {
            // Takes a single vHandle string rather than the VHandleList that GetUpdates sends.
            this.Invoke("CancelGetUpdates", new object[] {
                        vHandle});
        }
        
        public virtual System.IAsyncResult BeginCancelGetUpdates(string vHandle, System.AsyncCallback callback, object asyncState) {
            // Async form of CancelGetUpdates; it can be issued while a BeginGetUpdates call on the
            // same instance is still pending.
            return this.BeginInvoke("CancelGetUpdates", new object[] {
                        vHandle}, callback, asyncState);
        }
        
        public virtual void EndCancelGetUpdates(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual UpdateList PutUpdates(ChangeReqList req) {
            // Sends one ChangeReqList and returns the same UpdateList type that GetUpdates
            // returns.
            object[] results = this.Invoke("PutUpdates", new object[] {
                        req});
            return ((UpdateList)(results[0]));
        }
        
        public virtual System.IAsyncResult BeginPutUpdates(ChangeReqList req, System.AsyncCallback callback, object asyncState) {
            // Async form of PutUpdates.
            return this.BeginInvoke("PutUpdates", new object[] {
                        req}, callback, asyncState);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public virtual UpdateList EndPutUpdates(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UpdateList)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void ChangePermissions(string vHandle, PermissionList permissions) {
            // Sends the handle and a PermissionList. The list's perm entries are flattened into
            // repeated perm elements inside the permissions element.
            this.Invoke("ChangePermissions", new object[] {
                        vHandle,
                        permissions});
        }
        
        public virtual System.IAsyncResult BeginChangePermissions(string vHandle, PermissionList permissions, System.AsyncCallback callback, object asyncState) {
            // Async form of ChangePermissions.
            return this.BeginInvoke("ChangePermissions", new object[] {
                        vHandle,
                        permissions}, callback, asyncState);
        }
        
        public virtual void EndChangePermissions(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual ViewContents StartVM(string vm) {
            // Sends one VM handle string and returns the reply as a ViewContents.
            object[] results = this.Invoke("StartVM", new object[] {
                        vm});
            return ((ViewContents)(results[0]));
        }
        
        public virtual System.IAsyncResult BeginStartVM(string vm, System.AsyncCallback callback, object asyncState) {
            // Async form of StartVM.
            return this.BeginInvoke("StartVM", new object[] {
                        vm}, callback, asyncState);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public virtual ViewContents EndStartVM(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ViewContents)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void AnswerVM(string vm, KeyedValue choice, string id) {
            // choice is a KeyedValue whose val is System.Object, so the value placed there must be
            // a primitive or one of the types included on this class, or serialization fails
            // before anything is sent.
            this.Invoke("AnswerVM", new object[] {
                        vm,
                        choice,
                        id});
        }
        
        public virtual System.IAsyncResult BeginAnswerVM(string vm, KeyedValue choice, string id, System.AsyncCallback callback, object asyncState) {
            // Async form of AnswerVM with the same three arguments in the same order.
            return this.BeginInvoke("AnswerVM", new object[] {
                        vm,
                        choice,
                        id}, callback, asyncState);
        }
        
        public virtual void EndAnswerVM(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual ViewContents StopVM(string vm, bool suspend, bool soft) {
            // suspend and soft are sent as two separate xsd:boolean elements in this order.
            // Swapping them in the array would pair each value with the other parameter's element.
            object[] results = this.Invoke("StopVM", new object[] {
                        vm,
                        suspend,
                        soft});
            return ((ViewContents)(results[0]));
        }
        
        public virtual System.IAsyncResult BeginStopVM(string vm, bool suspend, bool soft, System.AsyncCallback callback, object asyncState) {
            // Async form of StopVM.
            return this.BeginInvoke("StopVM", new object[] {
                        vm,
                        suspend,
                        soft}, callback, asyncState);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public virtual ViewContents EndStopVM(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ViewContents)(results[0]));
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual ViewContents ResetVM(string vm) {
            // Sends one VM handle and returns the reply as a ViewContents.
            object[] results = this.Invoke("ResetVM", new object[] {
                        vm});
            return ((ViewContents)(results[0]));
        }
        
        public virtual System.IAsyncResult BeginResetVM(string vm, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResetVM", new object[] {
                        vm}, callback, asyncState);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public virtual ViewContents EndResetVM(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ViewContents)(results[0]));
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual ViewContents MigrateVM(string vm, string host, Level priority, string dataLocator) {
            // Four arguments: two handle strings, the Level value priority and dataLocator,
            // matched by position to the parameter list.
            object[] results = this.Invoke("MigrateVM", new object[] {
                        vm,
                        host,
                        priority,
                        dataLocator});
            return ((ViewContents)(results[0]));
        }
        
        public virtual System.IAsyncResult BeginMigrateVM(string vm, string host, Level priority, string dataLocator, System.AsyncCallback callback, object asyncState) {
            // Async form of MigrateVM.
            return this.BeginInvoke("MigrateVM", new object[] {
                        vm,
                        host,
                        priority,
                        dataLocator}, callback, asyncState);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public virtual ViewContents EndMigrateVM(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ViewContents)(results[0]));
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual ViewContents MoveVM(string vm, string host, string dataLocator, VirtualDiskDestination[] disk) {
            // disk carries no XmlElement attribute, so, unlike the perm fields of the data
            // classes, the array is written as one disk wrapper element with one child per
            // VirtualDiskDestination.
            object[] results = this.Invoke("MoveVM", new object[] {
                        vm,
                        host,
                        dataLocator,
                        disk});
            return ((ViewContents)(results[0]));
        }
        
        public virtual System.IAsyncResult BeginMoveVM(string vm, string host, string dataLocator, VirtualDiskDestination[] disk, System.AsyncCallback callback, object asyncState) {
            // Async form of MoveVM.
            return this.BeginInvoke("MoveVM", new object[] {
                        vm,
                        host,
                        dataLocator,
                        disk}, callback, asyncState);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public virtual ViewContents EndMoveVM(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ViewContents)(results[0]));
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual string Create(string handle, string name, string type, System.Object initial) {
            // initial is System.Object and is written with its xsi:type. The reply's returnval is
            // read back as a string.
            object[] results = this.Invoke("Create", new object[] {
                        handle,
                        name,
                        type,
                        initial});
            return ((string)(results[0]));
        }
        
        public virtual System.IAsyncResult BeginCreate(string handle, string name, string type, System.Object initial, System.AsyncCallback callback, object asyncState) {
            // Async form of Create.
            return this.BeginInvoke("Create", new object[] {
                        handle,
                        name,
                        type,
                        initial}, callback, asyncState);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public virtual string EndCreate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual ViewContents CreateTemplate(string srcHandle, TemplateSpec info) {
            // Sends the source handle and a TemplateSpec, and returns a ViewContents.
            object[] results = this.Invoke("CreateTemplate", new object[] {
                        srcHandle,
                        info});
            return ((ViewContents)(results[0]));
        }
        
        public virtual System.IAsyncResult BeginCreateTemplate(string srcHandle, TemplateSpec info, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateTemplate", new object[] {
                        srcHandle,
                        info}, callback, asyncState);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public virtual ViewContents EndCreateTemplate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ViewContents)(results[0]));
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual ViewContents CreateVirtualDisk(string vm, VirtualDiskInfo diskInfo) {
            // Sends the VM handle and a VirtualDiskInfo, and returns a ViewContents.
            object[] results = this.Invoke("CreateVirtualDisk", new object[] {
                        vm,
                        diskInfo});
            return ((ViewContents)(results[0]));
        }
        
        public virtual System.IAsyncResult BeginCreateVirtualDisk(string vm, VirtualDiskInfo diskInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateVirtualDisk", new object[] {
                        vm,
                        diskInfo}, callback, asyncState);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public virtual ViewContents EndCreateVirtualDisk(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ViewContents)(results[0]));
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual ViewContents CloneVM(string srcHandle, string parentHandle, string destHostHandle, string name, string datastore, System.Object customization, bool autopoweron) {
            // Seven positional arguments. customization is System.Object and goes through the same
            // xsi:type handling as Echo's body, and autopoweron is always sent as xsd:boolean.
            object[] results = this.Invoke("CloneVM", new object[] {
                        srcHandle,
                        parentHandle,
                        destHostHandle,
                        name,
                        datastore,
                        customization,
                        autopoweron});
            return ((ViewContents)(results[0]));
        }
        
        public virtual System.IAsyncResult BeginCloneVM(string srcHandle, string parentHandle, string destHostHandle, string name, string datastore, System.Object customization, bool autopoweron, System.AsyncCallback callback, object asyncState) {
            // Async form of CloneVM; the seven values must keep the same order as in the blocking
            // call.
            return this.BeginInvoke("CloneVM", new object[] {
                        srcHandle,
                        parentHandle,
                        destHostHandle,
                        name,
                        datastore,
                        customization,
                        autopoweron}, callback, asyncState);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public virtual ViewContents EndCloneVM(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ViewContents)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void Rename(string handle, string destHandle, string name) {
            // Sends three strings: the handle being renamed, destHandle and the new name.
            this.Invoke("Rename", new object[] {
                        handle,
                        destHandle,
                        name});
        }
        
        public virtual System.IAsyncResult BeginRename(string handle, string destHandle, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Rename", new object[] {
                        handle,
                        destHandle,
                        name}, callback, asyncState);
        }
        
        public virtual void EndRename(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void Delete(string handle) {
            // Sends one handle; a void reply means the call completed without a fault.
            this.Invoke("Delete", new object[] {
                        handle});
        }
        
        public virtual System.IAsyncResult BeginDelete(string handle, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Delete", new object[] {
                        handle}, callback, asyncState);
        }
        
        public virtual void EndDelete(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void EnableHost(string host, string userName, string password) {
            // Sends the host and the two credential strings as three child elements of the
            // EnableHost request.
            this.Invoke("EnableHost", new object[] {
                        host,
                        userName,
                        password});
        }
        
        public virtual System.IAsyncResult BeginEnableHost(string host, string userName, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnableHost", new object[] {
                        host,
                        userName,
                        password}, callback, asyncState);
        }
        
        public virtual void EndEnableHost(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void DisableHost(string host) {
            // Sends one host string.
            this.Invoke("DisableHost", new object[] {
                        host});
        }
        
        public virtual System.IAsyncResult BeginDisableHost(string host, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DisableHost", new object[] {
                        host}, callback, asyncState);
        }
        
        public virtual void EndDisableHost(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void StopHost(string host, bool soft, bool restart, string reason) {
            // soft and restart are separate booleans written before reason, in parameter order.
            this.Invoke("StopHost", new object[] {
                        host,
                        soft,
                        restart,
                        reason});
        }
        
        public virtual System.IAsyncResult BeginStopHost(string host, bool soft, bool restart, string reason, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StopHost", new object[] {
                        host,
                        soft,
                        restart,
                        reason}, callback, asyncState);
        }
        
        public virtual void EndStopHost(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void RunTask(string task) {
            // Sends one task string.
            this.Invoke("RunTask", new object[] {
                        task});
        }
        
        public virtual System.IAsyncResult BeginRunTask(string task, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RunTask", new object[] {
                        task}, callback, asyncState);
        }
        
        public virtual void EndRunTask(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual void EndTask(string task) {
            // The service operation named EndTask gets the usual Begin/End pair, so its async
            // methods are BeginEndTask and EndEndTask.
            this.Invoke("EndTask", new object[] {
                        task});
        }
        
        public virtual System.IAsyncResult BeginEndTask(string task, System.AsyncCallback callback, object asyncState) {
            // Begins the asynchronous EndTask operation; this is not the completion half of any
            // other call.
            return this.BeginInvoke("EndTask", new object[] {
                        task}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous EndTask call started by BeginEndTask.
        /// </summary>
        public virtual void EndEndTask(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vma1", ResponseNamespace="urn:vma1", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public virtual PerfCollector QueryPerfData(string handle, System.DateTime startTime, int samples, PerfFilter filter) {
            // startTime is written as xsd:dateTime, so its Kind matters: a Local value carries the
            // machine's UTC offset, a Utc value ends in Z and an Unspecified value carries no
            // zone. samples is always sent as an int.
            object[] results = this.Invoke("QueryPerfData", new object[] {
                        handle,
                        startTime,
                        samples,
                        filter});
            return ((PerfCollector)(results[0]));
        }
        
        public virtual System.IAsyncResult BeginQueryPerfData(string handle, System.DateTime startTime, int samples, PerfFilter filter, System.AsyncCallback callback, object asyncState) {
            // Async form of QueryPerfData.
            return this.BeginInvoke("QueryPerfData", new object[] {
                        handle,
                        startTime,
                        samples,
                        filter}, callback, asyncState);
        }
        
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public virtual PerfCollector EndQueryPerfData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Casts the completed reply to PerfCollector, as the blocking form does.
            return ((PerfCollector)(results[0]));
        }
    }
    
    /// <summary>
    /// Result type of GetContents and the VM operations. XmlType places its schema type in
    /// urn:vma1, matching the binding. body is System.Object, so it is read and written through
    /// xsi:type and can hold any type included on vmaService.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class ViewContents {
        
        public string handle;
        
        public string vHandle;
        
        public System.Object body;
    }
    
    /// <summary>
    /// Result of GetInfo. It has the same fields as Item, except that parent stands where Item has
    /// key.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class ViewInfo {
        
        public string parent;
        
        public string name;
        
        public string type;
        
        /// <summary>
        /// Each Permission becomes its own perm element directly under the parent, with no wrapper.
        /// A null array and an empty array both produce no perm elements, so a receiver cannot tell
        /// them apart.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("perm")]
        public Permission[] perm;
    }
    
    /// <summary>
    /// Pairs a string key with an object value. Because val is System.Object, it travels with an
    /// xsi:type like ViewContents.body does.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class KeyedValue {
        
        public string key;
        
        public System.Object val;
    }
    
    /// <summary>
    /// Included on vmaService, so it can arrive in object-typed slots such as ViewContents.body.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class Container {
        
        /// <summary>
        /// Flattened the same way as perm, as repeated item elements with no wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public Item[] item;
    }
    
    /// <summary>
    /// One entry of a Container. It has the same shape as ViewInfo, with key in place of parent.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class Item {
        
        public string key;
        
        public string name;
        
        public string type;
        
        [System.Xml.Serialization.XmlElementAttribute("perm")]
        public Permission[] perm;
    }
    
    /// <summary>
    /// Both members are kept as raw strings; nothing here parses rights.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class Permission {
        
        public string key;
        
        public string rights;
    }
    
    /// <summary>
    /// Wrapper passed to ChangePermissions, so that the array travels as a single argument.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class PermissionList {
        
        [System.Xml.Serialization.XmlElementAttribute("perm")]
        public Permission[] perm;
    }
    
    /// <summary>
    /// Included on vmaService. It holds its Property entries as flat customProperty elements.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class CustomPropertyList {
        
        [System.Xml.Serialization.XmlElementAttribute("customProperty")]
        public Property[] customProperty;
    }
    
    /// <summary>
    /// Included on vmaService, so it can be returned inside an object-typed body.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class Host {
        
        public HostInfo info;
        
        public Hardware hardware;
        
        public HostState state;
        
        /// <summary>
        /// Flat repeated vm elements, each a plain string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("vm")]
        public string[] vm;
        
        public string path;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class HostInfo {
        
        public string uuid;
        
        public string hostname;
        
        /// <summary>
        /// Has no Specified flag, so it is always written; an unset port goes out as 0.
        /// </summary>
        public int port;
        
        public SystemInfo system;
        
        /// <summary>
        /// Written only when migrationEnabledSpecified is true. For example, false with the flag
        /// off sends no element, while false with the flag on sends migrationEnabled false. On
        /// reading, the serializer sets the flag to true when the element is present.
        /// </summary>
        public bool migrationEnabled;
        
        /// <summary>
        /// XmlIgnore keeps this flag off the wire. It is used only through XmlSerializer's
        /// Specified naming convention.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool migrationEnabledSpecified;
        
        /// <summary>
        /// Flat repeated datastore string elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("datastore")]
        public string[] datastore;
        
        /// <summary>
        /// Flat repeated volume elements, one per VolumeInfo.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("volume")]
        public VolumeInfo[] volume;
        
        /// <summary>
        /// Flat repeated network elements, one per NetworkInfo.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("network")]
        public NetworkInfo[] network;
        
        public ConfigLimits configLimits;
        
        /// <summary>
        /// A single string, unlike the customProperty array that follows.
        /// </summary>
        public string customPropertyDef;
        
        [System.Xml.Serialization.XmlElementAttribute("customProperty")]
        public Property[] customProperty;
        
        /// <summary>
        /// Because of the Specified member below, this object is written only when
        /// migrationInfoSpecified is true, even when the field is not null. A filled-in
        /// migrationInfo with the flag left false is silently dropped.
        /// </summary>
        public MigrationInfo migrationInfo;
        
        /// <summary>
        /// Set by the serializer on reading when a migrationInfo element is present, and never sent
        /// itself.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool migrationInfoSpecified;
    }
}

#pragma warning restore 1591
