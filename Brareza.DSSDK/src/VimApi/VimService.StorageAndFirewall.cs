namespace VimApi {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineFileLayoutDiskLayout[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineNetworkInfo[]))]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineConfigInfoDatastoreUrlPair[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomFieldDef[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MethodActionArgument[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterRuleInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceConfigSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDasVmConfigSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVMotionCompatibility[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostHostBusAdapter[]))]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDasVmConfigInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GuestNicInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectUpdate[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineSummary[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNicHintInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineFileLayoutSnapshotLayout[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostInternetScsiHbaSendTarget[]))]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostPortGroupPort[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfMetricId[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostScsiDiskPartition[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduledTaskDetail[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineParallelInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GuestDiskInfo[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDeviceConfigSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterRuleSpec[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostScsiTopologyTarget[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmExpression[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DynamicArray))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DynamicData))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationAdapterMapping[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostFirewallRule[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyFilterUpdate[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostPortGroupConfig[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDeviceOption[]))]
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryAvailableDisksForVmfs(ManagedObjectReference _this, ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke looks up serialization metadata by this string, so the request is built
            // from the signature and attributes of the synchronous QueryAvailableDisksForVmfs
            // method on this class, not from this method's own parameter names. The string must
            // name that method exactly, and the array must list arguments in that method's
            // parameter order.
            return this.BeginInvoke("QueryAvailableDisksForVmfs", new object[] {
                        _this,
                        datastore}, callback, asyncState);
        }
        
        /// <remarks/>
        public HostScsiDisk[] EndQueryAvailableDisksForVmfs(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the reply has arrived and rethrows any SOAP fault from the
            // server as a SoapException here, not inside the callback. It must receive the
            // IAsyncResult returned by BeginQueryAvailableDisksForVmfs on this same client
            // instance.
            object[] results = this.EndInvoke(asyncResult);
            // results[0] holds the deserialized returnval element. When the reply lists no disks,
            // the array comes back null rather than empty, so callers must check for null before
            // iterating.
            return ((HostScsiDisk[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public VmfsDatastoreOption[] QueryVmfsDatastoreCreateOptions(ManagedObjectReference _this, string devicePath) {
            // With the wrapped document style, each C# parameter name becomes the child element
            // name in the request body. Renaming devicePath or _this therefore changes the message
            // the server receives, even though the code still compiles.
            object[] results = this.Invoke("QueryVmfsDatastoreCreateOptions", new object[] {
                        _this,
                        devicePath});
            // The cast throws InvalidCastException if the return type in the signature is changed
            // without the returnval mapping matching it. A reply with no options yields null, not
            // a zero-length array.
            return ((VmfsDatastoreOption[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryVmfsDatastoreCreateOptions(ManagedObjectReference _this, string devicePath, System.AsyncCallback callback, object asyncState) {
            // The element names and order on the wire come from QueryVmfsDatastoreCreateOptions,
            // so any change to its signature must be made here too.
            return this.BeginInvoke("QueryVmfsDatastoreCreateOptions", new object[] {
                        _this,
                        devicePath}, callback, asyncState);
        }
        
        /// <remarks/>
        public VmfsDatastoreOption[] EndQueryVmfsDatastoreCreateOptions(System.IAsyncResult asyncResult) {
            // Any fault from the server surfaces here, so the callback passed to the Begin call
            // should call this inside its own error handling.
            object[] results = this.EndInvoke(asyncResult);
            return ((VmfsDatastoreOption[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateVmfsDatastore(ManagedObjectReference _this, VmfsDatastoreCreateSpec spec) {
            // Invoke sends the request and waits for the reply on the calling thread, so this call
            // blocks for the full round trip and any Timeout set on the client applies.
            object[] results = this.Invoke("CreateVmfsDatastore", new object[] {
                        _this,
                        spec});
            // The returned reference is the only handle this call yields. A null here means the
            // reply had no returnval element.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateVmfsDatastore(ManagedObjectReference _this, VmfsDatastoreCreateSpec spec, System.AsyncCallback callback, object asyncState) {
            // The argument order must stay _this, then spec, to match CreateVmfsDatastore, because
            // parameters are matched by position, not by name.
            return this.BeginInvoke("CreateVmfsDatastore", new object[] {
                        _this,
                        spec}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndCreateVmfsDatastore(System.IAsyncResult asyncResult) {
            // Calling this a second time with the same IAsyncResult is not supported; keep one End
            // call per Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public VmfsDatastoreOption[] QueryVmfsDatastoreExtendOptions(ManagedObjectReference _this, ManagedObjectReference datastore, string devicePath) {
            // Three arguments are sent in the order _this, datastore, devicePath. Swapping the two
            // references would still compile and serialize, but the server would act on the wrong
            // objects.
            object[] results = this.Invoke("QueryVmfsDatastoreExtendOptions", new object[] {
                        _this,
                        datastore,
                        devicePath});
            // As with the create options, no options in the reply means a null array.
            return ((VmfsDatastoreOption[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryVmfsDatastoreExtendOptions(ManagedObjectReference _this, ManagedObjectReference datastore, string devicePath, System.AsyncCallback callback, object asyncState) {
            // The order must match QueryVmfsDatastoreExtendOptions, because the sync method's
            // signature drives the serialization.
            return this.BeginInvoke("QueryVmfsDatastoreExtendOptions", new object[] {
                        _this,
                        datastore,
                        devicePath}, callback, asyncState);
        }
        
        /// <remarks/>
        public VmfsDatastoreOption[] EndQueryVmfsDatastoreExtendOptions(System.IAsyncResult asyncResult) {
            // Returns the same shape as the synchronous call, including null for an empty result.
            object[] results = this.EndInvoke(asyncResult);
            return ((VmfsDatastoreOption[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference ExtendVmfsDatastore(ManagedObjectReference _this, ManagedObjectReference datastore, VmfsDatastoreExtendSpec spec) {
            // The datastore reference and the spec are separate arguments. The spec does not carry
            // the target, so both must be supplied.
            object[] results = this.Invoke("ExtendVmfsDatastore", new object[] {
                        _this,
                        datastore,
                        spec});
            // The result is a fresh reference from the server. Any reference the caller already
            // held is not updated by this call.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginExtendVmfsDatastore(ManagedObjectReference _this, ManagedObjectReference datastore, VmfsDatastoreExtendSpec spec, System.AsyncCallback callback, object asyncState) {
            // The argument order must stay _this, datastore, spec to match ExtendVmfsDatastore.
            return this.BeginInvoke("ExtendVmfsDatastore", new object[] {
                        _this,
                        datastore,
                        spec}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndExtendVmfsDatastore(System.IAsyncResult asyncResult) {
            // Returns whatever reference the synchronous form would have returned, or rethrows its
            // fault.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateNasDatastore(ManagedObjectReference _this, HostNasVolumeSpec spec) {
            // The HostNasVolumeSpec is serialized in full by XmlSerializer. Its public fields and
            // properties set the element content, and unset optional members are omitted from the
            // request.
            object[] results = this.Invoke("CreateNasDatastore", new object[] {
                        _this,
                        spec});
            // The cast relies on returnval being declared as ManagedObjectReference. A null means
            // the server sent no value.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateNasDatastore(ManagedObjectReference _this, HostNasVolumeSpec spec, System.AsyncCallback callback, object asyncState) {
            // The argument order must stay _this, spec to match CreateNasDatastore.
            return this.BeginInvoke("CreateNasDatastore", new object[] {
                        _this,
                        spec}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndCreateNasDatastore(System.IAsyncResult asyncResult) {
            // Faults from the create call are rethrown here, not when the Begin call returns.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateLocalDatastore(ManagedObjectReference _this, string name, string path) {
            // A null name or path is left out of the request rather than sent as an empty element,
            // so the server sees it as missing, not as an empty string.
            object[] results = this.Invoke("CreateLocalDatastore", new object[] {
                        _this,
                        name,
                        path});
            // This is the reference returned by the server for this request. A null means no
            // returnval element was present.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateLocalDatastore(ManagedObjectReference _this, string name, string path, System.AsyncCallback callback, object asyncState) {
            // The argument order must stay _this, name, path. Both are strings, so swapping them
            // compiles without any warning.
            return this.BeginInvoke("CreateLocalDatastore", new object[] {
                        _this,
                        name,
                        path}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndCreateLocalDatastore(System.IAsyncResult asyncResult) {
            // Rethrows any server fault raised by CreateLocalDatastore.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveDatastore(ManagedObjectReference _this, ManagedObjectReference datastore) {
            // The return array is discarded because the method declares no result. Success is
            // shown only by the absence of an exception.
            this.Invoke("RemoveDatastore", new object[] {
                        _this,
                        datastore});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveDatastore(ManagedObjectReference _this, ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            // The void result still needs the matching End call to observe failures.
            return this.BeginInvoke("RemoveDatastore", new object[] {
                        _this,
                        datastore}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRemoveDatastore(System.IAsyncResult asyncResult) {
            // This call is the only place a failure of RemoveDatastore becomes visible to the
            // caller, so it must be called even though there is no value to read.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ConfigureDatastorePrincipal(ManagedObjectReference _this, string userName, string password) {
            // The password is written as plain text into the SOAP body. Whether it is encrypted in
            // transit depends only on the scheme of the client's Url. Avoid logging the request
            // body.
            this.Invoke("ConfigureDatastorePrincipal", new object[] {
                        _this,
                        userName,
                        password});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginConfigureDatastorePrincipal(ManagedObjectReference _this, string userName, string password, System.AsyncCallback callback, object asyncState) {
            // The same plain-text serialization applies to the asynchronous form; the credentials
            // stay referenced by the request until it has been sent.
            return this.BeginInvoke("ConfigureDatastorePrincipal", new object[] {
                        _this,
                        userName,
                        password}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndConfigureDatastorePrincipal(System.IAsyncResult asyncResult) {
            // Rethrows any fault raised while the principal was being set.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public HostDiagnosticPartition[] QueryAvailablePartition(ManagedObjectReference _this) {
            // Even with a single argument, the parameters must be passed as an array. _this is the
            // target object of the call.
            object[] results = this.Invoke("QueryAvailablePartition", new object[] {
                        _this});
            // A host with no available partitions yields null, not an empty array.
            return ((HostDiagnosticPartition[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryAvailablePartition(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // The array must hold exactly the one target reference to match
            // QueryAvailablePartition.
            return this.BeginInvoke("QueryAvailablePartition", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public HostDiagnosticPartition[] EndQueryAvailablePartition(System.IAsyncResult asyncResult) {
            // Returns the same possibly-null array as the synchronous form.
            object[] results = this.EndInvoke(asyncResult);
            return ((HostDiagnosticPartition[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SelectActivePartition(ManagedObjectReference _this, HostScsiDiskPartition partition) {
            // The partition object is serialized by value. Only the members it carries at call
            // time are sent, so it must be fully populated first.
            this.Invoke("SelectActivePartition", new object[] {
                        _this,
                        partition});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSelectActivePartition(ManagedObjectReference _this, HostScsiDiskPartition partition, System.AsyncCallback callback, object asyncState) {
            // The argument order must stay _this, partition to match SelectActivePartition.
            return this.BeginInvoke("SelectActivePartition", new object[] {
                        _this,
                        partition}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSelectActivePartition(System.IAsyncResult asyncResult) {
            // Observing failures requires this call even though nothing is returned.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public HostDiagnosticPartitionCreateOption[] QueryPartitionCreateOptions(ManagedObjectReference _this, string storageType, string diagnosticType) {
            // storageType and diagnosticType are sent as plain strings with no local check. An
            // unrecognized value is rejected only by the server, and that fault surfaces as a
            // SoapException.
            object[] results = this.Invoke("QueryPartitionCreateOptions", new object[] {
                        _this,
                        storageType,
                        diagnosticType});
            // An empty option list comes back as null.
            return ((HostDiagnosticPartitionCreateOption[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryPartitionCreateOptions(ManagedObjectReference _this, string storageType, string diagnosticType, System.AsyncCallback callback, object asyncState) {
            // Two adjacent string parameters must keep their order, because a swap would compile
            // and serialize silently.
            return this.BeginInvoke("QueryPartitionCreateOptions", new object[] {
                        _this,
                        storageType,
                        diagnosticType}, callback, asyncState);
        }
        
        /// <remarks/>
        public HostDiagnosticPartitionCreateOption[] EndQueryPartitionCreateOptions(System.IAsyncResult asyncResult) {
            // Returns the option array from the reply, or rethrows the fault raised by
            // QueryPartitionCreateOptions.
            object[] results = this.EndInvoke(asyncResult);
            return ((HostDiagnosticPartitionCreateOption[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public HostDiagnosticPartitionCreateDescription QueryPartitionCreateDesc(ManagedObjectReference _this, string diskUuid, string diagnosticType) {
            // diskUuid and diagnosticType are both strings in fixed positions. A swap is caught
            // only by the server.
            object[] results = this.Invoke("QueryPartitionCreateDesc", new object[] {
                        _this,
                        diskUuid,
                        diagnosticType});
            // The result is a single description object, not an array. A null means the reply held
            // no returnval element.
            return ((HostDiagnosticPartitionCreateDescription)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryPartitionCreateDesc(ManagedObjectReference _this, string diskUuid, string diagnosticType, System.AsyncCallback callback, object asyncState) {
            // The argument order must stay _this, diskUuid, diagnosticType to match
            // QueryPartitionCreateDesc.
            return this.BeginInvoke("QueryPartitionCreateDesc", new object[] {
                        _this,
                        diskUuid,
                        diagnosticType}, callback, asyncState);
        }
        
        /// <remarks/>
        public HostDiagnosticPartitionCreateDescription EndQueryPartitionCreateDesc(System.IAsyncResult asyncResult) {
            // Rethrows the fault, if any, raised by the description query.
            object[] results = this.EndInvoke(asyncResult);
            return ((HostDiagnosticPartitionCreateDescription)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateDiagnosticPartition(ManagedObjectReference _this, HostDiagnosticPartitionCreateSpec spec) {
            // The spec is serialized as it stands when Invoke runs. Changes made to it after the
            // call returns have no effect on the server.
            this.Invoke("CreateDiagnosticPartition", new object[] {
                        _this,
                        spec});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateDiagnosticPartition(ManagedObjectReference _this, HostDiagnosticPartitionCreateSpec spec, System.AsyncCallback callback, object asyncState) {
            // The spec should not be modified until the End call completes, because serialization
            // may happen after this method returns.
            return this.BeginInvoke("CreateDiagnosticPartition", new object[] {
                        _this,
                        spec}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndCreateDiagnosticPartition(System.IAsyncResult asyncResult) {
            // Rethrows any fault from CreateDiagnosticPartition.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RenewLease(ManagedObjectReference _this) {
            // Only the target reference is sent, so the call has no other inputs.
            this.Invoke("RenewLease", new object[] {
                        _this});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRenewLease(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // The argument array holds just the target, matching RenewLease.
            return this.BeginInvoke("RenewLease", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRenewLease(System.IAsyncResult asyncResult) {
            // Faults from RenewLease arrive here.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReleaseLease(ManagedObjectReference _this) {
            // Like RenewLease, this sends only the target reference. Success is signalled only by
            // the absence of an exception.
            this.Invoke("ReleaseLease", new object[] {
                        _this});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReleaseLease(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // The argument array holds just the target, matching ReleaseLease.
            return this.BeginInvoke("ReleaseLease", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndReleaseLease(System.IAsyncResult asyncResult) {
            // Faults from ReleaseLease arrive here, so this must be called to learn whether the
            // release succeeded.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateDefaultPolicy(ManagedObjectReference _this, HostFirewallDefaultPolicy defaultPolicy) {
            // The whole HostFirewallDefaultPolicy object is serialized. Members left unset are
            // omitted from the request rather than sent with default values.
            this.Invoke("UpdateDefaultPolicy", new object[] {
                        _this,
                        defaultPolicy});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateDefaultPolicy(ManagedObjectReference _this, HostFirewallDefaultPolicy defaultPolicy, System.AsyncCallback callback, object asyncState) {
            // The argument order must stay _this, defaultPolicy to match UpdateDefaultPolicy.
            return this.BeginInvoke("UpdateDefaultPolicy", new object[] {
                        _this,
                        defaultPolicy}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndUpdateDefaultPolicy(System.IAsyncResult asyncResult) {
            // Rethrows any fault from the policy update.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EnableRuleset(ManagedObjectReference _this, string id) {
            // The ruleset id is sent as given with no local validation. An id the server does not
            // know produces a SoapException.
            this.Invoke("EnableRuleset", new object[] {
                        _this,
                        id});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEnableRuleset(ManagedObjectReference _this, string id, System.AsyncCallback callback, object asyncState) {
            // The argument order must stay _this, id to match EnableRuleset.
            return this.BeginInvoke("EnableRuleset", new object[] {
                        _this,
                        id}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndEnableRuleset(System.IAsyncResult asyncResult) {
            // Faults from EnableRuleset surface here, not in the Begin call.
            this.EndInvoke(asyncResult);
        }
    }
}
