namespace VimApi {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatabaseError))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmLimitLicense))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MethodNotFound))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SystemError))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotImplemented))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNotConnected))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RequestCanceled))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ManagedObjectNotFound))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCommunication))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNotReachable))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotEnoughLicenses))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SecurityError))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoPermission))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncompatibleSetting))]
    public partial class RuntimeFault : MethodFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoPermission))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class SecurityError : RuntimeFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class NoPermission : SecurityError {
        
        /// <remarks/>
        public ManagedObjectReference @object;
        
        /// <remarks/>
        public string privilegeId;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncompatibleSetting))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InvalidArgument : RuntimeFault {
        
        /// <remarks/>
        public string invalidProperty;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class IncompatibleSetting : InvalidArgument {
        
        /// <remarks/>
        public string conflictingProperty;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class RequestCanceled : RuntimeFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class NotSupported : RuntimeFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class ManagedObjectNotFound : RuntimeFault {
        
        /// <remarks/>
        public ManagedObjectReference obj;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNotConnected))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNotReachable))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostCommunication : RuntimeFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostNotReachable : HostCommunication {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostNotConnected : HostCommunication {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class DatabaseError : RuntimeFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmLimitLicense))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class NotEnoughLicenses : RuntimeFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VmLimitLicense : NotEnoughLicenses {
        
        /// <remarks/>
        public int limit;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MethodNotFound))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InvalidRequest : RuntimeFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class MethodNotFound : InvalidRequest {
        
        /// <remarks/>
        public ManagedObjectReference receiver;
        
        /// <remarks/>
        public string method;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InvalidType : InvalidRequest {
        
        /// <remarks/>
        public string argument;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class SystemError : RuntimeFault {
        
        /// <remarks/>
        public string reason;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class NotImplemented : RuntimeFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InvalidProperty : MethodFault {
        
        /// <remarks/>
        public string name;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SharedBusControllerNotSupported))]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileNotWritable))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoGuestHeartbeat))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SnapshotCopyNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MismatchedVMotionNetworkNames))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotModifyConfigCpuRequirements))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReadOnlyDisksWithLegacyDestination))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AffinityConfigured))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RDMNotPreserved))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UncommittedUndoableDisk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatacenterMismatch))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WillModifyConfigCpuRequirements))]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MismatchedNetworkPolicies))]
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
    public partial class VimFault : MethodFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class OutOfBounds : VimFault {
        
        /// <remarks/>
        public string argumentName;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InvalidName : VimFault {
        
        /// <remarks/>
        public string name;
        
        /// <remarks/>
        public ManagedObjectReference entity;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InvalidLogin : VimFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InsufficientFailoverResourcesFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InsufficientHostCapacityFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InsufficientMemoryResourcesFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidResourcePoolStructureFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InsufficientCpuResourcesFault))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InsufficientResourcesFault : VimFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InsufficientHostCapacityFault : InsufficientResourcesFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InsufficientMemoryResourcesFault : InsufficientResourcesFault {
        
        /// <remarks/>
        public long unreserved;
        
        /// <remarks/>
        public long requested;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InsufficientFailoverResourcesFault : InsufficientResourcesFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InvalidResourcePoolStructureFault : InsufficientResourcesFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InsufficientCpuResourcesFault : InsufficientResourcesFault {
        
        /// <remarks/>
        public long unreserved;
        
        /// <remarks/>
        public long requested;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NetworkCopyFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoDiskSpace))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileLocked))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileNotFound))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileAlreadyExists))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileNotWritable))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotAccessFile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotDeleteFile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncorrectFileType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class FileFault : VimFault {
        
        /// <remarks/>
        public string file;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class FileNotWritable : FileFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class FileLocked : FileFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class NetworkCopyFault : FileFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class FileNotFound : FileFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class NoDiskSpace : FileFault {
        
        /// <remarks/>
        public string datastore;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class FileAlreadyExists : FileFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class IncorrectFileType : FileFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class CannotAccessFile : FileFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class CannotDeleteFile : FileFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class UserNotFound : VimFault {
        
        /// <remarks/>
        public string principal;
        
        /// <remarks/>
        public bool unresolved;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class ResourceInUse : VimFault {
        
        /// <remarks/>
        public string type;
        
        /// <remarks/>
        public string name;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class DasConfigFault : VimFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PlatformConfigFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoGateway))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoVirtualNic))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostConfigFault : VimFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class PlatformConfigFault : HostConfigFault {
        
        /// <remarks/>
        public string text;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class NoGateway : HostConfigFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class NoVirtualNic : HostConfigFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class AlreadyUpgraded : VimFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InvalidLicense : VimFault {
        
        /// <remarks/>
        public string licenseContent;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class AuthMinimumAdminPermission : VimFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VmToolsUpgradeFault : VimFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class LicenseServerUnavailable : VimFault {
        
        /// <remarks/>
        public string licenseServer;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TooManyHosts))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoPermissionOnHost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlreadyBeingManaged))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlreadyConnected))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoHost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotSupportedHost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AgentInstallFailed))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostConnectFault : VimFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class TooManyHosts : HostConnectFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class NoPermissionOnHost : HostConnectFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class AlreadyBeingManaged : HostConnectFault {
        
        /// <remarks/>
        public string ipAddress;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class AlreadyConnected : HostConnectFault {
        
        /// <remarks/>
        public string name;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class NoHost : HostConnectFault {
        
        /// <remarks/>
        public string name;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class NotSupportedHost : HostConnectFault {
        
        /// <remarks/>
        public string productName;
        
        /// <remarks/>
        public string productVersion;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class AgentInstallFailed : HostConnectFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class RemoveFailed : VimFault {
    }
    
    /// <remarks/>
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class CustomizationFault : VimFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class LinuxVolumeNotClean : CustomizationFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class UnexpectedCustomizationFault : CustomizationFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VolumeEditorError : CustomizationFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class IpHostnameGeneratorError : CustomizationFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class MountError : CustomizationFault {
        
        /// <remarks/>
        public ManagedObjectReference vm;
        
        /// <remarks/>
        public int diskIndex;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class CannotDecryptPasswords : CustomizationFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class MissingWindowsCustResources : CustomizationFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class MissingLinuxCustResources : CustomizationFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class UncustomizableGuest : CustomizationFault {
        
        /// <remarks/>
        public string uncustomizableGuestOS;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class NoDisksToCustomize : CustomizationFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class ConcurrentAccess : VimFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class ToolsUnavailable : VimFault {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class AlreadyExists : VimFault {
        
        /// <remarks/>
        public string name;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class DuplicateName : VimFault {
        
        /// <remarks/>
        public string name;
        
        /// <remarks/>
        public ManagedObjectReference @object;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class TaskInProgress : VimFault {
        
        /// <remarks/>
        public ManagedObjectReference task;
    }
}
