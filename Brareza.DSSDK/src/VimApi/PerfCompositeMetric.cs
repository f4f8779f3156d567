/*
 * Classes that carry performance samples as urn:vim2 XML data. PerfCompositeMetric groups one
 * parent entity's metrics with those of its child entities. Each entity's metrics use a
 * PerfEntityMetricBase subclass, and each series uses a PerfMetricSeries subclass (a long array or
 * a CSV string). XmlSerializer picks the class per element from its xsi:type, using the XmlInclude
 * lists.
 */
namespace VimApi {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class PerfCompositeMetric : DynamicData {

        /// <summary>
        /// Typed as the base class, so the XmlInclude entries on PerfEntityMetricBase decide
        /// whether a PerfEntityMetric or a PerfEntityMetricCSV instance is created here and in
        /// childEntity.
        /// </summary>
        public PerfEntityMetricBase entity;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("childEntity")]
        public PerfEntityMetricBase[] childEntity;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfEntityMetric))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfEntityMetricCSV))]
    public partial class PerfEntityMetricBase : DynamicData {

        public ManagedObjectReference entity;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class PerfEntityMetricCSV : PerfEntityMetricBase {
        
        public string sampleInfoCSV;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("value")]
        public PerfMetricSeriesCSV[] value;
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class PerfMetricSeriesCSV : PerfMetricSeries {
        
        public string value;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class PerfMetricId : DynamicData {
        
        /// <summary>
        /// An int with no Specified companion, so it is always written, as 0 when never set.
        /// instance is a string and is left out when null.
        /// </summary>
        public int counterId;
        
        public string instance;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class PerfMetricIntSeries : PerfMetricSeries {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("value")]
        public long[] value;
    }
}
