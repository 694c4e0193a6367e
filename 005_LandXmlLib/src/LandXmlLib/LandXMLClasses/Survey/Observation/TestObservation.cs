using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Survey.Observation
{
    /// <remarks/>
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    public class TestObservation : RawObservationType
    {
        /// <remarks/>
        [XmlAttribute("setup1RodA")]
        public double Setup1RodA { get; set; }

        /// <remarks/>
        [XmlAttribute("setup1RodB")]
        public double Setup1RodB { get; set; }

        /// <remarks/>
        [XmlAttribute("setup2RodA")]
        public double Setup2RodA { get; set; }

        /// <remarks/>
        [XmlAttribute("setup2RodB")]
        public double Setup2RodB { get; set; }
    }
}
