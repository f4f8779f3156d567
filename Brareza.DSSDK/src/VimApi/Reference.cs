#pragma warning disable 1591

namespace VimApi {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The SOAPAction header is an empty string. Because the style is Literal and Wrapped, the
        /// three parameters go out as child elements of one wrapper element named after the method,
        /// in the "urn:vim2" namespace. The response is read the same way; since the method returns
        /// void, no result element is mapped.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim2", ResponseNamespace="urn:vim2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RenameSnapshot(ManagedObjectReference _this, string name, string description) {
            // Invoke finds this method's SOAP metadata by the name "RenameSnapshot", so the string
            // must match the method name. It maps array positions to parameters in declaration
            // order, so reordering the array would send values under the wrong element names. A
            // SOAP fault from the server comes back as a thrown SoapException rather than a return
            // value.
            this.Invoke("RenameSnapshot", new object[] {
                        _this,
                        name,
                        description});
        }
        
        /// <summary>
        /// Starts the same RenameSnapshot request without blocking the caller. When the request
        /// completes, callback is invoked, and asyncState is handed back unchanged through the
        /// returned IAsyncResult's AsyncState.
        /// </summary>
        public System.IAsyncResult BeginRenameSnapshot(ManagedObjectReference _this, string name, string description, System.AsyncCallback callback, object asyncState) {
            // The name passed here refers to the synchronous RenameSnapshot method and its
            // SoapDocumentMethod attribute, so renaming that method or removing its attribute
            // would break this asynchronous path too. The argument array follows the same
            // positional order as in the synchronous call.
            return this.BeginInvoke("RenameSnapshot", new object[] {
                        _this,
                        name,
                        description}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult that BeginRenameSnapshot returned. It blocks until the
        /// request has finished, if it has not already. Any SOAP fault or transport error from the
        /// call is raised here rather than at Begin time.
        /// </summary>
        public void EndRenameSnapshot(System.IAsyncResult asyncResult) {
            // The object[] that EndInvoke returns is discarded because the operation has no result
            // value.
            this.EndInvoke(asyncResult);
        }
    }
    
    // XmlSerializer only handles subclasses it is told about. This list lets a member declared as
    // MethodFault be written with, or read back from, an xsi:type naming any listed class. A new
    // subclass left off this list cannot travel through a MethodFault-typed member, and the
    // serializer raises an error when it meets one.
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SystemError))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNotConnected))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatabaseError))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotEnoughLicenses))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmLimitLicense))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MethodNotFound))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotImplemented))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidProperty))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VimFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OutOfBounds))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidName))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidLogin))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InsufficientResourcesFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InsufficientHostCapacityFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InsufficientMemoryResourcesFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InsufficientFailoverResourcesFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidResourcePoolStructureFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InsufficientCpuResourcesFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileNotWritable))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileLocked))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NetworkCopyFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileNotFound))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoDiskSpace))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileAlreadyExists))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncorrectFileType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotAccessFile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotDeleteFile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserNotFound))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceInUse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DasConfigFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostConfigFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PlatformConfigFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoGateway))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoVirtualNic))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlreadyUpgraded))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidLicense))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthMinimumAdminPermission))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmToolsUpgradeFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseServerUnavailable))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostConnectFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TooManyHosts))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoPermissionOnHost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlreadyBeingManaged))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlreadyConnected))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoHost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotSupportedHost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AgentInstallFailed))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RemoveFailed))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LinuxVolumeNotClean))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnexpectedCustomizationFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VolumeEditorError))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IpHostnameGeneratorError))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MountError))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotDecryptPasswords))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MissingWindowsCustResources))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MissingLinuxCustResources))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UncustomizableGuest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoDisksToCustomize))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConcurrentAccess))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ToolsUnavailable))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlreadyExists))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DuplicateName))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskInProgress))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidDatastore))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidDatastorePath))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatastoreNotWritableOnHost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InaccessibleDatastore))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmConfigFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualHardwareCompatibilityIssue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualHardwareVersionNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SharedBusControllerNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RemoteDeviceNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RawDiskNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RDMNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysCompatRDMNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CpuIncompatible))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CpuCompatibilityUnknown))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiskNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IDEDiskNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NumVirtualCpusNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotEnoughCpus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotEnoughLogicalCpus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnsupportedDatastore))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenericVmConfigFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RuleViolation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotAccessVmComponent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotAccessVmConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotAccessVmDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotAccessNetwork))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LegacyNetworkInterfaceInUse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DestinationSwitchFull))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMOnVirtualIntranet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotAccessVmDisk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RDMPointsToInaccessibleDisk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidFormat))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidSnapshotFormat))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidDiskFormat))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnsupportedVmxLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidVmConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnsupportedGuest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidDeviceSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidDeviceBacking))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MissingController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DisallowedDiskModeChange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidDeviceOperation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceNotFound))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TooManyDevices))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidLocale))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoDiskFound))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Timedout))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoActiveHostInCluster))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidPowerState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DisallowedMigrationDeviceAttached))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionProtocolIncompatible))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionInterfaceIssue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionLinkCapacityLow))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionNotLicensed))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionNotConfigured))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionLinkDown))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuspendedRelocateNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SnapshotRevertIssue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MismatchedNetworkPolicies))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoGuestHeartbeat))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SnapshotCopyNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MismatchedVMotionNetworkNames))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotModifyConfigCpuRequirements))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReadOnlyDisksWithLegacyDestination))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AffinityConfigured))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RDMNotPreserved))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UncommittedUndoableDisk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatacenterMismatch))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNotReachable))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SnapshotFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FilesystemQuiesceFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultipleSnapshotsNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TooManySnapshotLevels))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MemorySnapshotOnIndependentDisk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApplicationQuiesceFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SnapshotIncompatibleDeviceInVm))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotAccessLocalSource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LogBundlingFailed))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidFolder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotFound))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WillModifyConfigCpuRequirements))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidCollectorVersion))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RuntimeFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SecurityError))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoPermission))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncompatibleSetting))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RequestCanceled))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ManagedObjectNotFound))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCommunication))]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class MethodFault {
        
        // As a public field with no attribute, it is serialized as a child element named
        // "dynamicType". A null value writes no element, and an element that is absent on read
        // leaves the field null.
        public string dynamicType;
        
        // XmlElement on an array flattens it: each item becomes its own repeated "dynamicProperty"
        // element with no enclosing wrapper. As a result, a null array and an empty array both
        // write nothing, and on read a fault with no such elements leaves the field null rather
        // than an empty array.
        [System.Xml.Serialization.XmlElementAttribute("dynamicProperty")]
        public DynamicProperty[] dynamicProperty;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class DynamicProperty {
        
        /// <summary>
        /// Serialized as a child element "name" that pairs with val below. Nothing in this class
        /// checks that name is non-null or unique across a dynamicProperty array.
        /// </summary>
        public string name;
        
        /// <summary>
        /// Declared as object, so on write the serializer adds xsi:type to record the runtime type.
        /// On read, that xsi:type chooses the CLR type. If the type is not known to the serializer,
        /// the content comes back as XmlNode[] instead of a typed value.
        /// </summary>
        public object val;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class DynamicArray {
        
        /// <summary>
        /// Serialized as a child element "dynamicType" that comes before the val items, following
        /// field declaration order.
        /// </summary>
        public string dynamicType;
        
        /// <summary>
        /// Each array item is written as a repeated "val" element with no wrapper, and every item
        /// gets its own xsi:type because the element type is object. Items can therefore differ in
        /// type within one array. A null or empty array writes no val elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("val")]
        public object[] val;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ManagedObjectReference {
        
        /// <summary>
        /// Written as an XML attribute on the reference's own element rather than as a child. For
        /// example, type "T" with Value "id" serializes as &lt;_this type="T"&gt;id&lt;/_this&gt;
        /// when passed as the _this parameter above.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type;
        
        /// <summary>
        /// XmlText makes this string the element's text content, so the class cannot also hold
        /// child elements. The "type" attribute and this text together form the whole serialized
        /// reference.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    /// <summary>
    /// Adds no fields of its own and inherits dynamicType and dynamicProperty from MethodFault. It
    /// exists so that an xsi:type naming it can be mapped to a distinct class, which works because
    /// it appears in MethodFault's XmlInclude list; removing it from that list would stop the
    /// serializer from recognizing it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class InvalidCollectorVersion : MethodFault {
    }
}

#pragma warning restore 1591
