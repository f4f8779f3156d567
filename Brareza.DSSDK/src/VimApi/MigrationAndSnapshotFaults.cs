using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace VimApi {
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim2")]
    public class MismatchedVMotionNetworkNames : MigrationFault {

        /// <remarks/>
        public string sourceNetwork;

        /// <remarks/>
        public string destNetwork;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim2")]
    public class CannotModifyConfigCpuRequirements : MigrationFault {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim2")]
    public class ReadOnlyDisksWithLegacyDestination : MigrationFault {

        /// <remarks/>
        public int roDiskCount;

        /// <remarks/>
        public bool timeoutDanger;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim2")]
    public class AffinityConfigured : MigrationFault {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("configuredAffinity")]
        public string[] configuredAffinity;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim2")]
    public class RDMNotPreserved : MigrationFault {

        /// <remarks/>
        public string device;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim2")]
    public class UncommittedUndoableDisk : MigrationFault {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultipleSnapshotsNotSupported))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FilesystemQuiesceFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TooManySnapshotLevels))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MemorySnapshotOnIndependentDisk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApplicationQuiesceFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SnapshotIncompatibleDeviceInVm))]
    public class SnapshotFault : VimFault {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim2")]
    public class FilesystemQuiesceFault : SnapshotFault {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim2")]
    public class MultipleSnapshotsNotSupported : SnapshotFault {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim2")]
    public class TooManySnapshotLevels : SnapshotFault {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim2")]
    public class MemorySnapshotOnIndependentDisk : SnapshotFault {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim2")]
    public class ApplicationQuiesceFault : SnapshotFault {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim2")]
    public class SnapshotIncompatibleDeviceInVm : SnapshotFault {

        /// <remarks/>
        public LocalizedMethodFault fault;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim2")]
    public class CannotAccessLocalSource : VimFault {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim2")]
    public class LogBundlingFailed : VimFault {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim2")]
    public class InvalidFolder : VimFault {

        /// <remarks/>
        public ManagedObjectReference target;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim2")]
    public class DatacenterMismatch : MigrationFault {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("invalidArgument")]
        public DatacenterMismatchArgument[] invalidArgument;

        /// <remarks/>
        public ManagedObjectReference expectedDatacenter;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim2")]
    public class NotFound : VimFault {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim2")]
    public class WillModifyConfigCpuRequirements : MigrationFault {
    }
}
