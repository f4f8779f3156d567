/*
 * Declares data classes that XmlSerializer maps to and from XML in the urn:vim2 namespace. They
 * cover task records and the reasons behind them, host disk partition and account specs, event
 * arguments that name the entities an event touches, and families of scheduled-task,
 * resource-pool, general, template-upgrade, licence, alarm and virtual-machine events. No class
 * has behaviour: each is a set of public fields that the serializer reads and writes by
 * reflection, writing base-class fields first and then each class's fields in declaration order. A
 * field typed as a base class can hold any subclass named in that base's XmlInclude list, and the
 * serializer records the concrete class in xsi:type so the same class is rebuilt on read. Optional
 * value-type fields are paired with an XmlIgnore'd bool whose name ends in Specified; that bool
 * decides whether the value is written and is set when the value is read.
 */
namespace VimApi {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// XmlType gives a namespace but no TypeName, so the class name itself becomes the schema type
    /// name written in xsi:type; renaming any class here changes what goes on the wire.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostDiskPartitionInfo : DynamicData {
        
        /// <summary>
        /// A field with no element attribute is written as an element spelled exactly like the
        /// field, case included, so renaming a field changes the element name both written and
        /// expected.
        /// </summary>
        public string deviceName;
        
        /// <summary>
        /// Reference-typed fields like this one are left out of the output when null, and stay null
        /// after reading a message that lacks the element.
        /// </summary>
        public HostDiskPartitionSpec spec;
        
