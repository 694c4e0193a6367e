/*
 * Maps a named group of coordinate-geometry points that can nest further groups of the same type,
 * forming a tree. Each group also carries Feature children and group attributes.
 */
namespace LandXmlLib.LandXMLClasses.Geometry.Points
{
    using LandXmlLib.LandXMLClasses.Enums;
    using LandXmlLib.LandXMLClasses.Feature;
    using System;
    using Xml = System.Xml.Serialization;

    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [Xml.XmlTypeAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public class CgPoints
    {
        [Xml.XmlElementAttribute("CgPoint")]
        public CgPoint[] CgPoint { get; set; }

        /// <summary>
        /// Each nested group is written as a CgPoints child element directly under this one, with
        /// no wrapping array element. A null array writes none.
        /// </summary>
        [Xml.XmlElementAttribute("CgPoints")]
        public CgPoints[] CgPoints1 { get; set; }

        [Xml.XmlElementAttribute("Feature")]
        public LandXMLClasses.Feature.Feature[] Feature { get; set; }

        [Xml.XmlAttributeAttribute("desc")]
        public string Description { get; set; }

        [Xml.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [Xml.XmlAttributeAttribute("state")]
        public StateType State { get; set; }

        [Xml.XmlAttributeAttribute("code")]
        public string Code { get; set; }

        /// <summary>
        /// Held as a string, although the schema declares it positiveInteger.
        /// </summary>
        [Xml.XmlAttributeAttribute(AttributeName = "zoneNumber", DataType = "positiveInteger")]
        public string ZoneNumber { get; set; }

        [Xml.XmlAttributeAttribute("DTMAttribute")]
        public DTMAttributeType DTMAttribute { get; set; }
    }
}
