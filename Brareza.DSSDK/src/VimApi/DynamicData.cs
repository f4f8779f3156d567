/*
 * Maps the urn:vim2 SOAP data objects onto classes that XmlSerializer reads and writes. The
 * serializer picks the concrete class of an element from its xsi:type by searching the include
 * lists on the declared base types. DynamicData is the common base, and Event and VirtualDevice
 * add include lists for their own subtypes. Most classes declare no members, so an instance only
 * tells the caller which type arrived. The one populated path runs from VirtualMachineConfigInfo
 * (name, uuid, hardware) to VirtualHardware, whose device array resolves each entry to
 * VirtualDisk, VirtualEthernetCard or VirtualPCNet32, where an Ethernet card exposes its
 * macAddress. No class sets a TypeName, so each XML type name equals the class name, and renaming
 * a class changes which xsi:type it matches.
 */
namespace VimApi {
    using System.Xml.Serialization;
    
    
    // Root of every data object. A property value typed as object (DynamicProperty.val) is read
    // by its xsi:type, so each data type has to be reachable from the includes here.
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatacenterMismatchArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfCompositeMetric))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfEntityMetricBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfMetricId))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComputeResourceSummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LocalizedMethodFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GuestInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GuestNicInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GuestDiskInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GuestScreenInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVMotionManagerDestinationState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostSnmpConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskManagerLeaseInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OptionValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskBlockInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskBlockInfoMapping))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskBlockInfoExtent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthorizationDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Description))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OptionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskMappingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskMappingPartitionOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventDescriptionEventDetail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfProviderSummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostConfigChange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatastoreInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostFileSystemVolume))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostScsiDiskPartition))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationSpecItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationSpecInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationOptions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationIdentitySettings))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationName))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfMetricSeries))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskPartitionInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskReason))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostAccountSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineSummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineRuntimeInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineQuestionInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineGuestSummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineConfigSummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineQuickStats))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostConnectInfoNetworkInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDatastoreConnectInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCapability))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiagnosticManagerLogHeader))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineRelocateSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineRelocateSpecDiskLocator))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineCloneSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineConfigSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDeviceConfigSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiagnosticPartitionCreateSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskPartitionSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskDimensionsChs))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskPartitionAttributes))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiagnosticPartitionCreateDescription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskPartitionLayout))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskPartitionBlockRange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostConfigManager))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiagnosticManagerBundleInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectContent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDrsMigration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDrsRecommendation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVmfsSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmfsDatastoreSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmfsDatastoreBaseOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmfsDatastoreOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiagnosticPartitionCreateOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfCounterInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiagnosticManagerLogDescriptor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfInterval))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SelectionSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyFilterSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertySpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Permission))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNicHintInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNicHint))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfQuerySpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDatastoreBrowserSearchResults))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineConfigOptionDescriptor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatastoreHostMount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthorizationRole))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserSearchResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserSession))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterHostRecommendation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseAvailabilityInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVMotionCompatibility))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomFieldDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthorizationPrivilege))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfSampleInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNetworkConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVirtualSwitchConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVirtualSwitchSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVirtualSwitchBridge))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVirtualSwitchBeaconConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNetworkPolicy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNetworkSecurityPolicy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNicTeamingPolicy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNicFailureCriteria))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNicOrderPolicy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNetOffloadCapabilities))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNetworkTrafficShapingPolicy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostPortGroupConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostPortGroupSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNicConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNicSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostIpConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNicLinkInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVirtualNicConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVirtualNicSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDnsConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostIpRouteConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceContent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AboutInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDatastoreBrowserSearchSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileQuery))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmConfigFileQueryFilter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmConfigFileQueryFlags))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmDiskFileQueryFilter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmDiskFileQueryFlags))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileQueryFlags))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVMotionConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseSource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseUsageInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseReservationInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseFeatureInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SessionManagerLocalTicket))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConfigTarget))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineTargetInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatastoreSummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatastoreCapability))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NetworkSummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskDimensionsLba))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScsiLunDurableName))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineIdeDiskDevicePartitionInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineLegacyNetworkSwitchInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmExpression))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmAction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmSetting))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualHardwareOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineConfigOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GuestOsDescriptor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDeviceOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDeviceConnectOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDeviceBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineMksTicket))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineFileLayout))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineFileLayoutDiskLayout))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineFileLayoutSnapshotLayout))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostLocalFileSystemVolumeSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskMappingPartitionInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiskMappingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNumaInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNumaNode))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCpuInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostSystemInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostHardwareInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCpuPackage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostPciDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventFilterSpecByUsername))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventFilterSpecByTime))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventFilterSpecByEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventFilterSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostAutoStartManagerConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AutoStartDefaults))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AutoStartPowerInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostFirewallInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostFirewallDefaultPolicy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostFirewallRuleset))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostFirewallRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNetCapabilities))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVMotionNetConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVirtualNic))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVMotionInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNetworkInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVirtualSwitch))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostPortGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostPortGroupPort))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNic))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostFileSystemVolumeInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostFileSystemMountInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostMountInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostMultipathInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostMultipathInfoLogicalUnit))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostMultipathInfoPath))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostTargetTransport))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostMultipathInfoLogicalUnitPolicy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostScsiTopology))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostScsiTopologyInterface))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostScsiTopologyTarget))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostScsiTopologyLun))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostStorageDeviceInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostHostBusAdapter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostInternetScsiHbaDiscoveryCapabilities))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostInternetScsiHbaDiscoveryProperties))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostInternetScsiHbaAuthenticationCapabilities))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostInternetScsiHbaAuthenticationProperties))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostInternetScsiHbaIPCapabilities))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostInternetScsiHbaIPProperties))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostInternetScsiHbaSendTarget))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostInternetScsiHbaStaticTarget))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceConsoleReservationInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostHyperThreadScheduleInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostConfigInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostServiceInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostService))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDiagnosticPartition))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostSystemResourceInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostListSummaryQuickStats))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostRuntimeInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostHardwareSummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostListSummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostConfigSummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomFieldValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostConnectInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Event))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceConfigSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostConnectSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCpuIdInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineCpuIdInfoSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateSet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduledTaskSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MissingProperty))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationAdapterMapping))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterConfigSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineSnapshotTree))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineDatastoreVolumeOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineConfigInfoDatastoreUrlPair))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyFilterUpdate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PropertyChange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectUpdate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MissingObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MethodActionArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterRuleSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterRuleInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDrsVmConfigSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDrsVmConfigInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDasVmConfigSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDasVmConfigInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineAffinityInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskFilterSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceAllocationInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNasVolumeSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineNetworkShaperInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineFlagInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineFileInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineDefaultPowerOpInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineConsolePreferences))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineCapability))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ToolsConfigInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourcePoolRuntimeInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatastoreOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationGlobalIPSettings))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Action))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineConfigInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualHardware))]
    public class DynamicData {
    }
    
    /// <summary>
    /// Event is listed on DynamicData and in turn lists sixteen event families. A value declared as
    /// DynamicData or Event with an xsi:type of, say, TaskEvent therefore becomes a TaskEvent
    /// instance. Event itself has no fields, so any data inside an event element is skipped, and
    /// only the runtime type tells callers which kind arrived. An xsi:type naming a class that no
    /// reachable include list mentions cannot be resolved, and XmlSerializer throws instead of
    /// skipping it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthorizationEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatastoreEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpgradeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomFieldEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SessionEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduledTaskEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourcePoolEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GeneralEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TemplateUpgradeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseExpiredEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmEvent))]
    public class Event : DynamicData {
    }
    
    /// <summary>
    /// The empty body means C# supplies the parameterless constructor XmlSerializer uses to create
    /// the object. If a constructor with parameters is ever added, a parameterless one must be
    /// declared too, or creating any serializer that reaches this type through DynamicData fails.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ResourceConfigSpec : DynamicData {
    }
    
    /// <summary>
    /// With no members, every child element of a HostConnectSpec is an unknown node to
    /// XmlSerializer. It is skipped, raising UnknownElement only if a handler is attached.
    /// Serializing an instance writes an empty element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostConnectSpec : DynamicData {
    }
    
    /// <summary>
    /// As a direct DynamicData subclass listed on DynamicData, it can fill any member declared as
    /// DynamicData or object. Since it keeps no data, the caller learns what it is only by a type
    /// test.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostCpuIdInfo : DynamicData {
    }
    
    /// <summary>
    /// VirtualMachineCpuIdInfoSpec and HostCpuIdInfo are unrelated siblings under DynamicData.
    /// Although both are empty, a type test for one never matches an instance of the other.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineCpuIdInfoSpec : DynamicData {
    }
    
    /// <summary>
    /// An UpdateSet element deserializes to an instance with no content, and everything inside it
    /// is dropped. Reading its parts would need public fields here named after those child
    /// elements, because member elements take the urn:vim2 namespace given on the type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class UpdateSet : DynamicData {
    }
    
    /// <summary>
    /// No fields are declared, so sending this type carries no settings. Serializing it yields an
    /// empty element, plus an xsi:type attribute when the declared member type is a base such as
    /// DynamicData.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ScheduledTaskSpec : DynamicData {
    }
    
    /// <summary>
    /// The class name doubles as the XML type name, so an xsi:type of MissingProperty in urn:vim2
    /// resolves here. The same local name in another namespace does not.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class MissingProperty : DynamicData {
    }
    
    /// <summary>
    /// The class is not sealed, so subclasses can be declared. The serializer resolves such a
    /// subclass by xsi:type only once it is added to an include list reachable from the declared
    /// member type, the way DynamicData lists this class.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class CustomizationAdapterMapping : DynamicData {
    }
    
    /// <summary>
    /// XmlSerializer imports every included type when it builds a serializer that reaches
    /// DynamicData. Removing ClusterConfigSpec from that list therefore makes its xsi:type
    /// unreadable rather than merely empty.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ClusterConfigSpec : DynamicData {
    }
    
    /// <summary>
    /// Deserializes to a bare instance. Nested content inside the element is skipped rather than
    /// turned into child objects, since no member exists to receive it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineSnapshotTree : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineDatastoreVolumeOption : DynamicData {
    }
    
    /// <summary>
    /// Subclasses DynamicData directly, not VirtualMachineConfigInfo, so it shares none of the
    /// name, uuid or hardware fields despite the common prefix in its name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineConfigInfoDatastoreUrlPair : DynamicData {
    }
    
    /// <summary>
    /// Each element resolved to this class yields one empty instance. In a repeated member, each
    /// element adds one instance in document order, so counts survive while contents do not.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class PropertyFilterUpdate : DynamicData {
    }
    
    /// <summary>
    /// Holding no fields, it never fails on its contents. Children whose text would not parse as
    /// their types are skipped unread, although badly formed XML still stops the whole read.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class PropertyChange : DynamicData {
    }
    
    /// <summary>
    /// Listed on DynamicData alongside PropertyFilterUpdate and PropertyChange. The three are
    /// unrelated in this hierarchy, and each derives straight from DynamicData.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ObjectUpdate : DynamicData {
    }
    
    /// <summary>
    /// Sibling of MissingProperty with no common base other than DynamicData. A handler wanting
    /// both must test for each type separately.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class MissingObject : DynamicData {
    }
    
    /// <summary>
    /// Empty, and not derived from Action even though both are listed on DynamicData. A type test
    /// against Action does not match it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class MethodActionArgument : DynamicData {
    }
    
    /// <summary>
    /// The Spec and Info pairs here (cluster rule, DRS VM config, DAS VM config) are separate empty
    /// classes. Nothing converts one into the other, and each maps only its own xsi:type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ClusterRuleSpec : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ClusterRuleInfo : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ClusterDrsVmConfigSpec : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ClusterDrsVmConfigInfo : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ClusterDasVmConfigSpec : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ClusterDasVmConfigInfo : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineAffinityInfo : DynamicData {
    }
    
    /// <summary>
    /// Serializing this type writes an element with no criteria in it, because no field exists to
    /// be written.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class TaskFilterSpec : DynamicData {
    }
    
    /// <summary>
    /// Unrelated by inheritance to ResourceConfigSpec and ResourcePoolRuntimeInfo. Each is a
    /// separate direct DynamicData subclass, mapped by its own name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ResourceAllocationInfo : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostNasVolumeSpec : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineNetworkShaperInfo : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineFlagInfo : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineFileInfo : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineDefaultPowerOpInfo : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineConsolePreferences : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineCapability : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ToolsConfigInfo : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ResourcePoolRuntimeInfo : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class DatastoreOption : DynamicData {
    }
    
    /// <summary>
    /// Derives from DynamicData, not from CustomizationIdentitySettings, so it is outside the chain
    /// that CustomizationSysprep belongs to.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class CustomizationGlobalIPSettings : DynamicData {
    }
    
    /// <summary>
    /// Inside namespace VimApi the short name resolves to this class. A file that imports both
    /// System and VimApi must qualify Action to avoid an ambiguity with the delegate type in
    /// System.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class Action : DynamicData {
    }
    
    /// <summary>
    /// Derives from CustomizationIdentitySettings rather than DynamicData, so it can fill members
    /// declared as either. DynamicData's list names the base, not this class. For the serializer to
    /// map an xsi:type of CustomizationSysprep, the class must appear in an include list on one of
    /// its bases.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class CustomizationSysprep : CustomizationIdentitySettings {
    }
    
    /// <summary>
    /// Its public fields carry no XML attributes, so they map to child elements named name, uuid
    /// and hardware in urn:vim2. An absent element leaves its field null, and children with other
    /// names are skipped.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualMachineConfigInfo : DynamicData {
        
        /// <summary>
        /// Taken verbatim from the element text, with no trimming or checks. An empty name element
        /// gives an empty string, while a missing one leaves null.
        /// </summary>
        public string name;
        
        /// <summary>
        /// Kept as a string and not parsed into a Guid, so its format is never checked here.
        /// Comparisons against it are ordinary string comparisons, which are case-sensitive unless
        /// the caller chooses otherwise.
        /// </summary>
        public string uuid;
        
        /// <summary>
        /// Declared as VirtualHardware, which has no include list, so this element always becomes a
        /// VirtualHardware; the polymorphism starts at its device entries. The field is null when
        /// the hardware element is absent, so code reading devices must test it first.
        /// </summary>
        public VirtualHardware hardware;
    }
    
    /// <summary>
    /// Sits between VirtualMachineConfigInfo and the devices. Its only member is the device array,
    /// so every other child of a hardware element is skipped.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualHardware : DynamicData {
        
        /// <summary>
        /// Each device is a repeated "device" element whose xsi:type names the concrete device
        /// class, so the device types must be listed in VirtualDevice's includes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("device")]
        public VirtualDevice[] device;
    }
    
    /// <summary>
    /// Base for every device entry. A device without xsi:type becomes a plain VirtualDevice, and an
    /// xsi:type not reachable from these includes makes deserialization throw, so each new device
    /// class must be added here. For example, three device elements typed VirtualDisk,
    /// VirtualPCNet32 and VirtualDisk give an array holding a VirtualDisk, a VirtualPCNet32 and a
    /// VirtualDisk, in that order.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEthernetCard))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPCNet32))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDisk))]
    public class VirtualDevice : DynamicData {
    }
    
    /// <summary>
    /// Has no members, so disk details inside the element are skipped, and a disk can be recognised
    /// only by a type test. It is not an Ethernet card, so converting it to VirtualEthernetCard
    /// with the as operator yields null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualDisk : VirtualDevice {
    }
    
    /// <summary>
    /// The middle of the device chain: a type test for VirtualEthernetCard is true for both
    /// VirtualEthernetCard and VirtualPCNet32 instances, so one branch can read macAddress for
    /// either. Listing VirtualPCNet32 here as well as on VirtualDevice lets a member declared as
    /// VirtualEthernetCard accept that xsi:type too.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPCNet32))]
    public class VirtualEthernetCard : VirtualDevice {
        
        /// <summary>
        /// Filled as plain text from a child element named macAddress in urn:vim2. An absent
        /// element leaves it null, not empty. The value is not parsed or normalised here, so
        /// separators and letter case stay as the server sent them.
        /// </summary>
        public string macAddress;
    }
    
    /// <summary>
    /// Adds no members and inherits macAddress. Traced through: a device element with xsi:type
    /// VirtualPCNet32 and a macAddress child is found in VirtualDevice's include list and becomes a
    /// VirtualPCNet32 whose inherited field holds that text. Reading the same object as a
    /// VirtualEthernetCard returns the address.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VirtualPCNet32 : VirtualEthernetCard {
    }
}
