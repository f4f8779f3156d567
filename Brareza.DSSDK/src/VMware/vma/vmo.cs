/*
 * Declares XML-serializable data classes in the urn:vma1 namespace for tasks, schedules,
 * recurrence settings and service statistics. Each XmlIgnore bool named after another field plus
 * Specified follows the XmlSerializer convention: the paired field is written only when the flag
 * is true, and reading that element sets the flag. Fields with no such flag, such as
 * Task.allowCancel and queueTime, are always written.
 */
namespace VMware.vma {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class Task {
        
        public string operationName;
        
        public string cause;
        
        public string schedule;
        
        /// <summary>
        /// Setting schedule without also setting scheduleSpecified to true leaves it out of the
        /// serialized output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scheduleSpecified;
        
        public string entity;
        
        public string eventCollector;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventCollectorSpecified;
        
        public VMware.vma.TaskRunState currentState;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentStateSpecified;
        
        /// <summary>
        /// Because of percentCompletedSpecified, a value of 0 and an absent value can be told
        /// apart.
        /// </summary>
        public float percentCompleted;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool percentCompletedSpecified;
        
        public VMware.vma.FaultInfo faultReturn;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faultReturnSpecified;
        
        public bool allowCancel;
        
        /// <summary>
        /// queueTime has no Specified flag, so its default DateTime is written even when it was
        /// never set.
        /// </summary>
        public System.DateTime queueTime;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class TaskSchedule {
        
        public string name;
        
        public bool enabled;
        
        public string entity;
        
        /// <summary>
        /// recurrence is typed object, so XmlSerializer can write it only when its runtime type is
        /// one the serializer knows.
        /// </summary>
        public object recurrence;
        
        public string eventCollector;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventCollectorSpecified;
        
        public System.DateTime nextRun;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextRunSpecified;
        
        public System.DateTime lastRun;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastRunSpecified;
        
        public VMware.vma.TaskRunState currentState;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentStateSpecified;
        
        public VMware.vma.FaultInfo faultReturn;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faultReturnSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class TaskScheduleSpec {
        
        public string name;
        
        public string operationName;
        
        /// <summary>
        /// XmlElement on the array writes each KeyedValue as its own parameter element, with no
        /// wrapping element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("parameter")]
        public VMware.vma.KeyedValue[] parameter;
        
        public object recurrence;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class OneTimeTask {
        
        public System.DateTime runTime;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class AfterStartupTask {
        
        public int delay;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class HourlyTask {
        
        public int minutes;
        
        public int interval;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class DailyTask {
        
        public int hours;
        
        public int minutes;
        
        public int interval;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class WeeklyTask {
        
        public int hours;
        
        public int minutes;
        
        [System.Xml.Serialization.XmlElementAttribute("dayOfWeek")]
        public VMware.vma.Weekday[] dayOfWeek;
        
        public int interval;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class MonthlyTask {
        
        public int hours;
        
        public int minutes;
        
        public int interval;
        
        /// <summary>
        /// day, week and dayOfWeek each have their own Specified flag, while hours, minutes and
        /// interval are always written.
        /// </summary>
        public int day;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool daySpecified;
        
        public int week;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weekSpecified;
        
        public VMware.vma.Weekday dayOfWeek;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dayOfWeekSpecified;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class ServiceStat {
        
        /// <summary>
        /// None of these counters or averages has a Specified flag, so each is always written.
        /// </summary>
        public long totalSuccessfulOps;
        
        public long totalFailedOps;
        
        public float oneMinAverageOpsPerSec;
        
        public float fiveMinAverageOpsPerSec;
        
        public float fifteenMinAverageOpsPerSec;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class OperationsStats {
        
        /// <summary>
        /// Each OpStat appears as a repeated opstat element directly inside OperationsStats.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("opstat")]
        public VMware.vma.OpStat[] opstat;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vma1")]
    public class OpStat {
        
        public string key;
        
        public long totalSuccessfulOps;
        
        public long totalFailedOps;
        
        public float averageResponseTime;
    }
}
