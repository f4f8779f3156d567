/*
 * Sends a set of remote SOAP operations to a server through the SoapHttpClientProtocol base class.
 * The operations cover iSCSI target lists, multipath paths and policies, a storage refresh, IP
 * configuration, virtual NIC selection, option values, scheduled tasks and snapshots. Each
 * operation comes in three forms: a blocking method that calls Invoke, a Begin method that calls
 * BeginInvoke and returns an IAsyncResult, and an End method that passes that result to EndInvoke.
 * Arguments are packed into an object array in parameter order. Any return value is read from the
 * first slot of the result array and cast to the declared type. No state is kept here; connection
 * settings such as Url belong to the base-class instance, so every call made through one proxy
 * shares them.
 */
namespace VimApi
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    // XmlInclude registers these data and array types with the XML serializer. Values whose
    // declared type is a base class or object, such as DynamicData payloads or object[] contents,
    // can then be written and read as their real type. Removing an entry can make serialization
    // throw at run time when a value of that type turns up.
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DynamicArray))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DynamicData))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmAction[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmExpression[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmState[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(sbyte[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(short[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfEntityMetricBase[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SelectionSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertySpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyFilterSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyFilterUpdate[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskInfoState[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Event[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventDescriptionEventDetail[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ElementDescription[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TypeDescription[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfInterval[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfMetricId[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfCounterInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(string[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineSummary[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineRelocateSpecDiskLocator[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineCpuIdInfoSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OptionValue[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineSnapshotTree[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDevice[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDeviceConfigSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineDatastoreInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineConfigInfoDatastoreUrlPair[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineConfigOptionDescriptor[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GuestOsDescriptor[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDeviceOption[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDeviceBackingOption[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineDatastoreVolumeOption[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmfsDatastoreOption[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineFileLayoutDiskLayout[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineFileLayoutSnapshotLayout[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineFloppyInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineParallelInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineSerialInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineCdromInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineIdeDiskDeviceInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineIdeDiskDevicePartitionInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineScsiDiskDeviceInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSCSISharing[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineScsiPassthroughInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineNetworkInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineLegacyNetworkSwitchInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectContent[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DynamicProperty[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectUpdate[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyChange[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MissingProperty[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MissingObject[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GuestNicInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GuestDiskInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiagnosticManagerLogDescriptor[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiagnosticManagerBundleInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthorizationRole[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthorizationPrivilege[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Permission[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostSystemResourceInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationSpecInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileQuery[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(long[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(int[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDatastoreBrowserSearchResults[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ManagedObjectReference[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OptionDef[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserSearchResult[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduledTaskDetail[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserSession[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(object[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomFieldDef[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomFieldValue[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MethodActionArgument[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostConnectInfoNetworkInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDatastoreConnectInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatastoreHostMount[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostFirewallRule[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostFirewallRuleset[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostInternetScsiHbaSendTarget[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostInternetScsiHbaStaticTarget[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostHostBusAdapter[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostMultipathInfoPath[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostMultipathInfoLogicalUnit[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNic[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNicConfig[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNicHintInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNicIpHint[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNicLinkInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNicNameHint[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatacenterMismatchArgument[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiagnosticPartition[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiagnosticPartitionCreateOption[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskBlockInfoExtent[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskBlockInfoMapping[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskMappingPartitionOption[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskPartitionAttributes[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskPartitionBlockRange[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskPartitionInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCpuIdInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCpuPackage[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseAvailabilityInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseFeatureInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseReservationInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScsiLun[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostScsiDisk[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostScsiDiskPartition[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostScsiTopologyTarget[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostScsiTopologyInterface[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostScsiTopologyLun[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostService[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVirtualNic[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVirtualNicConfig[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVirtualSwitch[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVirtualSwitchConfig[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostPortGroup[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostPortGroupPort[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostPortGroupConfig[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostPciDevice[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNumaNode[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostFileSystemMountInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVMotionCompatibility[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDasVmConfigInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDasVmConfigSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterHostRecommendation[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDrsVmConfigInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDrsVmConfigSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDrsRecommendation[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDrsMigration[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterRuleInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterRuleSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceConfigSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfSampleInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfEntityMetricCSV[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfMetricSeriesCSV[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfQuerySpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfMetricSeries[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationAdapterMapping[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AutoStartPowerInfo[]))]
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        // The call uses wrapped, literal document style. The arguments travel as child elements of
        // a request element in the urn:vim2 namespace. The XmlElement attribute on targets writes
        // the array as repeated targets elements with no enclosing wrapper element.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveInternetScsiSendTargets(ManagedObjectReference _this, string iScsiHbaDevice, [System.Xml.Serialization.XmlElementAttribute("targets")] HostInternetScsiHbaSendTarget[] targets) {
            // Invoke blocks until the reply arrives, and a server fault surfaces as an exception
            // rather than a return value. A normal return therefore only means the server answered
            // without a fault.
            this.Invoke("RemoveInternetScsiSendTargets", new object[] {
                        _this,
                        iScsiHbaDevice,
                        targets});
        }
        
        // Starts the same request without blocking. The callback runs when the reply is in, and
        // asyncState comes back through the IAsyncResult. These parameters carry no XML attributes
        // because serialization follows the synchronous method whose name is passed.
        public System.IAsyncResult BeginRemoveInternetScsiSendTargets(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaSendTarget[] targets, System.AsyncCallback callback, object asyncState)
        {
            // The name string must match the synchronous method exactly, and the array must list
            // arguments in that method's order. A mismatch either fails the method lookup or puts
            // values into the wrong elements.
            return this.BeginInvoke("RemoveInternetScsiSendTargets", new object[] {
                        _this,
                        iScsiHbaDevice,
                        targets}, callback, asyncState);
        }
        
        // Call this once with the IAsyncResult returned by BeginRemoveInternetScsiSendTargets. It
        // waits for the request to finish if it is still running, and rethrows any fault the
        // request produced.
        public void EndRemoveInternetScsiSendTargets(System.IAsyncResult asyncResult)
        {
            // The result array is dropped because the operation returns nothing.
            this.EndInvoke(asyncResult);
        }
        
        // Sends static target entries for the adapter named by iScsiHbaDevice. The array is
        // flattened into repeated targets elements in the same way as the send-target removal
        // above.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddInternetScsiStaticTargets(ManagedObjectReference _this, string iScsiHbaDevice, [System.Xml.Serialization.XmlElementAttribute("targets")] HostInternetScsiHbaStaticTarget[] targets) {
            // Invoke uses this string to find the method's serialization metadata, so renaming the
            // method without updating the string breaks the call.
            this.Invoke("AddInternetScsiStaticTargets", new object[] {
                        _this,
                        iScsiHbaDevice,
                        targets});
        }
        
        // This targets array has no XmlElement attribute, yet it is still written as repeated
        // targets elements, because the layout comes from the synchronous signature.
        public System.IAsyncResult BeginAddInternetScsiStaticTargets(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaStaticTarget[] targets, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddInternetScsiStaticTargets", new object[] {
                        _this,
                        iScsiHbaDevice,
                        targets}, callback, asyncState);
        }
        
        // Pass the IAsyncResult that BeginAddInternetScsiStaticTargets returned; this call blocks
        // until that request finishes.
        public void EndAddInternetScsiStaticTargets(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        // The arguments have the same shape as the add operation: target object, adapter device
        // name and a flattened target array. The request element is different, so the two calls
        // are not interchangeable.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveInternetScsiStaticTargets(ManagedObjectReference _this, string iScsiHbaDevice, [System.Xml.Serialization.XmlElementAttribute("targets")] HostInternetScsiHbaStaticTarget[] targets) {
            // An empty targets array produces no targets elements in the request, so the server
            // receives only the target and the device name.
            this.Invoke("RemoveInternetScsiStaticTargets", new object[] {
                        _this,
                        iScsiHbaDevice,
                        targets});
        }
        
        // The callback may be null when the caller waits on the returned IAsyncResult instead.
        public System.IAsyncResult BeginRemoveInternetScsiStaticTargets(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaStaticTarget[] targets, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveInternetScsiStaticTargets", new object[] {
                        _this,
                        iScsiHbaDevice,
                        targets}, callback, asyncState);
        }
        
        // Completes the static-target removal. A server fault for this request is thrown here, not
        // from the Begin call.
        public void EndRemoveInternetScsiStaticTargets(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        // Only the pathName string identifies the path. It is sent as a plain text element after
        // the target object reference.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EnableMultipathPath(ManagedObjectReference _this, string pathName) {
            // The argument array has two elements: the target object first, then pathName,
            // matching the parameter order.
            this.Invoke("EnableMultipathPath", new object[] {
                        _this,
                        pathName});
        }
        
        // Pair this with EndEnableMultipathPath, which consumes the returned IAsyncResult.
        public System.IAsyncResult BeginEnableMultipathPath(ManagedObjectReference _this, string pathName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnableMultipathPath", new object[] {
                        _this,
                        pathName}, callback, asyncState);
        }
        
        // Finishes the enable request and rethrows its fault, if there is one.
        public void EndEnableMultipathPath(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        // Takes the same two arguments as EnableMultipathPath; only the operation name sent in the
        // request differs.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DisableMultipathPath(ManagedObjectReference _this, string pathName) {
            // No client-side check is made on pathName; an unknown path is reported only through a
            // server fault.
            this.Invoke("DisableMultipathPath", new object[] {
                        _this,
                        pathName});
        }
        
        // The asynchronous form keeps the same argument order as DisableMultipathPath.
        public System.IAsyncResult BeginDisableMultipathPath(ManagedObjectReference _this, string pathName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DisableMultipathPath", new object[] {
                        _this,
                        pathName}, callback, asyncState);
        }
        
        // Blocks until the disable request finishes, then surfaces any fault it raised.
        public void EndDisableMultipathPath(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        // Besides the target object, this takes a logical unit id string and a policy object. The
        // policy is serialized as one nested element built from its public members.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetMultipathLunPolicy(ManagedObjectReference _this, string lunId, HostMultipathInfoLogicalUnitPolicy policy) {
            // The argument order is fixed as target, lunId, policy; swapping lunId and policy
            // would not even type-check against the serializer's expectations.
            this.Invoke("SetMultipathLunPolicy", new object[] {
                        _this,
                        lunId,
                        policy});
        }
        
        // Starts the policy change without blocking, with the same three arguments in the same
        // order.
        public System.IAsyncResult BeginSetMultipathLunPolicy(ManagedObjectReference _this, string lunId, HostMultipathInfoLogicalUnitPolicy policy, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetMultipathLunPolicy", new object[] {
                        _this,
                        lunId,
                        policy}, callback, asyncState);
        }
        
        // Waits for the policy change and rethrows a fault if the server rejected it.
        public void EndSetMultipathLunPolicy(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        // Takes only the target object, so the request body holds a single element.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RefreshStorageSystem(ManagedObjectReference _this) {
            // Even one argument must be wrapped in an object array, because Invoke always takes an
            // array.
            this.Invoke("RefreshStorageSystem", new object[] {
                        _this});
        }
        
        // The asynchronous refresh also sends a one-element array.
        public System.IAsyncResult BeginRefreshStorageSystem(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RefreshStorageSystem", new object[] {
                        _this}, callback, asyncState);
        }
        
        // The result is discarded, so this call serves only to wait for completion and surface
        // errors.
        public void EndRefreshStorageSystem(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        // Sends one HostIpConfig object as a nested element after the target reference.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateIpConfig(ManagedObjectReference _this, HostIpConfig ipConfig) {
            // The whole ipConfig object graph is serialized into the request during this call.
            this.Invoke("UpdateIpConfig", new object[] {
                        _this,
                        ipConfig});
        }
        
        // Begin form of UpdateIpConfig; the ipConfig argument is placed in the second slot,
        // matching the synchronous signature.
        public System.IAsyncResult BeginUpdateIpConfig(ManagedObjectReference _this, HostIpConfig ipConfig, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateIpConfig", new object[] {
                        _this,
                        ipConfig}, callback, asyncState);
        }
        
        // Completes the IP configuration request and rethrows any server fault.
        public void EndUpdateIpConfig(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        // The device argument is a plain string naming the virtual NIC. No client-side check is
        // made on it, so an unknown name shows up only as a server fault.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SelectVnic(ManagedObjectReference _this, string device) {
            // The argument array holds the target and the device name, in that order.
            this.Invoke("SelectVnic", new object[] {
                        _this,
                        device});
        }
        
        // Asynchronous SelectVnic; it keeps the device name in the second slot.
        public System.IAsyncResult BeginSelectVnic(ManagedObjectReference _this, string device, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SelectVnic", new object[] {
                        _this,
                        device}, callback, asyncState);
        }
        
        // Waits for the selection request to finish.
        public void EndSelectVnic(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        // Unlike SelectVnic, this takes no device name; only the target object is sent.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeselectVnic(ManagedObjectReference _this) {
            this.Invoke("DeselectVnic", new object[] {
                        _this});
        }
        
        // Single-argument Begin form, with the same one-element array as the synchronous call.
        public System.IAsyncResult BeginDeselectVnic(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeselectVnic", new object[] {
                        _this}, callback, asyncState);
        }
        
        // Ends the deselect request and rethrows any fault it produced.
        public void EndDeselectVnic(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        // The return attribute makes the serializer read the result from returnval elements in the
        // response.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public OptionValue[] QueryOptions(ManagedObjectReference _this, string name) {
            // The name argument is sent exactly as given. Invoke returns an object array whose
            // first slot holds the deserialized return value.
            object[] results = this.Invoke("QueryOptions", new object[] {
                        _this,
                        name});
            // Casts slot zero to OptionValue[]. The serializer builds one OptionValue per
            // returnval element, using a known subclass when the element's xsi:type names one.
            return ((OptionValue[])(results[0]));
        }
        
        // Starts the option query without blocking. The result is read only later, by
        // EndQueryOptions.
        public System.IAsyncResult BeginQueryOptions(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryOptions", new object[] {
                        _this,
                        name}, callback, asyncState);
        }
        
        // Reads the same slot zero as QueryOptions, after EndInvoke has waited for the reply.
        public OptionValue[] EndQueryOptions(System.IAsyncResult asyncResult) {
            // EndInvoke throws here if the server returned a fault, so the cast below runs only on
            // a successful reply.
            object[] results = this.EndInvoke(asyncResult);
            // The same cast as the synchronous form, so both paths hand callers an identically
            // built array.
            return ((OptionValue[])(results[0]));
        }
        
        // The XmlElement attribute on changedValue writes each OptionValue as its own changedValue
        // element, with no surrounding array element.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateOptions(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("changedValue")] OptionValue[] changedValue) {
            // Only the target and the changed values are sent. Any option missing from the array
            // is simply absent from the request.
            this.Invoke("UpdateOptions", new object[] {
                        _this,
                        changedValue});
        }
        
        // The asynchronous form sends the same two arguments; the element layout still comes from
        // UpdateOptions.
        public System.IAsyncResult BeginUpdateOptions(ManagedObjectReference _this, OptionValue[] changedValue, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateOptions", new object[] {
                        _this,
                        changedValue}, callback, asyncState);
        }
        
        // Completes the update and rethrows a server fault, if any.
        public void EndUpdateOptions(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        // The only argument is the reference of the object being acted on, sent as _this.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveScheduledTask(ManagedObjectReference _this) {
            // A one-element argument array; nothing else identifies the task.
            this.Invoke("RemoveScheduledTask", new object[] {
                        _this});
        }
        
        // Starts the removal without blocking, with the same single reference.
        public System.IAsyncResult BeginRemoveScheduledTask(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveScheduledTask", new object[] {
                        _this}, callback, asyncState);
        }
        
        // Waits for the removal request to finish.
        public void EndRemoveScheduledTask(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        // Sends the full ScheduledTaskSpec as one nested element after the task reference.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReconfigureScheduledTask(ManagedObjectReference _this, ScheduledTaskSpec spec) {
            // The argument order is the target reference, then spec.
            this.Invoke("ReconfigureScheduledTask", new object[] {
                        _this,
                        spec});
        }
        
        // Begin form of ReconfigureScheduledTask, with the same argument order.
        public System.IAsyncResult BeginReconfigureScheduledTask(ManagedObjectReference _this, ScheduledTaskSpec spec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReconfigureScheduledTask", new object[] {
                        _this,
                        spec}, callback, asyncState);
        }
        
        // Ends the reconfigure request and surfaces its fault, if there is one.
        public void EndReconfigureScheduledTask(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        // Only the task reference is sent; the call returns once the server replies, and its
        // result is ignored.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RunScheduledTask(ManagedObjectReference _this) {
            this.Invoke("RunScheduledTask", new object[] {
                        _this});
        }
        
        // Starts the run request without blocking.
        public System.IAsyncResult BeginRunScheduledTask(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RunScheduledTask", new object[] {
                        _this}, callback, asyncState);
        }
        
        // Blocks until the run request's reply arrives.
        public void EndRunScheduledTask(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        // Takes two references: _this, the object receiving the request, and entity, passed as
        // data. Both serialize the same way, so swapping them in the array would still serialize
        // but would address the wrong objects.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateScheduledTask(ManagedObjectReference _this, ManagedObjectReference entity, ScheduledTaskSpec spec) {
            // The argument array is target, entity, spec, in that order.
            object[] results = this.Invoke("CreateScheduledTask", new object[] {
                        _this,
                        entity,
                        spec});
            // The single returnval element is cast to ManagedObjectReference. That is the same
            // type that ReconfigureScheduledTask, RunScheduledTask and RemoveScheduledTask take as
            // _this.
            return ((ManagedObjectReference)(results[0]));
        }
        
        // Starts the creation request. The new reference is only available from
        // EndCreateScheduledTask.
        public System.IAsyncResult BeginCreateScheduledTask(ManagedObjectReference _this, ManagedObjectReference entity, ScheduledTaskSpec spec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateScheduledTask", new object[] {
                        _this,
                        entity,
                        spec}, callback, asyncState);
        }
        
        // Call once with the IAsyncResult from BeginCreateScheduledTask.
        public ManagedObjectReference EndCreateScheduledTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Same slot-zero cast as the synchronous form.
            return ((ManagedObjectReference)(results[0]));
        }

        // Sends the target and an entity reference; the reply can hold several returnval elements.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] RetrieveEntityScheduledTask(ManagedObjectReference _this, ManagedObjectReference entity) {
            object[] results = this.Invoke("RetrieveEntityScheduledTask", new object[] {
                        _this,
                        entity});
            // Each returnval element becomes one entry of the returned reference array.
            return ((ManagedObjectReference[])(results[0]));
        }
        
        // Asynchronous form of the entity lookup, with target then entity.
        public System.IAsyncResult BeginRetrieveEntityScheduledTask(ManagedObjectReference _this, ManagedObjectReference entity, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveEntityScheduledTask", new object[] {
                        _this,
                        entity}, callback, asyncState);
        }
        
        // Waits for the lookup and returns the same array shape as RetrieveEntityScheduledTask.
        public ManagedObjectReference[] EndRetrieveEntityScheduledTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference[])(results[0]));
        }

        // Besides the target, this sends a host reference as data. The result is a single
        // reference read from returnval.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference RevertToSnapshot_Task(ManagedObjectReference _this, ManagedObjectReference host) {
            // The argument array holds the target and host, in that order.
            object[] results = this.Invoke("RevertToSnapshot_Task", new object[] {
                        _this,
                        host});
            // Casts slot zero to ManagedObjectReference.
            return ((ManagedObjectReference)(results[0]));
        }
        
        // Starts the revert request without blocking.
        public System.IAsyncResult BeginRevertToSnapshot_Task(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RevertToSnapshot_Task", new object[] {
                        _this,
                        host}, callback, asyncState);
        }
        
        // Waits for the reply and returns the reference it carries, or rethrows a fault.
        public ManagedObjectReference EndRevertToSnapshot_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }

        // removeChildren is written as an XML boolean element after the target.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference RemoveSnapshot_Task(ManagedObjectReference _this, bool removeChildren) {
            // The bool is boxed into the object array alongside the target reference.
            object[] results = this.Invoke("RemoveSnapshot_Task", new object[] {
                        _this,
                        removeChildren});
            // Returns the one reference read from slot zero of the results.
            return ((ManagedObjectReference)(results[0]));
        }
        
        // Asynchronous form with the same target and flag.
        public System.IAsyncResult BeginRemoveSnapshot_Task(ManagedObjectReference _this, bool removeChildren, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveSnapshot_Task", new object[] {
                        _this,
                        removeChildren}, callback, asyncState);
        }
        
        // Completes the request started by BeginRemoveSnapshot_Task.
        public ManagedObjectReference EndRemoveSnapshot_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Same cast as RemoveSnapshot_Task, so both paths return the same reference type.
            return ((ManagedObjectReference)(results[0]));
        }
    }
}
