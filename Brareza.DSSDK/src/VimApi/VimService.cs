/*
 * A SOAP client proxy for a web service in the "urn:vim2" namespace, built on the framework's
 * SoapHttpClientProtocol. Each remote operation gets a synchronous method and a Begin/End pair.
 * The synchronous method packs its arguments, always starting with the _this object reference,
 * into an object array and hands it to Invoke together with the operation name. The Begin/End pair
 * sends the same array through BeginInvoke and EndInvoke. Every reply comes back as an object
 * array whose slot 0, when the operation returns something, holds the "returnval" element cast to
 * the declared type. All calls share the base class's per-instance state, such as Url, timeout and
 * credentials.
 */
namespace VimApi {
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System;
using System.Web.Services;

    // DebuggerStepThrough makes the debugger step over these proxy methods instead of into them,
    // and DesignerCategory("code") makes the designer open the class as code. The XmlInclude list
    // tells XmlSerializer in advance about every type that may arrive where the declared type is a
    // base class or plain object, including the array types. An xsi:type on the wire naming, for
    // example, an array of ManagedObjectReference can only be read back if that array type is
    // listed here, so a new polymorphic or array type returned by the service needs its own entry.
    // WebServiceBinding ties the class to the binding "VimBinding" in "urn:vim2", the namespace
    // every operation below also uses.
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DynamicArray))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DynamicData))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationAdapterMapping[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineFileLayoutDiskLayout[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineNetworkInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostFirewallRule[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineSerialInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSCSISharing[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskPartitionInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDrsVmConfigInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostScsiDisk[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatacenterMismatchArgument[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineIdeDiskDeviceInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineScsiDiskDeviceInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomFieldValue[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthorizationPrivilege[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDatastoreConnectInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskBlockInfoExtent[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TypeDescription[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineScsiPassthroughInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseReservationInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineIdeDiskDevicePartitionInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostPortGroupPort[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineConfigInfoDatastoreUrlPair[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomFieldDef[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MethodActionArgument[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterRuleInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceConfigSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDasVmConfigSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVMotionCompatibility[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostHostBusAdapter[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostPortGroupConfig[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseAvailabilityInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostScsiTopologyLun[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNic[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GuestOsDescriptor[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVirtualSwitch[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterHostRecommendation[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AutoStartPowerInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserSession[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostFirewallRuleset[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserSearchResult[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCpuPackage[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVirtualNicConfig[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DynamicProperty[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiagnosticPartition[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDrsVmConfigSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfMetricSeries[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(object[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfMetricSeriesCSV[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthorizationRole[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNicNameHint[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatastoreHostMount[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineSnapshotTree[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineConfigOptionDescriptor[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineFloppyInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDatastoreBrowserSearchResults[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(string[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfQuerySpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertySpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDeviceOption[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDasVmConfigInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GuestNicInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectUpdate[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineSummary[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNicHintInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineFileLayoutSnapshotLayout[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostInternetScsiHbaSendTarget[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyFilterUpdate[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Permission[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostMultipathInfoPath[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineDatastoreInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostInternetScsiHbaStaticTarget[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostMultipathInfoLogicalUnit[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineLegacyNetworkSwitchInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfEntityMetricCSV[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVirtualNic[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostService[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationSpecInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNumaNode[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScsiLun[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyFilterSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(int[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(sbyte[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostFileSystemMountInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfInterval[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiagnosticManagerLogDescriptor[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfCounterInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmState[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiagnosticPartitionCreateOption[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostPciDevice[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmfsDatastoreOption[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDrsRecommendation[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineRelocateSpecDiskLocator[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNicConfig[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskInfoState[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileQuery[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ElementDescription[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNicLinkInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVirtualSwitchConfig[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostScsiTopologyInterface[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OptionValue[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineDatastoreVolumeOption[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskBlockInfoMapping[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineCpuIdInfoSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNicIpHint[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfEntityMetricBase[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Event[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDrsMigration[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskPartitionBlockRange[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfSampleInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectContent[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventDescriptionEventDetail[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCpuIdInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostSystemResourceInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDeviceBackingOption[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MissingProperty[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(long[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SelectionSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskPartitionAttributes[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ManagedObjectReference[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OptionDef[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MissingObject[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiagnosticManagerBundleInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyChange[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseFeatureInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmAction[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostPortGroup[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(short[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDevice[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskMappingPartitionOption[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostConnectInfoNetworkInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineCdromInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfMetricId[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostScsiDiskPartition[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduledTaskDetail[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineParallelInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GuestDiskInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDeviceConfigSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterRuleSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostScsiTopologyTarget[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmExpression[]))]
    [System.Web.Services.WebServiceBindingAttribute(Name="VimBinding", Namespace="urn:vim2")]
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        // The constructor does nothing beyond choosing a default endpoint, and the class is
        // partial, so other parts may add members.
        public VimService() {
            // The default address points at the local machine over HTTPS on the path
            // "/sdk/vimService". To reach another host, callers assign Url before the first call.
            // The value is read per request, so changing it later redirects every later call made
            // through this instance.
            this.Url = "https://localhost/sdk/vimService";
        }

        // The same attribute sits on every synchronous operation. The empty first argument sends
        // an empty SOAPAction header. Literal use writes plain XML without SOAP-encoding type
        // annotations. Wrapped style puts all parameters inside one element named after the
        // operation, in the "urn:vim2" namespace, in the order they appear in the object array.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DestroyPropertyFilter(ManagedObjectReference _this) {
            // Invoke serializes the array into a request, posts it to Url and blocks until the
            // reply arrives or the Timeout property runs out. A SOAP fault from the server comes
            // back as a SoapException, and transport errors come back as WebException. This
            // operation declares no return value, so the reply carries nothing the caller needs.
            object[] results = this.Invoke("DestroyPropertyFilter", new object[] {
                        _this});
        }

        // BeginInvoke starts the same request without blocking. The caller's callback runs when
        // the reply arrives, and asyncState is handed back through the IAsyncResult. Because the
        // metadata is found through the name string, the string must match the synchronous
        // method's name exactly, or the call fails at run time.
        public System.IAsyncResult BeginDestroyPropertyFilter(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DestroyPropertyFilter", new object[] {
                        _this}, callback, asyncState);
        }

        // EndInvoke must receive the IAsyncResult that BeginDestroyPropertyFilter returned. It
        // blocks if the reply is still pending, and it rethrows any fault or transport error
        // raised during the asynchronous call.
        public void EndDestroyPropertyFilter(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        // The reply element is expected to be named "returnval". XmlSerializer maps that element
        // into slot 0 of the results array, so renaming the attribute breaks every read of
        // results[0] for this operation.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateFilter(ManagedObjectReference _this, PropertyFilterSpec spec, bool partialUpdates) {
            // The array order has to follow the parameter order of this method: _this, then spec,
            // then partialUpdates. Invoke pairs array slots with the method's parameter metadata
            // by position, and the boolean is written as an xsd:boolean element.
            object[] results = this.Invoke("CreateFilter", new object[] {
                        _this,
                        spec,
                        partialUpdates});
            // The cast assumes the deserializer produced a ManagedObjectReference or null. A reply
            // without a returnval element yields null rather than an exception.
            return ((ManagedObjectReference)(results[0]));
        }

        // Takes the same arguments as CreateFilter plus the standard callback and state objects.
        // Only the first three go into the request array.
        public System.IAsyncResult BeginCreateFilter(ManagedObjectReference _this, PropertyFilterSpec spec, bool partialUpdates, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateFilter", new object[] {
                        _this,
                        spec,
                        partialUpdates}, callback, asyncState);
        }

        // Pull the reference out of slot 0 of the completed reply, in the same way as the
        // synchronous version. Exceptions from the call surface here, not in BeginCreateFilter.
        public ManagedObjectReference EndCreateFilter(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }

        // The XmlElement attribute on specSet serializes the array without a wrapper. Each
        // PropertyFilterSpec becomes its own "specSet" element directly under the operation
        // element. With XmlSerializer, both a null array and an empty array produce no "specSet"
        // elements at all, so the request cannot tell them apart.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ObjectContent[] RetrieveProperties(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("specSet")] PropertyFilterSpec[] specSet) {
            // The whole specSet array travels as one slot of the object array. The serializer, not
            // this code, splits it into repeated elements.
            object[] results = this.Invoke("RetrieveProperties", new object[] {
                        _this,
                        specSet});
            // The returned array is built from repeated "returnval" elements. If none come back,
            // the cast result can be null instead of an empty array, so callers should check for
            // null before iterating.
            return ((ObjectContent[])(results[0]));
        }

        // The specSet parameter here carries no XmlElement attribute. The request still uses the
        // unwrapped "specSet" form, because BeginInvoke takes its serialization rules from the
        // synchronous RetrieveProperties method found by name.
        public System.IAsyncResult BeginRetrieveProperties(ManagedObjectReference _this, PropertyFilterSpec[] specSet, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveProperties", new object[] {
                        _this,
                        specSet}, callback, asyncState);
        }

        // Same unpacking as the synchronous method, including the possible null result for an
        // empty reply.
        public ObjectContent[] EndRetrieveProperties(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ObjectContent[])(results[0]));
        }

        // The version string goes into the request unchanged. Passing null leaves the element out
        // of the request, and this proxy never tracks or stores versions itself, so the caller
        // keeps the value between calls.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public UpdateSet CheckForUpdates(ManagedObjectReference _this, string version) {
            // A synchronous call: the calling thread waits for the full reply, bounded by the
            // Timeout property.
            object[] results = this.Invoke("CheckForUpdates", new object[] {
                        _this,
                        version});
            // The UpdateSet is deserialized from "returnval". Its nested objects rely on the
            // XmlInclude list on the class for any derived or array types they contain.
            return ((UpdateSet)(results[0]));
        }

        // Begin half of CheckForUpdates. The callback fires once the reply for this single request
        // has arrived.
        public System.IAsyncResult BeginCheckForUpdates(ManagedObjectReference _this, string version, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckForUpdates", new object[] {
                        _this,
                        version}, callback, asyncState);
        }

        // Returns the UpdateSet of the request started by BeginCheckForUpdates, rethrowing any
        // fault raised by the server.
        public UpdateSet EndCheckForUpdates(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UpdateSet)(results[0]));
        }

        // The wire format is the same as CheckForUpdates, with only the operation name different.
        // Because Invoke blocks until the server answers, how long this call waits depends on the
        // server's reply and on the Timeout property.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public UpdateSet WaitForUpdates(ManagedObjectReference _this, string version) {
            // While this synchronous call is outstanding, its thread can do nothing else. Another
            // thread, or the Begin/End pair below, has to be used to issue further requests in the
            // meantime.
            object[] results = this.Invoke("WaitForUpdates", new object[] {
                        _this,
                        version});
            // Cast of slot 0 to UpdateSet, the same as in CheckForUpdates.
            return ((UpdateSet)(results[0]));
        }

        // The asynchronous form lets a caller start a WaitForUpdates request and keep its own
        // thread free, which leaves that thread able to call CancelWaitForUpdates.
        public System.IAsyncResult BeginWaitForUpdates(ManagedObjectReference _this, string version, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WaitForUpdates", new object[] {
                        _this,
                        version}, callback, asyncState);
        }

        // If EndWaitForUpdates is called before the reply arrives, it blocks until the reply comes
        // in.
        public UpdateSet EndWaitForUpdates(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UpdateSet)(results[0]));
        }

        // Takes only the _this reference, so the request is an operation element with a single
        // child, and the reply carries no value.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CancelWaitForUpdates(ManagedObjectReference _this) {
            // Invoke blocks until the server acknowledges the request. Faults still come back as
            // SoapException even though the method returns nothing.
            object[] results = this.Invoke("CancelWaitForUpdates", new object[] {
                        _this});
        }

        // Begin half of CancelWaitForUpdates, carrying only _this in the request array.
        public System.IAsyncResult BeginCancelWaitForUpdates(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelWaitForUpdates", new object[] {
                        _this}, callback, asyncState);
        }

        // Completes the request; its only observable effect on the caller is rethrowing a fault.
        public void EndCancelWaitForUpdates(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        // privIds is sent as repeated "privIds" elements with no wrapper. The role name goes
        // before them inside the operation element, matching the parameter order.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public int AddAuthorizationRole(ManagedObjectReference _this, string name, [System.Xml.Serialization.XmlElementAttribute("privIds")] string[] privIds) {
            // Three slots: the target reference, the name, and the whole privIds array as one
            // slot.
            object[] results = this.Invoke("AddAuthorizationRole", new object[] {
                        _this,
                        name,
                        privIds});
            // Slot 0 holds a boxed int deserialized from "returnval". The unboxing cast needs the
            // exact type int, which the serializer produces from the method's declared return
            // type.
            return ((int)(results[0]));
        }

        // Same three request values as the synchronous form. The privIds layout again comes from
        // the synchronous method's attributes.
        public System.IAsyncResult BeginAddAuthorizationRole(ManagedObjectReference _this, string name, string[] privIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddAuthorizationRole", new object[] {
                        _this,
                        name,
                        privIds}, callback, asyncState);
        }

        // Unboxes the integer from the completed reply in the same way as the synchronous method.
        public int EndAddAuthorizationRole(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        // roleId and failIfUsed are value types, so they are always written. There is no way to
        // leave them out of the request, unlike the null reference parameters elsewhere.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveAuthorizationRole(ManagedObjectReference _this, int roleId, bool failIfUsed) {
            // Order matters: roleId before failIfUsed, so the server reads each value as the right
            // element.
            object[] results = this.Invoke("RemoveAuthorizationRole", new object[] {
                        _this,
                        roleId,
                        failIfUsed});
        }

        // Begin half of RemoveAuthorizationRole with identical request contents.
        public System.IAsyncResult BeginRemoveAuthorizationRole(ManagedObjectReference _this, int roleId, bool failIfUsed, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveAuthorizationRole", new object[] {
                        _this,
                        roleId,
                        failIfUsed}, callback, asyncState);
        }

        // Completes the removal, rethrowing any fault from the server.
        public void EndRemoveAuthorizationRole(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        // Four request values. newName and the unwrapped privIds elements follow roleId, and a
        // null newName is omitted from the request rather than sent empty.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateAuthorizationRole(ManagedObjectReference _this, int roleId, string newName, [System.Xml.Serialization.XmlElementAttribute("privIds")] string[] privIds) {
            // The array order _this, roleId, newName, privIds must stay aligned with the parameter
            // list above.
            object[] results = this.Invoke("UpdateAuthorizationRole", new object[] {
                        _this,
                        roleId,
                        newName,
                        privIds});
        }

        // Begin form carrying the same four values to the same operation name.
        public System.IAsyncResult BeginUpdateAuthorizationRole(ManagedObjectReference _this, int roleId, string newName, string[] privIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateAuthorizationRole", new object[] {
                        _this,
                        roleId,
                        newName,
                        privIds}, callback, asyncState);
        }

        // Completes the update. No value is returned.
        public void EndUpdateAuthorizationRole(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        // Both role ids are ints of the same type, so swapping srcRoleId and dstRoleId compiles
        // without complaint. Only the position in the array decides which element each value lands
        // in.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MergePermissions(ManagedObjectReference _this, int srcRoleId, int dstRoleId) {
            // Source id goes in slot 1 and destination id in slot 2, after the target reference.
            object[] results = this.Invoke("MergePermissions", new object[] {
                        _this,
                        srcRoleId,
                        dstRoleId});
        }

        // Same slot order as the synchronous MergePermissions.
        public System.IAsyncResult BeginMergePermissions(ManagedObjectReference _this, int srcRoleId, int dstRoleId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MergePermissions", new object[] {
                        _this,
                        srcRoleId,
                        dstRoleId}, callback, asyncState);
        }

        // Completes the merge request.
        public void EndMergePermissions(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        // Sends a single integer role id with the target reference and returns the server's list
        // of Permission objects for it.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Permission[] RetrieveRolePermissions(ManagedObjectReference _this, int roleId) {
            // Two request values: the target reference, then the role id.
            object[] results = this.Invoke("RetrieveRolePermissions", new object[] {
                        _this,
                        roleId});
            // The Permission array is built from repeated "returnval" elements and can be null
            // when none are returned.
            return ((Permission[])(results[0]));
        }

        // Begin half of RetrieveRolePermissions.
        public System.IAsyncResult BeginRetrieveRolePermissions(ManagedObjectReference _this, int roleId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveRolePermissions", new object[] {
                        _this,
                        roleId}, callback, asyncState);
        }

        // Casts slot 0 of the completed reply to a Permission array, which can be null.
        public Permission[] EndRetrieveRolePermissions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Permission[])(results[0]));
        }

        // entity is a second ManagedObjectReference sent as its own element after _this. The
        // inherited flag follows it as an xsd:boolean.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Permission[] RetrieveEntityPermissions(ManagedObjectReference _this, ManagedObjectReference entity, bool inherited) {
            // Both references are serialized with the same type, so the target reference must be
            // in slot 0 and the entity in slot 1.
            object[] results = this.Invoke("RetrieveEntityPermissions", new object[] {
                        _this,
                        entity,
                        inherited});
            // The result may be null rather than empty when no permissions are returned.
            return ((Permission[])(results[0]));
        }

        // Begin form with the same three request values.
        public System.IAsyncResult BeginRetrieveEntityPermissions(ManagedObjectReference _this, ManagedObjectReference entity, bool inherited, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveEntityPermissions", new object[] {
                        _this,
                        entity,
                        inherited}, callback, asyncState);
        }

        // Returns the Permission array of the completed request.
        public Permission[] EndRetrieveEntityPermissions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Permission[])(results[0]));
        }

        // Takes no arguments beyond the target reference and returns every Permission the server
        // reports.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Permission[] RetrieveAllPermissions(ManagedObjectReference _this) {
            // A one-slot request array, like DestroyPropertyFilter.
            object[] results = this.Invoke("RetrieveAllPermissions", new object[] {
                        _this});
            // Cast of the repeated "returnval" elements to a Permission array.
            return ((Permission[])(results[0]));
        }

        // Begin half of RetrieveAllPermissions.
        public System.IAsyncResult BeginRetrieveAllPermissions(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveAllPermissions", new object[] {
                        _this}, callback, asyncState);
        }

        // Completes the request and returns its Permission array.
        public Permission[] EndRetrieveAllPermissions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Permission[])(results[0]));
        }

        // permission is sent as repeated "permission" elements after the entity element. A null
        // array and an empty one both produce no such elements.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetEntityPermissions(ManagedObjectReference _this, ManagedObjectReference entity, [System.Xml.Serialization.XmlElementAttribute("permission")] Permission[] permission) {
            // The entity goes in slot 1 and the permission array, as a single slot, in slot 2.
            object[] results = this.Invoke("SetEntityPermissions", new object[] {
                        _this,
                        entity,
                        permission});
        }

        // Begin half of SetEntityPermissions. The unwrapped element layout comes from the
        // synchronous method's attributes.
        public System.IAsyncResult BeginSetEntityPermissions(ManagedObjectReference _this, ManagedObjectReference entity, Permission[] permission, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetEntityPermissions", new object[] {
                        _this,
                        entity,
                        permission}, callback, asyncState);
        }

        // Completes the call. It returns nothing but rethrows server faults.
        public void EndSetEntityPermissions(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        // The wire shape matches SetEntityPermissions exactly. Only the operation name in the
        // request differs, so the two methods are easy to mix up at call sites.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ResetEntityPermissions(ManagedObjectReference _this, ManagedObjectReference entity, [System.Xml.Serialization.XmlElementAttribute("permission")] Permission[] permission) {
            // Request array in the same order as SetEntityPermissions: target, entity, permission
            // array.
            object[] results = this.Invoke("ResetEntityPermissions", new object[] {
                        _this,
                        entity,
                        permission});
        }

        // Begin half of ResetEntityPermissions.
        public System.IAsyncResult BeginResetEntityPermissions(ManagedObjectReference _this, ManagedObjectReference entity, Permission[] permission, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResetEntityPermissions", new object[] {
                        _this,
                        entity,
                        permission}, callback, asyncState);
        }

        // Completes the reset request.
        public void EndResetEntityPermissions(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        // user is a plain string naming the principal. isGroup is always sent as a boolean and
        // tells the server whether that name refers to a group.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveEntityPermission(ManagedObjectReference _this, ManagedObjectReference entity, string user, bool isGroup) {
            // Four slots in parameter order. A null user is left out of the request instead of
            // being sent empty.
            object[] results = this.Invoke("RemoveEntityPermission", new object[] {
                        _this,
                        entity,
                        user,
                        isGroup});
        }

        // Begin form with the same four request values.
        public System.IAsyncResult BeginRemoveEntityPermission(ManagedObjectReference _this, ManagedObjectReference entity, string user, bool isGroup, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveEntityPermission", new object[] {
                        _this,
                        entity,
                        user,
                        isGroup}, callback, asyncState);
        }

        // Completes the removal request.
        public void EndRemoveEntityPermission(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        // Returns a ManagedObjectReference from "returnval" rather than a status. The modify flag
        // is sent as a boolean after the ClusterConfigSpec element.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference ReconfigureCluster_Task(ManagedObjectReference _this, ClusterConfigSpec spec, bool modify) {
            // spec may contain derived types. They serialize with xsi:type only because the types
            // involved are known to XmlSerializer.
            object[] results = this.Invoke("ReconfigureCluster_Task", new object[] {
                        _this,
                        spec,
                        modify});
            // Only the returned reference is available here. Any details about the work it names
            // need further calls that use that reference.
            return ((ManagedObjectReference)(results[0]));
        }

        // Begin half of ReconfigureCluster_Task with identical request contents.
        public System.IAsyncResult BeginReconfigureCluster_Task(ManagedObjectReference _this, ClusterConfigSpec spec, bool modify, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReconfigureCluster_Task", new object[] {
                        _this,
                        spec,
                        modify}, callback, asyncState);
        }

        // Returns the reference from the completed asynchronous reply.
        public ManagedObjectReference EndReconfigureCluster_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }

        // key is the only argument besides the target reference and is sent as a string element; a
        // null key is omitted from the request.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ApplyRecommendation(ManagedObjectReference _this, string key) {
            // Blocks until the server replies. No value comes back, and any failure arrives as a
            // SoapException.
            object[] results = this.Invoke("ApplyRecommendation", new object[] {
                        _this,
                        key});
        }

        // Begin half of ApplyRecommendation.
        public System.IAsyncResult BeginApplyRecommendation(ManagedObjectReference _this, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ApplyRecommendation", new object[] {
                        _this,
                        key}, callback, asyncState);
        }

        // Completes the request, rethrowing any fault the server sent.
        public void EndApplyRecommendation(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
    }
}
