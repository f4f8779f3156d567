/*
 * Holds a compute resource's summary figures as XmlSerializer data in the urn:vim2 namespace.
 * ClusterComputeResourceSummary adds two cluster counters, and the XmlInclude on the base lets a
 * field typed ComputeResourceSummary hold either class, chosen by xsi:type.
 */
namespace VimApi {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterComputeResourceSummary))]
    public partial class ComputeResourceSummary : DynamicData {
        
        public int totalCpu;
        
        public long totalMemory;

        /// <summary>
        /// Declared short, so it holds at most 32767. numCpuThreads below has the same range.
        /// </summary>
        public short numCpuCores;

        public short numCpuThreads;

        public int effectiveCpu;

        public long effectiveMemory;

        public int numHosts;

        public int numEffectiveHosts;
        
        public ManagedEntityStatus overallStatus;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class ClusterComputeResourceSummary : ComputeResourceSummary {
        
        public int currentFailoverLevel;
        
        public int numVmotions;
    }
}
