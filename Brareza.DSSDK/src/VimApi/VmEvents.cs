/*
 * Declares XML-serializable data classes for event records in the urn:vim2 namespace. Each class
 * is a plain holder with public fields and no behavior. The classes form an inheritance tree under
 * VmEvent and Event, with intermediate bases such as VmRelocateSpecEvent, MigrationEvent,
 * VmCloneEvent, CustomFieldEvent, SessionEvent, ClusterEvent and HostEvent grouping related kinds.
 * XmlSerializer maps each class name to an XML type name and each public field to a child element
 * of the same name, so renaming either one changes the wire format. The XmlInclude lists on the
 * bases let a serializer built for a base type read and write the derived kinds, using an xsi:type
 * attribute that names the concrete class.
 */
namespace VimApi {
    
    /// <summary>
    /// Has the same two fields as VmRenamedEvent, but neither class derives from the other, so the
    /// only way to tell them apart is their xsi:type name on the wire.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmAutoRenameEvent : VmEvent {
        /// <summary>
        /// XmlSerializer writes fields in declaration order after those inherited from VmEvent, so
        /// oldName comes before newName in the output; reordering the fields reorders the elements.
        /// </summary>
        public string oldName;
        public string newName;
    }
    /// <summary>
    /// Adds no fields: apart from what VmEvent holds, the concrete class name carried in xsi:type
    /// is the whole payload.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmGuestStandbyEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmBeingCreatedEvent : VmEvent {
        /// <summary>
        /// Serialized as a nested element tree; when the field is null, XmlSerializer omits the
        /// element rather than writing it empty, and reading that back leaves the field null.
        /// </summary>
        public VirtualMachineConfigSpec configSpec;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmOrphanedEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmResettingEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmUuidAssignedEvent : VmEvent {
        /// <summary>
        /// Kept as plain text with no format check, so any string round-trips unchanged.
        /// </summary>
        public string uuid;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmGuestShutdownEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmUpgradeCompleteEvent : VmEvent {
        /// <summary>
        /// The version is a free-form string; nothing here parses or compares it.
        /// </summary>
        public string version;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmDiscoveredEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmFailoverFailed : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class NotEnoughResourcesToStartVmEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmUpgradingEvent : VmEvent {
        public string version;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmFailedToPowerOnEvent : VmEvent {
        /// <summary>
        /// The field is named reason here and on several other failure kinds, but each class
        /// declares it separately, so readers must test the concrete type rather than cast to a
        /// shared base.
        /// </summary>
        public LocalizedMethodFault reason;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmResumingEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmSuspendingEvent : VmEvent {
    }
    /// <summary>
    /// Same shape as VmStaticMacConflictEvent, but the two classes are unrelated, so a type check
    /// for one never matches the other.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmMacConflictEvent : VmEvent {
        /// <summary>
        /// Points at the other VM through an event-argument object rather than a live reference, so
        /// the record still serializes on its own.
        /// </summary>
        public VmEventArgument conflictedVm;
        public string mac;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmNoNetworkAccessEvent : VmEvent {
        /// <summary>
        /// Null when not set, and then left out of the serialized element entirely.
        /// </summary>
        public HostEventArgument destHost;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmFailedToStandbyGuestEvent : VmEvent {
        public LocalizedMethodFault reason;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmRegisteredEvent : VmEvent {
    }
    /// <summary>
    /// Shares its fields with VmMacConflictEvent; only the xsi:type name distinguishes the two in
    /// XML.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmStaticMacConflictEvent : VmEvent {
        public VmEventArgument conflictedVm;
        public string mac;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmRemovedEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmUuidConflictEvent : VmEvent {
        /// <summary>
        /// Identifies the other VM that holds the same uuid string stored in the next field.
        /// </summary>
        public VmEventArgument conflictedVm;
        public string uuid;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmConfigMissingEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmFailedToShutdownGuestEvent : VmEvent {
        public LocalizedMethodFault reason;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmRelayoutSuccessfulEvent : VmEvent {
    }
    /// <summary>
    /// These three includes let a serializer typed to VmRelocateSpecEvent handle its subclasses. A
    /// new subclass reached through a base-typed reference without a matching include here makes
    /// XmlSerializer throw InvalidOperationException.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(VmRelocateFailedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(VmRelocatedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(VmBeingRelocatedEvent))]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmRelocateSpecEvent : VmEvent {
    }
    /// <summary>
    /// The completed form records only sourceHost, while the pending and failed forms below record
    /// destHost.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmRelocatedEvent : VmRelocateSpecEvent {
        /// <summary>
        /// Written after any fields inherited through VmRelocateSpecEvent and VmEvent.
        /// </summary>
        public HostEventArgument sourceHost;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmBeingRelocatedEvent : VmRelocateSpecEvent {
        public HostEventArgument destHost;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmRelocateFailedEvent : VmRelocateSpecEvent {
        /// <summary>
        /// Emitted before reason, following declaration order.
        /// </summary>
        public HostEventArgument destHost;
        public LocalizedMethodFault reason;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmDasUpdateErrorEvent : VmEvent {
    }
    /// <summary>
    /// Lists all six subclasses declared below; the order of the XmlInclude attributes has no
    /// effect on serialization.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(MigrationResourceWarningEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(MigrationErrorEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(MigrationWarningEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(MigrationHostErrorEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(MigrationResourceErrorEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(MigrationHostWarningEvent))]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class MigrationEvent : VmEvent {
        /// <summary>
        /// Inherited by every migration subclass and written before their own fields. For example,
        /// MigrationResourceErrorEvent serializes fault, then dstPool, then dstHost. Note that it
        /// is named fault, not reason.
        /// </summary>
        public LocalizedMethodFault fault;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class MigrationErrorEvent : MigrationEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class MigrationWarningEvent : MigrationEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class MigrationHostErrorEvent : MigrationEvent {
        public HostEventArgument dstHost;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class MigrationResourceErrorEvent : MigrationEvent {
        /// <summary>
        /// A resource-pool argument, not a host argument; the host follows in dstHost.
        /// </summary>
        public ResourcePoolEventArgument dstPool;
        public HostEventArgument dstHost;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class MigrationHostWarningEvent : MigrationEvent {
        /// <summary>
        /// Same field as MigrationHostErrorEvent, which is a sibling rather than a base, so the two
        /// types stay distinct.
        /// </summary>
        public HostEventArgument dstHost;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class MigrationResourceWarningEvent : MigrationEvent {
        /// <summary>
        /// The warning twin of MigrationResourceErrorEvent, with the same fields in the same order.
        /// </summary>
        public ResourcePoolEventArgument dstPool;
        public HostEventArgument dstHost;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmDisconnectedEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmMessageEvent : VmEvent {
        /// <summary>
        /// Free text; a null value is omitted from the output rather than written as an empty
        /// element.
        /// </summary>
        public string message;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmDateRolledBackEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmFailedToSuspendEvent : VmEvent {
        /// <summary>
        /// Holds the fault for the failed suspend; null leaves the element out.
        /// </summary>
        public LocalizedMethodFault reason;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmGuestRebootEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmDeployedEvent : VmEvent {
        /// <summary>
        /// Refers to the template through an event argument, matching VmBeingDeployedEvent's
        /// srcTemplate.
        /// </summary>
        public VmEventArgument srcTemplate;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmDasUpdateOkEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmSuspendedEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmCreatedEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmReconfiguredEvent : VmEvent {
        /// <summary>
        /// Holds the same spec type as VmBeingCreatedEvent, serialized as a nested element tree.
        /// </summary>
        public VirtualMachineConfigSpec configSpec;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmRelayoutUpToDateEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmResourceReallocatedEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmFailedToPowerOffEvent : VmEvent {
        /// <summary>
        /// Failure detail for the power-off, declared independently of the other reason fields.
        /// </summary>
        public LocalizedMethodFault reason;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmFailedRelayoutEvent : VmEvent {
        public LocalizedMethodFault reason;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmRenamedEvent : VmEvent {
        /// <summary>
        /// Mirrors VmAutoRenameEvent's fields without sharing a base class beyond VmEvent.
        /// </summary>
        public string oldName;
        public string newName;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmBeingHotMigratedEvent : VmEvent {
        /// <summary>
        /// Unlike VmBeingMigratedEvent it is not a MigrationEvent subclass, so it has no inherited
        /// fault field.
        /// </summary>
        public HostEventArgument destHost;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmConnectedEvent : VmEvent {
    }
    /// <summary>
    /// Because VmRestartedOnAlternateHostEvent derives from this class, a check such as "is
    /// VmPoweredOnEvent" also matches restarts on another host.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(VmRestartedOnAlternateHostEvent))]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmPoweredOnEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmRestartedOnAlternateHostEvent : VmPoweredOnEvent {
        /// <summary>
        /// The only extra field over a plain power-on event.
        /// </summary>
        public HostEventArgument sourceHost;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmResourcePoolMovedEvent : VmEvent {
        /// <summary>
        /// Both parents use resource-pool arguments and are written in the order old then new.
        /// </summary>
        public ResourcePoolEventArgument oldParent;
        public ResourcePoolEventArgument newParent;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmUpgradeFailedEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmBeingDeployedEvent : VmEvent {
        /// <summary>
        /// Same field as VmDeployedEvent; the two classes are siblings, not parent and child.
        /// </summary>
        public VmEventArgument srcTemplate;
    }
    /// <summary>
    /// Covers the three clone outcomes so that one serializer typed to VmCloneEvent can read any of
    /// them.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(VmClonedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(VmCloneFailedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(VmBeingClonedEvent))]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmCloneEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmClonedEvent : VmCloneEvent {
        /// <summary>
        /// Only the completed clone names its source; the pending and failed forms name
        /// destinations instead.
        /// </summary>
        public VmEventArgument sourceVm;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmCloneFailedEvent : VmCloneEvent {
        /// <summary>
        /// Holds the same destination fields as VmBeingClonedEvent, in the same order, followed by
        /// reason.
        /// </summary>
        public FolderEventArgument destFolder;
        public string destName;
        public HostEventArgument destHost;
        public LocalizedMethodFault reason;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmBeingClonedEvent : VmCloneEvent {
        public FolderEventArgument destFolder;
        public string destName;
        public HostEventArgument destHost;
    }
    /// <summary>
    /// VmPowerOffOnIsolationEvent derives from this class, so type checks for a power-off also
    /// match isolation power-offs.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(VmPowerOffOnIsolationEvent))]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmPoweredOffEvent : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmPowerOffOnIsolationEvent : VmPoweredOffEvent {
        /// <summary>
        /// The host whose isolation triggered the power-off, serialized after any VmEvent fields.
        /// </summary>
        public HostEventArgument isolatedHost;
    }
    /// <summary>
    /// The class name has no Event suffix; XmlSerializer uses the class name exactly as the
    /// xsi:type name, so it must not be renamed.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class NoMaintenanceModeDrsRecommendationForVM : VmEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmEmigratingEvent : VmEvent {
    }
    /// <summary>
    /// Not derived from MigrationEvent, so it carries its own destHost and reason fields instead of
    /// the inherited fault.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmFailedMigrateEvent : VmEvent {
        public HostEventArgument destHost;
        public LocalizedMethodFault reason;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class VmBeingMigratedEvent : VmEvent {
        /// <summary>
        /// Null when not set, in which case the element is omitted.
        /// </summary>
        public HostEventArgument destHost;
    }
    /// <summary>
    /// Lists the grandchildren as well as CustomFieldDefEvent, so a serializer typed to
    /// CustomFieldEvent recognizes every custom-field kind directly.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(CustomFieldDefEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(CustomFieldDefRemovedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(CustomFieldDefAddedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(CustomFieldDefRenamedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(CustomFieldValueChangedEvent))]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class CustomFieldEvent : Event {
    }
    /// <summary>
    /// Repeats three of the includes above, so serializers typed to this intermediate class also
    /// resolve its subclasses.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(CustomFieldDefRenamedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(CustomFieldDefRemovedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(CustomFieldDefAddedEvent))]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class CustomFieldDefEvent : CustomFieldEvent {
        /// <summary>
        /// An int is a value type, so XmlSerializer always writes it: unset, it appears as 0. A
        /// missing element also reads back as 0, so a key of 0 cannot be told apart from an absent
        /// one.
        /// </summary>
        public int fieldKey;
        /// <summary>
        /// Inherited by the removed, added and renamed subclasses and written before their own
        /// fields.
        /// </summary>
        public string name;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class CustomFieldDefRemovedEvent : CustomFieldDefEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class CustomFieldDefAddedEvent : CustomFieldDefEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class CustomFieldDefRenamedEvent : CustomFieldDefEvent {
        /// <summary>
        /// The renamed form adds this after the inherited fieldKey and name, so the element order
        /// is fieldKey, name, newName.
        /// </summary>
        public string newName;
    }
    /// <summary>
    /// Declares its own fieldKey and name instead of deriving from CustomFieldDefEvent, so code
    /// handling definition events does not see value changes.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class CustomFieldValueChangedEvent : CustomFieldEvent {
        /// <summary>
        /// The entity whose field changed, held as an event argument; null omits the element.
        /// </summary>
        public ManagedEntityEventArgument entity;
        public int fieldKey;
        public string name;
        /// <summary>
        /// The value is stored as text whatever the field's meaning; nothing converts it.
        /// </summary>
        public string value;
    }
    /// <summary>
    /// The eight includes cover every SessionEvent subclass declared below.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(GlobalMessageChangedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(UserLoginSessionEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(AlreadyAuthenticatedSessionEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(SessionTerminatedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(ServerStartedSessionEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(BadUsernameSessionEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(NoAccessUserEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(UserLogoutSessionEvent))]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class SessionEvent : Event {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class UserLoginSessionEvent : SessionEvent {
        /// <summary>
        /// Stored as a string with no address parsing, so IPv4, IPv6 or any other text passes
        /// through unchanged.
        /// </summary>
        public string ipAddress;
        public string locale;
        /// <summary>
        /// An opaque string; nothing here validates or links it to SessionTerminatedEvent's
        /// sessionId.
        /// </summary>
        public string sessionId;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class AlreadyAuthenticatedSessionEvent : SessionEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class SessionTerminatedEvent : SessionEvent {
        /// <summary>
        /// Written before terminatedUsername, following declaration order.
        /// </summary>
        public string sessionId;
        public string terminatedUsername;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class GlobalMessageChangedEvent : SessionEvent {
        /// <summary>
        /// Free text; null leaves the element out.
        /// </summary>
        public string message;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class ServerStartedSessionEvent : SessionEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class BadUsernameSessionEvent : SessionEvent {
        /// <summary>
        /// Same field as NoAccessUserEvent, but the classes are siblings under SessionEvent, so
        /// neither matches a type check for the other.
        /// </summary>
        public string ipAddress;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class NoAccessUserEvent : SessionEvent {
        public string ipAddress;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class UserLogoutSessionEvent : SessionEvent {
    }
    /// <summary>
    /// The TaskInfo object is serialized as a nested element; this class has no XmlInclude list of
    /// its own.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class TaskEvent : Event {
        public TaskInfo info;
    }
    /// <summary>
    /// The seventeen includes match the ClusterEvent subclasses declared below, one per kind.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(DasDisabledEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(DasEnabledEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(DasAgentFoundEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(ClusterOvercommittedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(DrsDisabledEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(ClusterStatusChangedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(ClusterReconfiguredEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(DasAgentUnavailableEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(DasAdmissionControlDisabledEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(DasHostIsolatedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(DasAdmissionControlEnabledEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(FailoverLevelRestored))]
    [System.Xml.Serialization.XmlInclude(typeof(ClusterCreatedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(DrsEnabledEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(InsufficientFailoverResourcesEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(ClusterDestroyedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(DasHostFailedEvent))]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class ClusterEvent : Event {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class DasEnabledEvent : ClusterEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class DasAgentFoundEvent : ClusterEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class ClusterOvercommittedEvent : ClusterEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class DrsDisabledEvent : ClusterEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class ClusterStatusChangedEvent : ClusterEvent {
        /// <summary>
        /// Status values are plain strings rather than an enum, so any text deserializes without
        /// error.
        /// </summary>
        public string oldStatus;
        public string newStatus;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class ClusterReconfiguredEvent : ClusterEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class DasDisabledEvent : ClusterEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class DasAgentUnavailableEvent : ClusterEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class DasAdmissionControlDisabledEvent : ClusterEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class DasHostIsolatedEvent : ClusterEvent {
        /// <summary>
        /// Same field name as VmPowerOffOnIsolationEvent's isolatedHost, but on a cluster-level
        /// event rather than a VM event.
        /// </summary>
        public HostEventArgument isolatedHost;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class DasAdmissionControlEnabledEvent : ClusterEvent {
    }
    /// <summary>
    /// The class name lacks the Event suffix; it is used verbatim as the XML type name.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class FailoverLevelRestored : ClusterEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class ClusterCreatedEvent : ClusterEvent {
        /// <summary>
        /// The parent is a folder argument; null omits it from the output.
        /// </summary>
        public FolderEventArgument parent;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class DrsEnabledEvent : ClusterEvent {
        /// <summary>
        /// Kept as a string, so an unexpected value passes through rather than failing
        /// deserialization.
        /// </summary>
        public string behavior;
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class InsufficientFailoverResourcesEvent : ClusterEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class ClusterDestroyedEvent : ClusterEvent {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class DasHostFailedEvent : ClusterEvent {
        /// <summary>
        /// Null when not set, and then omitted; nothing here requires it to be present.
        /// </summary>
        public HostEventArgument failedHost;
    }
    // A serializer typed to HostEvent can read or write only the kinds named in this list; any
    // other subclass met through a HostEvent reference makes XmlSerializer throw
    // InvalidOperationException.
    [System.Xml.Serialization.XmlInclude(typeof(VcAgentUpgradeFailedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostAddFailedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(TimedOutHostOperationEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostReconnectionFailedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(UserPasswordChanged))]
    [System.Xml.Serialization.XmlInclude(typeof(UserUnassignedFromGroup))]
    [System.Xml.Serialization.XmlInclude(typeof(UserAssignedToGroup))]
    [System.Xml.Serialization.XmlInclude(typeof(HostUpgradeFailedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(AccountCreatedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(DatastoreRenamedOnHostEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostAddedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostConnectionLostEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostCnxFailedNoAccessEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostConnectedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostCnxFailedNoConnectionEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(DrsResourceConfigureSyncedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostCnxFailedBadUsernameEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostDasOkEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostCnxFailedAccountFailedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostCnxFailedBadCcagentEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostDisconnectedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(VcAgentUpgradedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostCnxFailedNoLicenseEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(DatastorePrincipalConfigured))]
    [System.Xml.Serialization.XmlInclude(typeof(LocalDatastoreCreatedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(AccountRemovedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostCnxFailedCcagentUpgradeEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostDasEnablingEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostDasErrorEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostCnxFailedBadVersionEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(DatastoreRemovedOnHostEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(AccountUpdatedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(DrsResourceConfigureFailedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(CanceledHostOperationEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostRemovedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostCnxFailedTimeoutEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostDasDisablingEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostCnxFailedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(VMFSDatastoreCreatedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(EnteredMaintenanceModeEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostDasEnabledEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostCnxFailedNotFoundEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostCnxFailedNetworkErrorEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostShutdownEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(ExitMaintenanceModeEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostCnxFailedAlreadyManagedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(EnteringMaintenanceModeEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(NASDatastoreCreatedEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(DatastoreDiscoveredEvent))]
    [System.Xml.Serialization.XmlInclude(typeof(HostDasDisabledEvent))]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class HostEvent : Event {
    }
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class HostAddFailedEvent : HostEvent {
        /// <summary>
        /// The host that failed to be added is stored only as a name string, not as a host event
        /// argument.
        /// </summary>
        public string hostname;
    }
    /// <summary>
    /// Has no fields; its meaning comes entirely from the class name written as xsi:type and the
    /// inherited Event data.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="urn:vim2")]
    public class TimedOutHostOperationEvent : HostEvent {
    }
}
