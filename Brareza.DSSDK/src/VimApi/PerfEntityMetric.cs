namespace VimApi {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim2")]
    public partial class PerfEntityMetric : PerfEntityMetricBase {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sampleInfo")]
        public PerfSampleInfo[] sampleInfo;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("value")]
        public PerfMetricSeries[] value;
    }
}
