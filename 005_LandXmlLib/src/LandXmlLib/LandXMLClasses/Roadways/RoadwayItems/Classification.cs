/*
 * Maps the LandXML Classification element, which tags a station range with a functional road class
 * and optional Feature children.
 */
using System;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;

namespace LandXmlLib.LandXMLClasses.Roadways.RoadwayItems.Classification
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Classification
    {
        /// <summary>
        /// Feature children, kept in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public Feature.Feature[] Items { get; set; }
        /// <summary>
        /// Start of the range; written on every save and 0 when absent on read.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("staStart")]
        public double StaStart { get; set; }
        /// <summary>
        /// End of the range, handled like StaStart; no check keeps it at or after the start.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("staEnd")]
        public double StaEnd { get; set; }
        /// <summary>
        /// The attribute text must match a name declared by FunctionalClassType, or reading throws
        /// InvalidOperationException.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("functionalClass")]
        public FunctionalClassType FunctionalClass { get; set; }
    }
}
