/*
 * Base of the metric series types. XmlInclude lets a series element be read as PerfMetricSeriesCSV
 * or PerfMetricIntSeries by xsi:type, and each keeps the inherited id.
 */
namespace VimApi {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfMetricSeriesCSV))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerfMetricIntSeries))]
    public partial class PerfMetricSeries : DynamicData {
        
        public PerfMetricId id;
    }
}
