/*
 * Maps a straight line element between a Start and an End point, with Feature children and
 * descriptive attributes such as direction, length and start station.
 */
namespace LandXmlLib.LandXMLClasses.Geometry.Lines
{
    using LandXmlLib.LandXMLClasses.Alignments.CrossSections.Enums;
    using LandXmlLib.LandXMLClasses.Enums;
    using LandXmlLib.LandXMLClasses.Feature;
    using System;
    using Xml = System.Xml.Serialization;

    [Serializable]
    [Xml.XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [Xml.XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThrough()]
    public class Line
    {
        /// <summary>
        /// The element names Start and End come from the property names. A null point is left out
        /// of the output.
        /// </summary>
        [Xml.XmlElement]
        public Points.PointType Start { get; set; }

        [Xml.XmlElement]
        public Points.PointType End { get; set; }

        [Xml.XmlElement("Feature")]
        public LandXMLClasses.Feature.Feature[] Feature { get; set; }

        [Xml.XmlAttribute("desc")]
        public string Description { get; set; }

        /// <summary>
        /// Dir, Length and StaStart are doubles with no Specified companion, so each is written
        /// even when left at 0.
        /// </summary>
        [Xml.XmlAttribute("dir")]
        public double Dir { get; set; }

        [Xml.XmlAttribute("length")]
        public double Length { get; set; }

        [Xml.XmlAttribute("name")]
        public string Name { get; set; }

        [Xml.XmlAttribute("staStart")]
        public double StaStart { get; set; }

        [Xml.XmlAttribute("state")]
        public StateType State { get; set; }

        [Xml.XmlAttribute("oID")]
        public string OId { get; set; }

        [Xml.XmlAttribute("note")]
        public string Note { get; set; }
    }
}
