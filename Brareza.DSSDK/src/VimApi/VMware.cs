/*
 * Declares the enums used by the urn:vim2 XML types. XmlSerializer writes each member as its
 * declared name, so the names must stay as they are. The integer behind each member counts up from
 * 0 in declaration order, and that integer is what code sees when it compares or stores values.
 */
using System;
using System.Xml.Serialization;

namespace VimApi 
{

  /// <summary>
  /// Every enum here carries the urn:vim2 XmlType namespace, which separates these types from the
  /// urn:vma1 ones in VMware.vma.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum ArrayUpdateOperation {
    /// <summary>
    /// The @ prefix only marks a verbatim identifier; the member's name, and so its XML text, is
    /// still add.
    /// </summary>
    @add,
    remove,
    edit,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum AutoStartWaitHeartbeatSetting {
    yes,
    no,
    systemDefault,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum CustomizationLicenseDataMode {
    perServer,
    perSeat,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum CustomizationNetBIOSMode {
    enableNetBIOSViaDhcp,
    enableNetBIOS,
    disableNetBIOS,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum DasVmPriority {
    disabled,
    low,
    medium,
    high,
  }
    
  /// <summary>
  /// Inside VimApi this DayOfWeek hides System.DayOfWeek despite the using System at the top; a
  /// file elsewhere that imports both namespaces gets an ambiguity error on the bare name.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum DayOfWeek {
    /// <summary>
    /// Unlike System.DayOfWeek members these are lower case, but sunday is still 0, so the numbers
    /// line up.
    /// </summary>
    sunday,
    monday,
    tuesday,
    wednesday,
    thursday,
    friday,
    saturday,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum DrsBehavior {
    manual,
    partiallyAutomated,
    fullyAutomated,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum EventFilterSpecRecursionOption {
    self,
    children,
    all,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum FibreChannelPortType {
    fabric,
    loop,
    pointToPoint,
    unknown,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum HostFirewallRuleDirection {
    inbound,
    outbound,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum HostSystemConnectionState {
    connected,
    notResponding,
    disconnected,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum LicenseFeatureInfoState {
    enabled,
    disabled,
    optional,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum LicenseReservationInfoState {
    notUsed,
    noLicense,
    unlicensedUse,
    licensed,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum ManagedEntityStatus {
    /// <summary>
    /// gray is 0, so a ManagedEntityStatus field that is never assigned reads as gray rather than
    /// green.
    /// </summary>
    gray,
    green,
    yellow,
    red,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum MetricAlarmOperator {
    isAbove,
    isBelow,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum ObjectUpdateKind {
    modify,
    enter,
    leave,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum PerfStatsType {
    absolute,
    delta,
    rate,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum PerfSummaryType {
    average,
    maximum,
    minimum,
    latest,
    summation,
    none,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum PropertyChangeOp {
    @add,
    remove,
    assign,
    indirectRemove,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum SharesLevel {
    low,
    normal,
    high,
    custom,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum StateAlarmOperator {
    isEqual,
    isUnequal,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum TaskFilterSpecRecursionOption {
    self,
    children,
    all,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum TaskFilterSpecTimeOption {
    queuedTime,
    startedTime,
    completedTime,
  }
    
  /// <summary>
  /// Only success and error follow running; queued, at 0, is what an unassigned field holds.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum TaskInfoState {
    queued,
    running,
    success,
    error,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum VirtualDeviceConfigSpecFileOperation {
    create,
    destroy,
    replace,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum VirtualDeviceConfigSpecOperation {
    @add,
    remove,
    edit,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum VirtualMachineConnectionState {
    connected,
    disconnected,
    orphaned,
    inaccessible,
    invalid,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum VirtualMachineMovePriority {
    lowPriority,
    highPriority,
    defaultPriority,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum VirtualMachinePowerState {
    /// <summary>
    /// poweredOff is 0, so an unassigned power-state field reads as powered off.
    /// </summary>
    poweredOff,
    poweredOn,
    suspended,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum VirtualMachineRelocateTransformation {
    flat,
    sparse,
  }
    
  /// <summary>
  /// Shares its name with VMware.vma.VirtualMachineToolsStatus but not its members: a numeric cast
  /// would turn toolsOld (2) into ok (2), and toolsOk (3) into a value with no member.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum VirtualMachineToolsStatus {
    toolsNotInstalled,
    toolsNotRunning,
    toolsOld,
    toolsOk,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum VirtualSCSISharing {
    noSharing,
    virtualSharing,
    physicalSharing,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
  public enum WeekOfMonth {
    /// <summary>
    /// first is 0, so each number is one less than its ordinal, and last takes 4.
    /// </summary>
    first,
    second,
    third,
    fourth,
    last,
  }
}
