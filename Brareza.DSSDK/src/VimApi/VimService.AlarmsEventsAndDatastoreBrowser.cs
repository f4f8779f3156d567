/*
 * Wraps remote SOAP operations for alarms, events, host autostart, hyperthreading, datastore
 * search and file deletion as methods on the client proxy. Each operation's parameters go, in
 * declaration order, into an object array that the base class serializes into a document/literal
 * request in the urn:vim2 namespace. For a value-returning operation the base class returns an
 * array whose first slot is the deserialized result, and the method casts that slot to the
 * declared type. Most operations also have a BeginX/EndX pair built on the same operation name, so
 * a caller can start a call, keep working, and collect the result or the fault later.
 */
namespace VimApi {
	using System.Xml.Serialization;
	using System;
	using System.Web.Services.Protocols;
	using System.Web.Services;
	
	
	public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
		
		/// <summary>
		/// The empty first argument sends an empty SOAPAction. Wrapped parameter style puts the
		/// parameters inside one element named after the operation. Each parameter's C# name
		/// becomes its element name on the wire, so renaming "_this" or any other parameter changes
		/// the request the server receives.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void RemoveAlarm(ManagedObjectReference _this) {
			// Invoke finds this method's SOAP metadata by reflection on the name string. The
			// string must stay equal to the method's own name, or the call fails before anything
			// is sent. Invoke blocks the calling thread until the response arrives, and a SOAP
			// fault comes back as a SoapException.
			this.Invoke("RemoveAlarm", new object[] {
						_this});
		}
		
		/// <summary>
		/// The Begin method carries no attribute of its own. Its wire format comes from the
		/// synchronous method whose name is passed here, so both must keep the same parameter list
		/// and order. It returns at once; the callback, if not null, runs when the call finishes,
		/// and asyncState is handed back unchanged on the IAsyncResult.
		/// </summary>
		public System.IAsyncResult BeginRemoveAlarm(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("RemoveAlarm", new object[] {
						_this}, callback, asyncState);
		}
		
		/// <summary>
		/// EndInvoke waits if the call has not finished yet and rethrows any fault or transport
		/// error from the call. Each Begin call needs exactly one matching End call, or those
		/// errors are never observed.
		/// </summary>
		public void EndRemoveAlarm(System.IAsyncResult asyncResult) {
			this.EndInvoke(asyncResult);
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void ReconfigureAlarm(ManagedObjectReference _this, AlarmSpec spec) {
			// The array order must match the parameter order of this method, because the base
			// class pairs values with parameter metadata by position. Swapping _this and spec
			// would serialize each value under the wrong element.
			this.Invoke("ReconfigureAlarm", new object[] {
						_this,
						spec});
		}
		
		public System.IAsyncResult BeginReconfigureAlarm(ManagedObjectReference _this, AlarmSpec spec, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("ReconfigureAlarm", new object[] {
						_this,
						spec}, callback, asyncState);
		}
		
		public void EndReconfigureAlarm(System.IAsyncResult asyncResult) {
			this.EndInvoke(asyncResult);
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("returnval")]
		public ManagedObjectReference CreateAlarm(ManagedObjectReference _this, ManagedObjectReference entity, AlarmSpec spec) {
			object[] results = this.Invoke("CreateAlarm", new object[] {
						_this,
						entity,
						spec});
			// The result array holds the return value first, followed by any out or ref parameters
			// in order. This operation has none, so index 0 is the whole result. The cast only
			// converts the reference type; nothing is copied.
			return ((ManagedObjectReference)(results[0]));
		}
		
		public System.IAsyncResult BeginCreateAlarm(ManagedObjectReference _this, ManagedObjectReference entity, AlarmSpec spec, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("CreateAlarm", new object[] {
						_this,
						entity,
						spec}, callback, asyncState);
		}
		
		/// <summary>
		/// Same unpacking as CreateAlarm. This method takes its results from the IAsyncResult
		/// returned by BeginCreateAlarm, not from a fresh request.
		/// </summary>
		public ManagedObjectReference EndCreateAlarm(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((ManagedObjectReference)(results[0]));
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("returnval")]
		public ManagedObjectReference[] GetAlarm(ManagedObjectReference _this, ManagedObjectReference entity) {
			object[] results = this.Invoke("GetAlarm", new object[] {
						_this,
						entity});
			// Array results are read from a sequence of repeated "returnval" elements. When the
			// response contains none, the serializer typically yields null rather than an empty
			// array, so callers should check for null before using Length.
			return ((ManagedObjectReference[])(results[0]));
		}
		
		public System.IAsyncResult BeginGetAlarm(ManagedObjectReference _this, ManagedObjectReference entity, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetAlarm", new object[] {
						_this,
						entity}, callback, asyncState);
		}
		
		public ManagedObjectReference[] EndGetAlarm(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((ManagedObjectReference[])(results[0]));
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("returnval")]
		public AlarmState[] GetAlarmState(ManagedObjectReference _this, ManagedObjectReference entity) {
			object[] results = this.Invoke("GetAlarmState", new object[] {
						_this,
						entity});
			// Same shape as GetAlarm. The entity argument is sent as given, with no check here; a
			// null entity is simply serialized as an absent or nil element, depending on the
			// serializer.
			return ((AlarmState[])(results[0]));
		}
		
		public System.IAsyncResult BeginGetAlarmState(ManagedObjectReference _this, ManagedObjectReference entity, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("GetAlarmState", new object[] {
						_this,
						entity}, callback, asyncState);
		}
		
		public AlarmState[] EndGetAlarmState(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((AlarmState[])(results[0]));
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("returnval")]
		public Event[] ReadNextEvents(ManagedObjectReference _this, int maxCount) {
			object[] results = this.Invoke("ReadNextEvents", new object[] {
						_this,
						maxCount});
			// The returned Event array is deserialized by XmlSerializer from the response
			// elements. The concrete element types depend on which types the serializer knows for
			// Event.
			return ((Event[])(results[0]));
		}
		
		public System.IAsyncResult BeginReadNextEvents(ManagedObjectReference _this, int maxCount, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("ReadNextEvents", new object[] {
						_this,
						maxCount}, callback, asyncState);
		}
		
		public Event[] EndReadNextEvents(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			// Mirrors ReadNextEvents: it unpacks index 0 of the async result and rethrows any
			// fault from the call.
			return ((Event[])(results[0]));
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("returnval")]
		public Event[] ReadPreviousEvents(ManagedObjectReference _this, int maxCount) {
			// Shares its parameter shape with ReadNextEvents and differs only in the operation
			// name. Keeping the name string distinct is what selects this operation on the wire.
			object[] results = this.Invoke("ReadPreviousEvents", new object[] {
						_this,
						maxCount});
			return ((Event[])(results[0]));
		}
		
		public System.IAsyncResult BeginReadPreviousEvents(ManagedObjectReference _this, int maxCount, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("ReadPreviousEvents", new object[] {
						_this,
						maxCount}, callback, asyncState);
		}
		
		public Event[] EndReadPreviousEvents(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((Event[])(results[0]));
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("returnval")]
		public ManagedObjectReference CreateCollectorForEvents(ManagedObjectReference _this, EventFilterSpec filter) {
			// The filter object is serialized in full into the request. The method returns only a
			// reference value; nothing in this class keeps or later releases that reference.
			object[] results = this.Invoke("CreateCollectorForEvents", new object[] {
						_this,
						filter});
			return ((ManagedObjectReference)(results[0]));
		}
		
		public System.IAsyncResult BeginCreateCollectorForEvents(ManagedObjectReference _this, EventFilterSpec filter, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("CreateCollectorForEvents", new object[] {
						_this,
						filter}, callback, asyncState);
		}
		
		public ManagedObjectReference EndCreateCollectorForEvents(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((ManagedObjectReference)(results[0]));
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void LogUserEvent(ManagedObjectReference _this, ManagedObjectReference entity, string msg) {
			// msg is sent as an XML element value. The serializer escapes characters such as < and
			// &, so the text needs no encoding by the caller.
			this.Invoke("LogUserEvent", new object[] {
						_this,
						entity,
						msg});
		}
		
		public System.IAsyncResult BeginLogUserEvent(ManagedObjectReference _this, ManagedObjectReference entity, string msg, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("LogUserEvent", new object[] {
						_this,
						entity,
						msg}, callback, asyncState);
		}
		
		public void EndLogUserEvent(System.IAsyncResult asyncResult) {
			this.EndInvoke(asyncResult);
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("returnval")]
		public Event[] QueryEvents(ManagedObjectReference _this, EventFilterSpec filter) {
			// Unlike the reference-returning call above, this returns the matching Event array
			// directly in one response. Its size therefore depends entirely on what the filter
			// selects.
			object[] results = this.Invoke("QueryEvents", new object[] {
						_this,
						filter});
			return ((Event[])(results[0]));
		}
		
		public System.IAsyncResult BeginQueryEvents(ManagedObjectReference _this, EventFilterSpec filter, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("QueryEvents", new object[] {
						_this,
						filter}, callback, asyncState);
		}
		
		public Event[] EndQueryEvents(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((Event[])(results[0]));
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void ReconfigureAutostart(ManagedObjectReference _this, HostAutoStartManagerConfig spec) {
			// Void operations ignore the result array. Completion without an exception is the only
			// sign the call succeeded.
			this.Invoke("ReconfigureAutostart", new object[] {
						_this,
						spec});
		}
		
		public System.IAsyncResult BeginReconfigureAutostart(ManagedObjectReference _this, HostAutoStartManagerConfig spec, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("ReconfigureAutostart", new object[] {
						_this,
						spec}, callback, asyncState);
		}
		
		public void EndReconfigureAutostart(System.IAsyncResult asyncResult) {
			this.EndInvoke(asyncResult);
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void AutoStartPowerOn(ManagedObjectReference _this) {
			// Takes only the target reference. The whole request is the wrapper element with a
			// single _this child.
			this.Invoke("AutoStartPowerOn", new object[] {
						_this});
		}
		
		public System.IAsyncResult BeginAutoStartPowerOn(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("AutoStartPowerOn", new object[] {
						_this}, callback, asyncState);
		}
		
		public void EndAutoStartPowerOn(System.IAsyncResult asyncResult) {
			this.EndInvoke(asyncResult);
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void AutoStartPowerOff(ManagedObjectReference _this) {
			// Structured the same as AutoStartPowerOn. Only the operation name string differs, and
			// it must match this method's name for the reflection lookup.
			this.Invoke("AutoStartPowerOff", new object[] {
						_this});
		}
		
		public System.IAsyncResult BeginAutoStartPowerOff(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("AutoStartPowerOff", new object[] {
						_this}, callback, asyncState);
		}
		
		public void EndAutoStartPowerOff(System.IAsyncResult asyncResult) {
			this.EndInvoke(asyncResult);
		}        
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void EnableHyperThreading(ManagedObjectReference _this) {
			// No result is read. A failure shows up only as an exception thrown from Invoke.
			this.Invoke("EnableHyperThreading", new object[] {
						_this});
		}
		
		public System.IAsyncResult BeginEnableHyperThreading(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("EnableHyperThreading", new object[] {
						_this}, callback, asyncState);
		}
		
		public void EndEnableHyperThreading(System.IAsyncResult asyncResult) {
			this.EndInvoke(asyncResult);
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void DisableHyperThreading(ManagedObjectReference _this) {
			// Mirrors EnableHyperThreading under its own operation name.
			this.Invoke("DisableHyperThreading", new object[] {
						_this});
		}
		
		public System.IAsyncResult BeginDisableHyperThreading(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("DisableHyperThreading", new object[] {
						_this}, callback, asyncState);
		}
		
		public void EndDisableHyperThreading(System.IAsyncResult asyncResult) {
			this.EndInvoke(asyncResult);
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("returnval")]
		public ManagedObjectReference SearchDatastore_Task(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec) {
			// The return value is only a ManagedObjectReference, not the search results. Whatever
			// the search produces is not delivered through this method's return value.
			object[] results = this.Invoke("SearchDatastore_Task", new object[] {
						_this,
						datastorePath,
						searchSpec});
			return ((ManagedObjectReference)(results[0]));
		}
		
		public System.IAsyncResult BeginSearchDatastore_Task(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("SearchDatastore_Task", new object[] {
						_this,
						datastorePath,
						searchSpec}, callback, asyncState);
		}
		
		public ManagedObjectReference EndSearchDatastore_Task(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			// End unpacks index 0 exactly as the synchronous form does, so both forms give the
			// caller the same kind of reference.
			return ((ManagedObjectReference)(results[0]));
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("returnval")]
		public ManagedObjectReference SearchDatastoreSubFolders_Task(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec) {
			// Same parameters and return shape as SearchDatastore_Task. The two calls are told
			// apart on the wire only by the operation name string.
			object[] results = this.Invoke("SearchDatastoreSubFolders_Task", new object[] {
						_this,
						datastorePath,
						searchSpec});
			return ((ManagedObjectReference)(results[0]));
		}
		
		public System.IAsyncResult BeginSearchDatastoreSubFolders_Task(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("SearchDatastoreSubFolders_Task", new object[] {
						_this,
						datastorePath,
						searchSpec}, callback, asyncState);
		}
		
		public ManagedObjectReference EndSearchDatastoreSubFolders_Task(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((ManagedObjectReference)(results[0]));
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void DeleteFile(ManagedObjectReference _this, string datastorePath) {
			// datastorePath is sent as a plain string with no parsing or checking here. A
			// malformed path surfaces only as a server fault.
			this.Invoke("DeleteFile", new object[] {
						_this,
						datastorePath});
		}
		
		public System.IAsyncResult BeginDeleteFile(ManagedObjectReference _this, string datastorePath, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("DeleteFile", new object[] {
						_this,
						datastorePath}, callback, asyncState);
		}
		
		public void EndDeleteFile(System.IAsyncResult asyncResult) {
			this.EndInvoke(asyncResult);
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("returnval")]
		public HostScsiDisk[] QueryAvailableDisksForVmfs(ManagedObjectReference _this, ManagedObjectReference datastore) {
			// Only a synchronous form is declared for this operation, so callers on a background
			// thread have to wrap it themselves.
			object[] results = this.Invoke("QueryAvailableDisksForVmfs", new object[] {
						_this,
						datastore});
			// Cast like the other array results. An absent "returnval" sequence leads to the same
			// null-versus-empty concern noted for GetAlarm.
			return ((HostScsiDisk[])(results[0]));
		}
	}
}