        public HostDiskPartitionLayout layout;
    }
    
    /// <summary>
    /// These includes are how the serializer learns which concrete classes a TaskReason-typed field
    /// may hold. A new reason subclass must be added here, or serializing it through such a field
    /// throws an InvalidOperationException saying the type was not expected.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskReasonSchedule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskReasonAlarm))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskReasonUser))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TaskReasonSystem))]
    public class TaskReason : DynamicData {
    }
    
    /// <summary>
    /// Adds no fields, so its xsi:type is the only thing that tells it apart from the other
    /// reasons.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class TaskReasonSystem : TaskReason {
    }
    
    /// <summary>
    /// Each managed object reference here is paired with a display string, but the serializer
    /// treats the two as unrelated elements, so either can be null while the other is present.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class TaskReasonAlarm : TaskReason {
        
        public string alarmName;
        
        public ManagedObjectReference alarm;
        
        public string entityName;
        
        public ManagedObjectReference entity;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class TaskReasonUser : TaskReason {
        
        /// <summary>
        /// Null leaves the element out, which leaves a user reason with no content beyond its type.
        /// </summary>
        public string userName;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class TaskReasonSchedule : TaskReason {
        
        /// <summary>
        /// Written before scheduledTask because declaration order sets element order on output.
        /// </summary>
        public string name;
        
        public ManagedObjectReference scheduledTask;
    }
    
    /// <summary>
    /// Mixes reference fields, which are omitted when null, with plain value fields. Those value
    /// fields are always written unless a matching Specified flag is declared, so the output shape
    /// depends on which pattern each field follows.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class TaskInfo : DynamicData {
        
        /// <summary>
        /// Like every string field, an empty string is still written as an empty element, while
        /// null removes the element entirely.
        /// </summary>
        public string key;
        
        public ManagedObjectReference task;
        
        public string name;
        
        public string descriptionId;
        
        public ManagedObjectReference entity;
        
        public string entityName;
        
        /// <summary>
        /// XmlElement on the array writes each reference as a separate sibling locked element with
        /// no wrapper element. A null or empty array therefore produces no locked elements at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("locked")]
        public ManagedObjectReference[] locked;
        
        public TaskInfoState state;
        
        /// <summary>
        /// cancelled and cancelable have no Specified companion, so they are always written; a
        /// message that omits them leaves both at their default of false.
        /// </summary>
        public bool cancelled;
        
        public bool cancelable;
        
        public LocalizedMethodFault error;
        
        /// <summary>
        /// Typed as object, so the serializer tags whatever is assigned with an xsi:type naming its
        /// runtime type. That type has to be one the serializer knows for this mapping, or writing
        /// throws.
        /// </summary>
        public object result;
        
        /// <summary>
        /// For example, progress set to 40 while progressSpecified stays false produces no progress
        /// element. Setting the flag to true writes the element with the value 40.
        /// </summary>
        public int progress;
        
        /// <summary>
        /// Reading a message that contains progress sets this flag to true, so callers check it
        /// before trusting progress; a zero with the flag false means the element was absent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool progressSpecified;
        
        public TaskReason reason;
        
        /// <summary>
        /// Has no Specified partner, so it is always written: left unset, it goes out as
        /// DateTime.MinValue rather than being omitted.
        /// </summary>
        public System.DateTime queueTime;
        
        public System.DateTime startTime;
        
        /// <summary>
        /// Governs startTime the same way progressSpecified governs progress: false suppresses the
        /// element even when startTime holds a real time.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startTimeSpecified;
        
        public System.DateTime completeTime;
        
        /// <summary>
        /// Both startTime and completeTime need their flag set before they appear in output, so a
        /// finished task needs both flags set to report both times.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool completeTimeSpecified;
        
        /// <summary>
        /// An int with no Specified flag, so it is always written and reads as 0 when the element
        /// is absent.
        /// </summary>
        public int eventChainId;
    }
    
    /// <summary>
    /// Only HostPosixAccountSpec is registered, so a HostAccountSpec-typed field can carry exactly
    /// this class or that one subclass.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostPosixAccountSpec))]
    public class HostAccountSpec : DynamicData {
        
        public string id;
        
        public string password;
        
        public string description;
    }
    
    /// <summary>
    /// Output places the inherited id, password and description elements ahead of posixId and
    /// shellAccess, because base-class members are written first.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostPosixAccountSpec : HostAccountSpec {
        
        /// <summary>
        /// For example, posixId 1000 with posixIdSpecified false is not written at all; the flag
        /// must be set to true to send it.
        /// </summary>
        public int posixId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool posixIdSpecified;
        
        /// <summary>
        /// Paired with shellAccessSpecified below, so false can be sent on purpose (value false,
        /// flag true) or left out (flag false).
        /// </summary>
        public bool shellAccess;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shellAccessSpecified;
    }
    
    /// <summary>
    /// Lists direct subclasses and those that derive through EntityEventArgument, so a field typed
    /// EventArgument may hold any of these twelve concrete classes.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostEventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduledTaskEventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComputeResourceEventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourcePoolEventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ManagedEntityEventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmEventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatastoreEventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmEventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatacenterEventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FolderEventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RoleEventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EntityEventArgument))]
    public class EventArgument : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class RoleEventArgument : EventArgument {
        
        /// <summary>
        /// An int identifier with no Specified flag, so it is always written; this is the only
        /// argument here that names its subject by number instead of by ManagedObjectReference.
        /// </summary>
        public int roleId;
        
        public string name;
    }
    
    /// <summary>
    /// Registers all ten classes that derive from it below, so a field typed EntityEventArgument,
    /// such as destDatastore on VmDeployFailedEvent, can hold any of them.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatastoreEventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComputeResourceEventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostEventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduledTaskEventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourcePoolEventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ManagedEntityEventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmEventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmEventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatacenterEventArgument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FolderEventArgument))]
    public class EntityEventArgument : EventArgument {
        
        /// <summary>
        /// Inherited by all ten subclasses and written before each subclass's own reference
        /// element.
        /// </summary>
        public string name;
    }
    
    /// <summary>
    /// This class and every sibling down to ComputeResourceEventArgument adds exactly one
    /// ManagedObjectReference to the inherited name, so each serializes as name followed by one
    /// reference element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AlarmEventArgument : EntityEventArgument {
        
        public ManagedObjectReference alarm;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class DatastoreEventArgument : EntityEventArgument {
        
        public ManagedObjectReference datastore;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmEventArgument : EntityEventArgument {
        
        public ManagedObjectReference vm;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class DatacenterEventArgument : EntityEventArgument {
        
        public ManagedObjectReference datacenter;
    }
    
    /// <summary>
    /// Used as the type of sourceHost in VmMigratedEvent, so that field carries both a host name
    /// and a reference.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class HostEventArgument : EntityEventArgument {
        
        public ManagedObjectReference host;
    }
    
    /// <summary>
    /// Used as the scheduledTask field of ScheduledTaskEvent, which every scheduled-task event
    /// inherits.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ScheduledTaskEventArgument : EntityEventArgument {
        
        public ManagedObjectReference scheduledTask;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class FolderEventArgument : EntityEventArgument {
        
        public ManagedObjectReference folder;
    }
    
    /// <summary>
    /// The resource-pool events use this class for the pool itself and for the parent, old parent
    /// and new parent fields.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ResourcePoolEventArgument : EntityEventArgument {
        
        public ManagedObjectReference resourcePool;
    }
    
    /// <summary>
    /// Used for the entity field in scheduled-task, general user and alarm events, and for the
    /// source field in some alarm events.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ManagedEntityEventArgument : EntityEventArgument {
        
        public ManagedObjectReference entity;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ComputeResourceEventArgument : EntityEventArgument {
        
        public ManagedObjectReference computeResource;
    }
    
    /// <summary>
    /// Adds two arguments to the inherited Event fields. Its eight registered subclasses differ
    /// only by their xsi:type and the few fields some of them add.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduledTaskStartedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduledTaskFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduledTaskEmailCompletedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduledTaskEmailFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduledTaskReconfiguredEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduledTaskCreatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduledTaskRemovedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduledTaskCompletedEvent))]
    public class ScheduledTaskEvent : Event {
        
        public ScheduledTaskEventArgument scheduledTask;
        
        /// <summary>
        /// A ManagedEntityEventArgument, so it holds the entity's name together with a reference to
        /// it.
        /// </summary>
        public ManagedEntityEventArgument entity;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ScheduledTaskReconfiguredEvent : ScheduledTaskEvent {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ScheduledTaskCreatedEvent : ScheduledTaskEvent {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ScheduledTaskFailedEvent : ScheduledTaskEvent {
        
        /// <summary>
        /// Holds the failure for this event; it is null, and left out of the XML, when unset.
        /// </summary>
        public LocalizedMethodFault reason;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ScheduledTaskEmailCompletedEvent : ScheduledTaskEvent {
        
        /// <summary>
        /// A plain string with no structure imposed by the serializer; it is written as given.
        /// </summary>
        public string to;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ScheduledTaskEmailFailedEvent : ScheduledTaskEvent {
        
        /// <summary>
        /// Shares the recipient field with the completed variant and adds a fault for why sending
        /// failed.
        /// </summary>
        public string to;
        
        public LocalizedMethodFault reason;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ScheduledTaskCompletedEvent : ScheduledTaskEvent {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ScheduledTaskRemovedEvent : ScheduledTaskEvent {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ScheduledTaskStartedEvent : ScheduledTaskEvent {
    }
    
    /// <summary>
    /// Registers five subclasses, and each of them inherits the resourcePool argument declared
    /// below.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourcePoolCreatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourcePoolDestroyedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourcePoolMovedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourcePoolReconfiguredEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResourceViolatedEvent))]
    public class ResourcePoolEvent : Event {
        
        public ResourcePoolEventArgument resourcePool;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ResourcePoolCreatedEvent : ResourcePoolEvent {
        
        /// <summary>
        /// Written after the inherited resourcePool, so a created event carries two arguments in
        /// that order.
        /// </summary>
        public ResourcePoolEventArgument parent;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ResourcePoolDestroyedEvent : ResourcePoolEvent {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ResourcePoolReconfiguredEvent : ResourcePoolEvent {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ResourceViolatedEvent : ResourcePoolEvent {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class ResourcePoolMovedEvent : ResourcePoolEvent {
        
        /// <summary>
        /// oldParent and newParent share one type and are distinguished only by element name, so
        /// keep their names fixed.
        /// </summary>
        public ResourcePoolEventArgument oldParent;
        
        public ResourcePoolEventArgument newParent;
    }
    
    /// <summary>
    /// Seven subclasses share the single message field declared here; only GeneralUserEvent adds
    /// anything further.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GeneralVmWarningEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GeneralHostInfoEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GeneralHostWarningEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GeneralVmInfoEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GeneralHostErrorEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GeneralUserEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GeneralVmErrorEvent))]
    public class GeneralEvent : Event {
        
        public string message;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class GeneralHostInfoEvent : GeneralEvent {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class GeneralVmWarningEvent : GeneralEvent {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class GeneralUserEvent : GeneralEvent {
        
        /// <summary>
        /// The only general event that carries an entity argument; all the other general events
        /// have just the inherited message.
        /// </summary>
        public ManagedEntityEventArgument entity;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class GeneralHostWarningEvent : GeneralEvent {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class GeneralHostErrorEvent : GeneralEvent {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class GeneralVmErrorEvent : GeneralEvent {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class GeneralVmInfoEvent : GeneralEvent {
    }
    
    /// <summary>
    /// All three upgrade events inherit legacyTemplate, so they differ on the wire only by
    /// xsi:type, plus a reason on the failed variant.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TemplateUpgradedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TemplateUpgradeFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TemplateBeingUpgradedEvent))]
    public class TemplateUpgradeEvent : Event {
        
        public string legacyTemplate;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class TemplateUpgradeFailedEvent : TemplateUpgradeEvent {
        
        /// <summary>
        /// Null when unset and then omitted, so a failed upgrade can arrive without a fault.
        /// </summary>
        public LocalizedMethodFault reason;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class TemplateBeingUpgradedEvent : TemplateUpgradeEvent {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class TemplateUpgradedEvent : TemplateUpgradeEvent {
    }
    
    /// <summary>
    /// Has no XmlInclude list, so a field of this type carries exactly this class.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class LicenseExpiredEvent : Event {
        
        /// <summary>
        /// Holds the licence feature that the event reports, as a nested LicenseFeatureInfo.
        /// </summary>
        public LicenseFeatureInfo feature;
    }
    
    /// <summary>
    /// Registers eleven subclasses; each one inherits the alarm argument and declares its own
    /// fields after it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmEmailFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmScriptFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmStatusChangedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmReconfiguredEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmCreatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmRemovedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmScriptCompleteEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmSnmpCompletedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmEmailCompletedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmSnmpFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmActionTriggeredEvent))]
    public class AlarmEvent : Event {
        
        /// <summary>
        /// Written ahead of every subclass field, because base-class members come first in output.
        /// </summary>
        public AlarmEventArgument alarm;
    }
    
    /// <summary>
    /// Each alarm subclass declares its own entity field instead of inheriting one, so code that
    /// reads the entity must first cast to the concrete event class.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AlarmReconfiguredEvent : AlarmEvent {
        
        public ManagedEntityEventArgument entity;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AlarmEmailFailedEvent : AlarmEvent {
        
        /// <summary>
        /// Written as entity, then to, then reason, following declaration order after the inherited
        /// alarm.
        /// </summary>
        public ManagedEntityEventArgument entity;
        
        public string to;
        
        public LocalizedMethodFault reason;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AlarmScriptFailedEvent : AlarmEvent {
        
        public ManagedEntityEventArgument entity;
        
        /// <summary>
        /// Stored as plain text; the serializer does not check or interpret it.
        /// </summary>
        public string script;
        
        public LocalizedMethodFault reason;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AlarmCreatedEvent : AlarmEvent {
        
        public ManagedEntityEventArgument entity;
    }
    
    /// <summary>
    /// source and entity share one argument type, and from and to are bare strings; each pair is
    /// told apart only by element name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AlarmStatusChangedEvent : AlarmEvent {
        
        public ManagedEntityEventArgument source;
        
        public ManagedEntityEventArgument entity;
        
        public string from;
        
        public string to;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AlarmRemovedEvent : AlarmEvent {
        
        public ManagedEntityEventArgument entity;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AlarmSnmpFailedEvent : AlarmEvent {
        
        public ManagedEntityEventArgument entity;
        
        /// <summary>
        /// Null when unset and then omitted, so a failed SNMP event may carry no fault.
        /// </summary>
        public LocalizedMethodFault reason;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AlarmScriptCompleteEvent : AlarmEvent {
        
        public ManagedEntityEventArgument entity;
        
        public string script;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AlarmSnmpCompletedEvent : AlarmEvent {
        
        public ManagedEntityEventArgument entity;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AlarmActionTriggeredEvent : AlarmEvent {
        
        /// <summary>
        /// Like AlarmStatusChangedEvent, this class carries both a source and an entity, each
        /// written as its own element.
        /// </summary>
        public ManagedEntityEventArgument source;
        
        public ManagedEntityEventArgument entity;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class AlarmEmailCompletedEvent : AlarmEvent {
        
        public ManagedEntityEventArgument entity;
        
        /// <summary>
        /// Written after entity, which follows the inherited alarm.
        /// </summary>
        public string to;
    }
    
    // The list also names deeper descendants such as DrsVmMigratedEvent and
    // VmUnsupportedStartingEvent, so a VmEvent-typed field accepts them directly.
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmFailoverFailed))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmMacChangedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmMigratedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DrsVmMigratedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmDiskFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmFailedToRebootGuestEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmUnsupportedStartingEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmFailedRelayoutOnVmfs2DatastoreEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmMacAssignedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmFailedToResetEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmDeployFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmUuidChangedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmStoppingEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmGuestStandbyEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmAutoRenameEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmGuestShutdownEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmUuidAssignedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmResettingEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmOrphanedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmBeingCreatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmBeingDeployedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmDiscoveredEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmUpgradeCompleteEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmFailedToPowerOnEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmUpgradingEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotEnoughResourcesToStartVmEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmStaticMacConflictEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmRegisteredEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmFailedToStandbyGuestEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmNoNetworkAccessEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmMacConflictEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmSuspendingEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmResumingEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmRemovedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmUuidConflictEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmConfigMissingEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmFailedToShutdownGuestEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmRelayoutSuccessfulEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmRelocateSpecEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmRelocatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmBeingRelocatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmRelocateFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmDasUpdateErrorEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationErrorEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationWarningEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationHostWarningEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationResourceErrorEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationResourceWarningEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationHostErrorEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmMessageEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmFailedToSuspendEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmDateRolledBackEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmDisconnectedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmGuestRebootEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmDasUpdateOkEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmUpgradeFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmCreatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmSuspendedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmResourceReallocatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmRelayoutUpToDateEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmReconfiguredEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmRenamedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmFailedRelayoutEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmFailedToPowerOffEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmPoweredOnEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmResourcePoolMovedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmRestartedOnAlternateHostEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmConnectedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmBeingHotMigratedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoMaintenanceModeDrsRecommendationForVM))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmFailedMigrateEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmCloneFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmDeployedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmBeingMigratedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmStartingEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmCloneEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmClonedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmPowerOffOnIsolationEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmEmigratingEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmBeingClonedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmPoweredOffEvent))]
    public class VmEvent : Event {
        
        // A bool with no Specified flag, so every VM event writes it and a missing element reads
        // as false.
        public bool template;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmMacChangedEvent : VmEvent {
        
        /// <summary>
        /// adapter, oldMac and newMac are independent strings, so any of them may be null and then
        /// omitted.
        /// </summary>
        public string adapter;
        
        public string oldMac;
        
        public string newMac;
    }
    
    /// <summary>
    /// Registers its one subclass again here, so a field or serializer rooted at VmMigratedEvent
    /// rather than VmEvent still accepts DrsVmMigratedEvent.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DrsVmMigratedEvent))]
    public class VmMigratedEvent : VmEvent {
        
        /// <summary>
        /// Holds the host the VM left; the host it moved to is not a field of this class.
        /// </summary>
        public HostEventArgument sourceHost;
    }
    
    /// <summary>
    /// Adds nothing to VmMigratedEvent, so only its xsi:type tells it apart.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class DrsVmMigratedEvent : VmMigratedEvent {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmDiskFailedEvent : VmEvent {
        
        /// <summary>
        /// The disk is named by a plain string, and reason holds the fault; either can be absent.
        /// </summary>
        public string disk;
        
        public LocalizedMethodFault reason;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmFailedToRebootGuestEvent : VmEvent {
        
        public LocalizedMethodFault reason;
    }
    
    /// <summary>
    /// Registers its one subclass here as well, for the same reason as VmMigratedEvent.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmUnsupportedStartingEvent))]
    public class VmStartingEvent : VmEvent {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmUnsupportedStartingEvent : VmStartingEvent {
        
        /// <summary>
        /// The only field VmUnsupportedStartingEvent adds to the starting event; it is written
        /// after the inherited template flag.
        /// </summary>
        public string guestId;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmFailedRelayoutOnVmfs2DatastoreEvent : VmEvent {
    }
    
    /// <summary>
    /// Unlike VmMacChangedEvent, this class carries one mac value with no old or new pair.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmMacAssignedEvent : VmEvent {
        
        public string adapter;
        
        public string mac;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmFailedToResetEvent : VmEvent {
        
        public LocalizedMethodFault reason;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmDeployFailedEvent : VmEvent {
        
        /// <summary>
        /// Typed as the EntityEventArgument base, so it may hold any of that class's ten
        /// subclasses, each written with its xsi:type.
        /// </summary>
        public EntityEventArgument destDatastore;
        
        public LocalizedMethodFault reason;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmUuidChangedEvent : VmEvent {
        
        /// <summary>
        /// The two UUIDs are plain strings, and the serializer does not check their format.
        /// </summary>
        public string oldUuid;
        
        public string newUuid;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public class VmStoppingEvent : VmEvent {
    }
}
