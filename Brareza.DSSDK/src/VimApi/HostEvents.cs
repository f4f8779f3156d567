/*
 * Declares XML-serializable data classes in the urn:vim2 namespace. They cover host events,
 * authorization, role and permission events, datastore, license and upgrade events, and fault
 * types for inaccessible VM devices, bad formats and configs, invalid state and migration. Each
 * class is a set of public fields with an empty public constructor; XmlSerializer creates the
 * instance and then fills the fields from child elements of the same name. XmlInclude lists on
 * base classes let the serializer map an xsi:type name to a derived class when a member is
 * declared as the base type. Optional value-type fields are paired with XmlIgnore'd bool
 * ...Specified flags that decide whether the value is written.
 */
namespace VimApi {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostReconnectionFailedEvent : HostEvent {
        
        /// <summary>
        /// Has no fields of its own, so the class name is the only thing that tells this event
        /// apart from its siblings. Because XmlType sets only the namespace, the XML type name
        /// defaults to the class name; renaming the class changes the xsi:type value read and
        /// written for it.
        /// </summary>
        public HostReconnectionFailedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class UserPasswordChanged : HostEvent {
        
        /// <summary>
        /// A null string is left out of the output rather than written as an empty element, because
        /// no IsNullable setting is given. On reading, a missing element leaves the field null.
        /// </summary>
        public string userLogin;
        
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to build instances while reading.
        /// Replacing this empty constructor with one that takes arguments makes building a
        /// serializer for the type fail.
        /// </summary>
        public UserPasswordChanged() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class UserUnassignedFromGroup : HostEvent {
        
        public string userLogin;
        
        /// <summary>
        /// In this class group is a string naming the group. In AccountCreatedEvent,
        /// AccountRemovedEvent, AccountUpdatedEvent and PermissionEvent a field with the same name
        /// is a bool, so code that works with several of these classes can't treat the field alike.
        /// </summary>
        public string group;
        
        public UserUnassignedFromGroup() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class UserAssignedToGroup : HostEvent {
        
        public string userLogin;
        
        /// <summary>
        /// Same shape as UserUnassignedFromGroup: the two classes differ only by type name, so the
        /// xsi:type on the element is what tells an assignment from an unassignment.
        /// </summary>
        public string group;
        
        public UserAssignedToGroup() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostUpgradeFailedEvent : HostEvent {
        
        public HostUpgradeFailedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class AccountCreatedEvent : HostEvent {
        
        /// <summary>
        /// Holds the full account spec object, whereas AccountRemovedEvent carries only the account
        /// name as a string.
        /// </summary>
        public HostAccountSpec spec;
        
        /// <summary>
        /// A bool has no matching Specified flag, so it is always written; an instance created
        /// without setting it sends false. A reader can't tell "not sent" from false.
        /// </summary>
        public bool group;
        
        public AccountCreatedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class DatastoreRenamedOnHostEvent : HostEvent {
        
        /// <summary>
        /// DatastoreRenamedEvent further down has the same oldName and newName pair, but it derives
        /// from DatastoreEvent rather than HostEvent, so the two rename events share no base type
        /// that holds these fields.
        /// </summary>
        public string oldName;
        
        public string newName;
        
        public DatastoreRenamedOnHostEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostAddedEvent : HostEvent {
        
        /// <summary>
        /// A field-free event like the others in this list; the meaning is carried wholly by the
        /// type name.
        /// </summary>
        public HostAddedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostConnectionLostEvent : HostEvent {
        
        public HostConnectionLostEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostCnxFailedNoAccessEvent : HostEvent {
        
        /// <summary>
        /// Part of the HostCnxFailed...Event family, which carries no data, except for
        /// HostCnxFailedAlreadyManagedEvent. Every member of the family, HostCnxFailedEvent
        /// included, derives straight from HostEvent, so a test for HostCnxFailedEvent does not
        /// match the more specific failure classes.
        /// </summary>
        public HostCnxFailedNoAccessEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostConnectedEvent : HostEvent {
        
        /// <summary>
        /// No fields; a connect event is told apart from the disconnect, lost and failed events
        /// only by its type name.
        /// </summary>
        public HostConnectedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostCnxFailedNoConnectionEvent : HostEvent {
        
        /// <summary>
        /// Another data-free member of the connection-failure family; the cause is encoded only by
        /// which class is used.
        /// </summary>
        public HostCnxFailedNoConnectionEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class DrsResourceConfigureSyncedEvent : HostEvent {
        
        /// <summary>
        /// Its failed counterpart, DrsResourceConfigureFailedEvent, adds a reason fault; this
        /// success event carries nothing beyond the HostEvent base.
        /// </summary>
        public DrsResourceConfigureSyncedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VcAgentUpgradeFailedEvent : HostEvent {
        
        public VcAgentUpgradeFailedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostCnxFailedBadUsernameEvent : HostEvent {
        
        /// <summary>
        /// Data-free connection-failure variant; the rejected user name is not included in this
        /// event.
        /// </summary>
        public HostCnxFailedBadUsernameEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostDasOkEvent : HostEvent {
        
        /// <summary>
        /// First of the HostDas...Event classes (Ok, Enabling, Error, Disabling, Enabled,
        /// Disabled). None carries fields, and all derive directly from HostEvent, so no shared
        /// base groups them.
        /// </summary>
        public HostDasOkEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostCnxFailedAccountFailedEvent : HostEvent {
        
        public HostCnxFailedAccountFailedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostCnxFailedBadCcagentEvent : HostEvent {
        
        /// <summary>
        /// Data-free connection-failure variant, kept separate from
        /// HostCnxFailedCcagentUpgradeEvent by type name alone.
        /// </summary>
        public HostCnxFailedBadCcagentEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostDisconnectedEvent : HostEvent {
        
        /// <summary>
        /// No fields; compare HostConnectionLostEvent, which is a distinct type with the same empty
        /// shape.
        /// </summary>
        public HostDisconnectedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VcAgentUpgradedEvent : HostEvent {
        
        public VcAgentUpgradedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostCnxFailedNoLicenseEvent : HostEvent {
        
        /// <summary>
        /// License failure seen while connecting a host; it does not derive from LicenseEvent, so
        /// handlers for LicenseEvent subclasses won't see it.
        /// </summary>
        public HostCnxFailedNoLicenseEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class DatastorePrincipalConfigured : HostEvent {
        
        /// <summary>
        /// The principal name is sent as a plain string; null leaves the element out.
        /// </summary>
        public string datastorePrincipal;
        
        public DatastorePrincipalConfigured() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class LocalDatastoreCreatedEvent : HostEvent {
        
        /// <summary>
        /// Like the other datastore-created, discovered and removed host events here, this class
        /// declares its own datastore field, because it derives from HostEvent rather than from
        /// DatastoreEvent.
        /// </summary>
        public DatastoreEventArgument datastore;
        
        public LocalDatastoreCreatedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class AccountRemovedEvent : HostEvent {
        
        /// <summary>
        /// Only the account name is carried here, unlike the created and updated events, which
        /// carry a HostAccountSpec.
        /// </summary>
        public string account;
        
        /// <summary>
        /// Always written, defaulting to false, since there is no Specified flag.
        /// </summary>
        public bool group;
        
        public AccountRemovedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostCnxFailedCcagentUpgradeEvent : HostEvent {
        
        /// <summary>
        /// Data-free connection-failure variant.
        /// </summary>
        public HostCnxFailedCcagentUpgradeEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostDasEnablingEvent : HostEvent {
        
        public HostDasEnablingEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostDasErrorEvent : HostEvent {
        
        /// <summary>
        /// Reports an HA-style error with no fault detail attached; the type name is the whole
        /// payload.
        /// </summary>
        public HostDasErrorEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostCnxFailedBadVersionEvent : HostEvent {
        
        /// <summary>
        /// Data-free connection-failure variant; no version values are included.
        /// </summary>
        public HostCnxFailedBadVersionEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class DatastoreRemovedOnHostEvent : HostEvent {
        
        /// <summary>
        /// Declares the same datastore argument field as the created events; readers need to match
        /// on this concrete type, since the field is not shared through a common base.
        /// </summary>
        public DatastoreEventArgument datastore;
        
        public DatastoreRemovedOnHostEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class AccountUpdatedEvent : HostEvent {
        
        /// <summary>
        /// Carries the updated account spec; the element is omitted when the field is null.
        /// </summary>
        public HostAccountSpec spec;
        
        public bool group;
        
        public AccountUpdatedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class DrsResourceConfigureFailedEvent : HostEvent {
        
        /// <summary>
        /// A LocalizedMethodFault object, in contrast with HostShutdownEvent, whose reason is a
        /// plain string. Code that reads reason across event types must handle both types.
        /// </summary>
        public LocalizedMethodFault reason;
        
        public DrsResourceConfigureFailedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class CanceledHostOperationEvent : HostEvent {
        
        /// <summary>
        /// No fields; the canceled operation is not identified in the event itself.
        /// </summary>
        public CanceledHostOperationEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostRemovedEvent : HostEvent {
        
        /// <summary>
        /// Removal counterpart to HostAddedEvent, also field-free.
        /// </summary>
        public HostRemovedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostCnxFailedTimeoutEvent : HostEvent {
        
        /// <summary>
        /// Data-free connection-failure variant.
        /// </summary>
        public HostCnxFailedTimeoutEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostDasDisablingEvent : HostEvent {
        
        /// <summary>
        /// One of the HostDas...Event classes; field-free.
        /// </summary>
        public HostDasDisablingEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostCnxFailedEvent : HostEvent {
        
        /// <summary>
        /// Despite its generic name, this is a sibling of the specific HostCnxFailed...Event
        /// classes, not their base. It carries no cause information.
        /// </summary>
        public HostCnxFailedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VMFSDatastoreCreatedEvent : HostEvent {
        
        /// <summary>
        /// Same datastore argument shape as the local and NAS created events; only the type name
        /// tells the datastore kind.
        /// </summary>
        public DatastoreEventArgument datastore;
        
        public VMFSDatastoreCreatedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class EnteredMaintenanceModeEvent : HostEvent {
        
        /// <summary>
        /// The entered, exit and entering maintenance-mode events are three unrelated HostEvent
        /// subclasses with no fields; the state is given by the type name.
        /// </summary>
        public EnteredMaintenanceModeEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostDasEnabledEvent : HostEvent {
        
        public HostDasEnabledEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostCnxFailedNotFoundEvent : HostEvent {
        
        /// <summary>
        /// Data-free connection-failure variant.
        /// </summary>
        public HostCnxFailedNotFoundEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostCnxFailedNetworkErrorEvent : HostEvent {
        
        public HostCnxFailedNetworkErrorEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostShutdownEvent : HostEvent {
        
        /// <summary>
        /// Free-text reason; null omits the element.
        /// </summary>
        public string reason;
        
        public HostShutdownEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class ExitMaintenanceModeEvent : HostEvent {
        
        /// <summary>
        /// Field-free; see EnteredMaintenanceModeEvent.
        /// </summary>
        public ExitMaintenanceModeEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostCnxFailedAlreadyManagedEvent : HostEvent {
        
        /// <summary>
        /// The only member of the HostCnxFailed...Event family shown here that carries data: the
        /// name of the server that already manages the host.
        /// </summary>
        public string serverName;
        
        public HostCnxFailedAlreadyManagedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class EnteringMaintenanceModeEvent : HostEvent {
        
        /// <summary>
        /// Field-free; see EnteredMaintenanceModeEvent.
        /// </summary>
        public EnteringMaintenanceModeEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class NASDatastoreCreatedEvent : HostEvent {
        
        /// <summary>
        /// Datastore argument as in the other datastore-created host events.
        /// </summary>
        public DatastoreEventArgument datastore;
        
        public NASDatastoreCreatedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class DatastoreDiscoveredEvent : HostEvent {
        
        /// <summary>
        /// Datastore argument as in the other datastore-created host events.
        /// </summary>
        public DatastoreEventArgument datastore;
        
        public DatastoreDiscoveredEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostDasDisabledEvent : HostEvent {
        
        /// <summary>
        /// Last of the HostDas...Event classes, also field-free.
        /// </summary>
        public HostDasDisabledEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PermissionAddedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RoleEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RoleUpdatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RoleRemovedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RoleAddedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PermissionEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PermissionRemovedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PermissionUpdatedEvent))]
    public partial class AuthorizationEvent : Event {
        
        /// <summary>
        /// The XmlInclude list names every role and permission class at both depths, not only the
        /// two direct children. A serializer built for AuthorizationEvent can therefore map each of
        /// their xsi:type names when reading, and write them when the runtime type is one of them.
        /// A new subclass must be added here as well as on its own parent.
        /// </summary>
        public AuthorizationEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RoleUpdatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RoleRemovedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RoleAddedEvent))]
    public partial class RoleEvent : AuthorizationEvent {
        
        /// <summary>
        /// Inherited by all three role events. The serializer writes base-class fields before
        /// derived ones, so this element comes before privilegeList in RoleAddedEvent and
        /// RoleUpdatedEvent.
        /// </summary>
        public RoleEventArgument role;
        
        public RoleEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class RoleUpdatedEvent : RoleEvent {
        
        /// <summary>
        /// XmlElement on an array drops the wrapper element: an array {"A","B"} is written as two
        /// sibling privilegeList elements, and a null array writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("privilegeList")]
        public string[] privilegeList;
        
        /// <summary>
        /// Carries the new privilege list; RoleRemovedEvent has no list at all.
        /// </summary>
        public RoleUpdatedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class RoleRemovedEvent : RoleEvent {
        
        /// <summary>
        /// Only the inherited role argument is sent.
        /// </summary>
        public RoleRemovedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class RoleAddedEvent : RoleEvent {
        
        /// <summary>
        /// Declared separately from RoleUpdatedEvent's field of the same name, since RoleEvent does
        /// not hold it; a change to one does not affect the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("privilegeList")]
        public string[] privilegeList;
        
        public RoleAddedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PermissionUpdatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PermissionRemovedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PermissionAddedEvent))]
    public partial class PermissionEvent : AuthorizationEvent {
        
        /// <summary>
        /// entity, principal and group are inherited by all three permission events; group is a
        /// bool and is always written.
        /// </summary>
        public ManagedEntityEventArgument entity;
        
        public string principal;
        
        public bool group;
        
        public PermissionEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class PermissionRemovedEvent : PermissionEvent {
        
        /// <summary>
        /// Sends only the inherited entity, principal and group; no role is attached.
        /// </summary>
        public PermissionRemovedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class PermissionUpdatedEvent : PermissionEvent {
        
        /// <summary>
        /// The added and updated permission events each declare role and propagate themselves, so
        /// neither is reachable through a PermissionEvent reference.
        /// </summary>
        public RoleEventArgument role;
        
        /// <summary>
        /// No Specified flag: always written, false by default.
        /// </summary>
        public bool propagate;
        
        public PermissionUpdatedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class PermissionAddedEvent : PermissionEvent {
        
        /// <summary>
        /// Same two fields as PermissionUpdatedEvent, declared again here.
        /// </summary>
        public RoleEventArgument role;
        
        public bool propagate;
        
        public PermissionAddedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatastoreDestroyedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatastoreDuplicatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatastoreRenamedEvent))]
    public partial class DatastoreEvent : Event {
        
        /// <summary>
        /// The one datastore field shared by DatastoreDestroyedEvent, DatastoreDuplicatedEvent and
        /// DatastoreRenamedEvent; the HostEvent-based datastore events declare their own.
        /// </summary>
        public DatastoreEventArgument datastore;
        
        public DatastoreEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class DatastoreDuplicatedEvent : DatastoreEvent {
        
        /// <summary>
        /// Only the inherited datastore argument is carried.
        /// </summary>
        public DatastoreDuplicatedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class DatastoreDestroyedEvent : DatastoreEvent {
        
        /// <summary>
        /// Only the inherited datastore argument is carried.
        /// </summary>
        public DatastoreDestroyedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class DatastoreRenamedEvent : DatastoreEvent {
        
        /// <summary>
        /// Written after the inherited datastore element, because base fields come first.
        /// </summary>
        public string oldName;
        
        public string newName;
        
        public DatastoreRenamedEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseServerAvailableEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoLicenseEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionLicenseExpiredEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseServerUnavailableEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServerLicenseExpiredEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostLicenseExpiredEvent))]
    public partial class LicenseEvent : Event {
        
        /// <summary>
        /// Lists all six license subclasses; a new license event type must be added to this list to
        /// be read through a LicenseEvent-typed member.
        /// </summary>
        public LicenseEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VMotionLicenseExpiredEvent : LicenseEvent {
        
        /// <summary>
        /// Field-free; the expired feature is implied by the type.
        /// </summary>
        public VMotionLicenseExpiredEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class ServerLicenseExpiredEvent : LicenseEvent {
        
        /// <summary>
        /// Names the product as a plain string; null omits the element.
        /// </summary>
        public string product;
        
        public ServerLicenseExpiredEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class LicenseServerAvailableEvent : LicenseEvent {
        
        /// <summary>
        /// The available and unavailable events each declare a licenseServer field with the same
        /// name and type, as they share no base that holds it.
        /// </summary>
        public string licenseServer;
        
        public LicenseServerAvailableEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class NoLicenseEvent : LicenseEvent {
        
        /// <summary>
        /// Carries the missing feature as a LicenseFeatureInfo object rather than a name.
        /// </summary>
        public LicenseFeatureInfo feature;
        
        public NoLicenseEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class HostLicenseExpiredEvent : LicenseEvent {
        
        /// <summary>
        /// Field-free; differs from ServerLicenseExpiredEvent, which also names the product.
        /// </summary>
        public HostLicenseExpiredEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class LicenseServerUnavailableEvent : LicenseEvent {
        
        /// <summary>
        /// See LicenseServerAvailableEvent; same field, separate declaration.
        /// </summary>
        public string licenseServer;
        
        public LicenseServerUnavailableEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WarningUpgradeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserUpgradeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InfoUpgradeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ErrorUpgradeEvent))]
    public partial class UpgradeEvent : Event {
        
        /// <summary>
        /// The only payload of every upgrade event: two instances with the same message differ only
        /// by their xsi:type.
        /// </summary>
        public string message;
        
        public UpgradeEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class UserUpgradeEvent : UpgradeEvent {
        
        /// <summary>
        /// Field-free subclass; severity or source is conveyed only by the class used.
        /// </summary>
        public UserUpgradeEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class WarningUpgradeEvent : UpgradeEvent {
        
        /// <summary>
        /// Field-free subclass; see UserUpgradeEvent.
        /// </summary>
        public WarningUpgradeEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class ErrorUpgradeEvent : UpgradeEvent {
        
        /// <summary>
        /// Field-free subclass; see UserUpgradeEvent.
        /// </summary>
        public ErrorUpgradeEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InfoUpgradeEvent : UpgradeEvent {
        
        /// <summary>
        /// Field-free subclass; see UserUpgradeEvent.
        /// </summary>
        public InfoUpgradeEvent() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class DatacenterMismatchArgument : DynamicData {
        
        /// <summary>
        /// This class derives from DynamicData rather than Event or a fault base. It pairs the
        /// entity with the datacenter reference that was passed in, both as ManagedObjectReference
        /// values.
        /// </summary>
        public ManagedObjectReference entity;
        
        public ManagedObjectReference inputDatacenter;
        
        public DatacenterMismatchArgument() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMOnVirtualIntranet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotAccessNetwork))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LegacyNetworkInterfaceInUse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DestinationSwitchFull))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotAccessVmDisk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RDMPointsToInaccessibleDisk))]
    public partial class CannotAccessVmDevice : CannotAccessVmComponent {
        
        /// <summary>
        /// device, backing and connected are inherited by every class in this fault tree, down to
        /// RDMPointsToInaccessibleDisk. connected is a bool with no Specified flag and is always
        /// written.
        /// </summary>
        public string device;
        
        public string backing;
        
        public bool connected;
        
        public CannotAccessVmDevice() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LegacyNetworkInterfaceInUse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DestinationSwitchFull))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMOnVirtualIntranet))]
    public partial class CannotAccessNetwork : CannotAccessVmDevice {
        
        /// <summary>
        /// Adds no fields. It exists as the base for the three network faults, which are also
        /// listed on CannotAccessVmDevice so either base can read them.
        /// </summary>
        public CannotAccessNetwork() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class LegacyNetworkInterfaceInUse : CannotAccessNetwork {
        
        /// <summary>
        /// Field-free network fault; inherits device, backing and connected.
        /// </summary>
        public LegacyNetworkInterfaceInUse() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class DestinationSwitchFull : CannotAccessNetwork {
        
        /// <summary>
        /// Field-free network fault; inherits device, backing and connected.
        /// </summary>
        public DestinationSwitchFull() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VMOnVirtualIntranet : CannotAccessNetwork {
        
        /// <summary>
        /// Field-free network fault; inherits device, backing and connected.
        /// </summary>
        public VMOnVirtualIntranet() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RDMPointsToInaccessibleDisk))]
    public partial class CannotAccessVmDisk : CannotAccessVmDevice {
        
        /// <summary>
        /// Holds the underlying disk fault as a nested LocalizedMethodFault; it is written after
        /// the inherited device fields.
        /// </summary>
        public LocalizedMethodFault fault;
        
        public CannotAccessVmDisk() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class RDMPointsToInaccessibleDisk : CannotAccessVmDisk {
        
        /// <summary>
        /// Inherits both the device fields and the nested fault from CannotAccessVmDisk, adding
        /// nothing.
        /// </summary>
        public RDMPointsToInaccessibleDisk() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidSnapshotFormat))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidDiskFormat))]
    public partial class InvalidFormat : VmConfigFault {
        
        /// <summary>
        /// Groups the snapshot and disk format faults; neither it nor they carry fields.
        /// </summary>
        public InvalidFormat() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InvalidSnapshotFormat : InvalidFormat {
        
        public InvalidSnapshotFormat() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InvalidDiskFormat : InvalidFormat {
        
        /// <summary>
        /// Field-free; differs from InvalidSnapshotFormat only by type name.
        /// </summary>
        public InvalidDiskFormat() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class UnsupportedVmxLocation : VmConfigFault {
        
        /// <summary>
        /// Derives from VmConfigFault directly, outside the InvalidFormat and InvalidVmConfig
        /// trees.
        /// </summary>
        public UnsupportedVmxLocation() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnsupportedGuest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DisallowedDiskModeChange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TooManyDevices))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidDeviceBacking))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MissingController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidDeviceSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidDeviceOperation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceNotFound))]
    public partial class InvalidVmConfig : VmConfigFault {
        
        /// <summary>
        /// Names the offending configuration property; it is inherited by every fault below it,
        /// including the InvalidDeviceSpec subtree.
        /// </summary>
        public string property;
        
        public InvalidVmConfig() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class UnsupportedGuest : InvalidVmConfig {
        
        /// <summary>
        /// Guest OS identifier as a plain string, written after the inherited property element.
        /// </summary>
        public string unsupportedGuestOS;
        
        public UnsupportedGuest() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidDeviceBacking))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MissingController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceNotFound))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DisallowedDiskModeChange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidDeviceOperation))]
    public partial class InvalidDeviceSpec : InvalidVmConfig {
        
        /// <summary>
        /// An int with no Specified flag, so it is always written: a fault built without setting it
        /// reports 0. It is inherited by the five device-spec subclasses.
        /// </summary>
        public int deviceIndex;
        
        public InvalidDeviceSpec() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InvalidDeviceBacking : InvalidDeviceSpec {
        
        /// <summary>
        /// Field-free; the fault carries only the inherited property and deviceIndex.
        /// </summary>
        public InvalidDeviceBacking() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class MissingController : InvalidDeviceSpec {
        
        /// <summary>
        /// Field-free; it does not name the missing controller.
        /// </summary>
        public MissingController() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class DisallowedDiskModeChange : InvalidDeviceSpec {
        
        /// <summary>
        /// Field-free; inherits property and deviceIndex.
        /// </summary>
        public DisallowedDiskModeChange() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InvalidController : InvalidDeviceSpec {
        
        /// <summary>
        /// Always written as an int; 0 when not set, since there is no Specified flag.
        /// </summary>
        public int controllerKey;
        
        public InvalidController() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InvalidDeviceOperation : InvalidDeviceSpec {
        
        /// <summary>
        /// Optional enum: it is written only when badOpSpecified is true. Setting badOp alone
        /// leaves it out of the XML.
        /// </summary>
        public VirtualDeviceConfigSpecOperation badOp;
        
        /// <summary>
        /// XmlSerializer's XSpecified convention: the serializer reads this flag to decide whether
        /// to write badOp, and sets it to true when a badOp element is read. XmlIgnore keeps the
        /// flag itself out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool badOpSpecified;
        
        /// <summary>
        /// Optional in the same way, governed by badFileOpSpecified. Either operation field, both
        /// or neither may be present.
        /// </summary>
        public VirtualDeviceConfigSpecFileOperation badFileOp;
        
        /// <summary>
        /// Must be set to true alongside badFileOp for the value to be sent; after reading it is
        /// false if the element was absent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool badFileOpSpecified;
        
        public InvalidDeviceOperation() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class DeviceNotFound : InvalidDeviceSpec {
        
        /// <summary>
        /// Field-free; the missing device is given only through the inherited deviceIndex.
        /// </summary>
        public DeviceNotFound() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class TooManyDevices : InvalidVmConfig {
        
        /// <summary>
        /// Derives from InvalidVmConfig directly, so it has property but no deviceIndex.
        /// </summary>
        public TooManyDevices() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InvalidLocale : VimFault {
        
        /// <summary>
        /// InvalidLocale, NoDiskFound and Timedout derive straight from VimFault and carry no
        /// fields.
        /// </summary>
        public InvalidLocale() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class NoDiskFound : VimFault {
        
        public NoDiskFound() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class Timedout : VimFault {
        
        /// <summary>
        /// Field-free fault.
        /// </summary>
        public Timedout() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoActiveHostInCluster))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidPowerState))]
    public partial class InvalidState : VimFault {
        
        /// <summary>
        /// Base for the two state faults below; it carries nothing itself.
        /// </summary>
        public InvalidState() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class NoActiveHostInCluster : InvalidState {
        
        /// <summary>
        /// The compute resource that has no active host, as a managed object reference.
        /// </summary>
        public ManagedObjectReference computeResource;
        
        public NoActiveHostInCluster() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class InvalidPowerState : InvalidState {
        
        /// <summary>
        /// Optional: written only when requestedStateSpecified is true, and left unset on read when
        /// the element is missing.
        /// </summary>
        public VirtualMachinePowerState requestedState;
        
        /// <summary>
        /// XSpecified flag for requestedState, following the same convention as in
        /// InvalidDeviceOperation.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requestedStateSpecified;
        
        /// <summary>
        /// Has no Specified flag, unlike requestedState, so it is always written. If never
        /// assigned, it holds the enum's zero-valued member.
        /// </summary>
        public VirtualMachinePowerState existingState;
        
        public InvalidPowerState() {
        }
    }
    
    // The list names both direct MigrationFault subclasses and the five VMotionInterfaceIssue
    // subclasses one level down, so a serializer built for MigrationFault can handle each of them.
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DisallowedMigrationDeviceAttached))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionProtocolIncompatible))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionInterfaceIssue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionLinkCapacityLow))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionNotLicensed))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatacenterMismatch))]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WillModifyConfigCpuRequirements))]
    public partial class MigrationFault : VimFault {
        
        public MigrationFault() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class DisallowedMigrationDeviceAttached : MigrationFault {
        
        /// <summary>
        /// Wraps the underlying cause as a nested fault object.
        /// </summary>
        public LocalizedMethodFault fault;
        
        public DisallowedMigrationDeviceAttached() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VMotionProtocolIncompatible : MigrationFault {
        
        /// <summary>
        /// Field-free migration fault.
        /// </summary>
        public VMotionProtocolIncompatible() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionNotConfigured))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionLinkCapacityLow))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionNotLicensed))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionLinkDown))]
    public partial class VMotionInterfaceIssue : MigrationFault {
        
        /// <summary>
        /// bool with no Specified flag, always written; it tells whether the failing side is the
        /// source host. failedHost names the host as a string.
        /// </summary>
        public bool atSourceHost;
        
        public string failedHost;
        
        public VMotionInterfaceIssue() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VMotionLinkCapacityLow : VMotionInterfaceIssue {
        
        /// <summary>
        /// Network name; VMotionLinkDown declares its own network field, since
        /// VMotionInterfaceIssue does not hold one.
        /// </summary>
        public string network;
        
        public VMotionLinkCapacityLow() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VMotionNotLicensed : VMotionInterfaceIssue {
        
        /// <summary>
        /// Carries only the inherited atSourceHost and failedHost.
        /// </summary>
        public VMotionNotLicensed() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VMotionNotSupported : VMotionInterfaceIssue {
        
        /// <summary>
        /// Carries only the inherited atSourceHost and failedHost.
        /// </summary>
        public VMotionNotSupported() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VMotionNotConfigured : VMotionInterfaceIssue {
        
        /// <summary>
        /// Carries only the inherited atSourceHost and failedHost.
        /// </summary>
        public VMotionNotConfigured() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class VMotionLinkDown : VMotionInterfaceIssue {
        
        /// <summary>
        /// Separate declaration from VMotionLinkCapacityLow.network; the two are not shared through
        /// a base.
        /// </summary>
        public string network;
        
        public VMotionLinkDown() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class SuspendedRelocateNotSupported : MigrationFault {
        
        /// <summary>
        /// Field-free migration fault.
        /// </summary>
        public SuspendedRelocateNotSupported() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class SnapshotRevertIssue : MigrationFault {
        
        /// <summary>
        /// Name of the snapshot involved; null omits the element.
        /// </summary>
        public string snapshotName;
        
        /// <summary>
        /// The C# keyword event is escaped with @ and mapped back to the element name event. Each
        /// array item becomes its own event element with no wrapper. An item whose runtime type is
        /// derived from Event is written with an xsi:type, which the serializer can do only for
        /// types made known to it through XmlInclude.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("event")]
        public Event[] @event;
        
        /// <summary>
        /// Always written as a bool; false when not set.
        /// </summary>
        public bool errors;
        
        public SnapshotRevertIssue() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class MismatchedNetworkPolicies : MigrationFault {
        
        /// <summary>
        /// Same three field names and types as CannotAccessVmDevice, but this class sits under
        /// MigrationFault and is unrelated to that tree; code must read each type separately.
        /// </summary>
        public string device;
        
        public string backing;
        
        public bool connected;
        
        public MismatchedNetworkPolicies() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class NoGuestHeartbeat : MigrationFault {
        
        /// <summary>
        /// Field-free migration fault.
        /// </summary>
        public NoGuestHeartbeat() {
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class SnapshotCopyNotSupported : MigrationFault {
        
        /// <summary>
        /// Field-free migration fault.
        /// </summary>
        public SnapshotCopyNotSupported() {
        }
    }
}
