/*
 * Declares the value sets used by the urn:vma1 XML types. XmlSerializer reads and writes each
 * member by its exact name, so renaming one changes the XML it accepts and produces. The integer
 * behind each member counts up from 0 in declaration order.
 */
using System.Xml.Serialization;

namespace VMware.vma 
{
  /// <summary>
  /// The XmlType attribute, repeated on each enum, places the type in the urn:vma1 XML namespace.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
  public enum Autostart {
    /// <summary>
    /// none is 0, so an Autostart field that is never assigned reads as none.
    /// </summary>
    none,
    poweron,
    softpoweron,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
  public enum Autostop {
    poweroff,
    softpoweroff,
    suspend,
    softsuspend,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
  public enum ChangeOp {
    edit,
    ins,
    del,
    repl,
    move,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
  public enum DiskAdapterType {
    busLogic,
    lsiLogic,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
  public enum DiskControllerType {
    scsi,
    ide,
    floppy,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
  public enum DiskDeviceAccessType {
    partition,
    wholeDisk,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
  public enum DiskKind {
    device,
    file,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
  public enum EventKind {
    alert,
    error,
    warning,
    info,
    user,
  }
    
  /// <summary>
  /// These members are PascalCase while most others here are lower case; since the XML text is the
  /// member name, the casing must stay as declared.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
  public enum FaultKind {
    AlreadyExists,
    BadName,
    BadParameter,
    BadRequest,
    BadState,
    ChangeConflict,
    HandleFault,
    Interrupted,
    NoResources,
    NotApplicable,
    NotDirectory,
    NotFound,
    OperationFailed,
    PermissionDenied,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
  public enum HandleFaultKind {
    Canceled,
    BadVersion,
    Unauthorized,
    ObsoleteHandle,
    BadHandle,
  }
    
  /// <summary>
  /// low, normal and high are 0, 1 and 2, so comparing the values ranks them in that order.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
  public enum Level {
    low,
    normal,
    high,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
  public enum PerfStatType {
    cpu,
    net,
    disk,
    floppy,
    cd,
    device,
    memory,
    vcpu,
    vnet,
    vdisk,
    vfloppy,
    vcd,
    vdevice,
    vmmemory,
    vmcpu,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
  public enum TaskRunState {
    scheduled,
    starting,
    running,
    completed,
    failed,
    killed,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
  public enum VirtualDiskMode {
    persistent,
    undoable,
    nonpersistent,
    append,
    independentPersistent,
    independentNonpersistent,
  }
    
  /// <summary>
  /// VimApi also declares this name with different members, so code that imports both namespaces
  /// must qualify it.
  /// </summary>
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
  public enum VirtualMachineToolsStatus {
    none,
    old,
    ok,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
  public enum VirtualNetworkAddressType {
    none,
    manual,
    generated,
    assigned,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
  public enum VirtualNetworkEmulation {
    vlance,
    vmxnet,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
  public enum VirtualNetworkMode {
    bridged,
    custom,
    hostOnly,
    monitor,
    nat,
    vmkernel,
  }
    
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
  public enum Weekday {
    /// <summary>
    /// sunday is 0, matching System.DayOfWeek.Sunday, so both enums give each day the same number.
    /// </summary>
    sunday,
    monday,
    tuesday,
    wednesday,
    thursday,
    friday,
    saturday,
  }

}
