/*
 * Maps an irregular line element: start and end points and a single point-list text element that
 * is either two- or three-dimensional. It also carries Feature children and descriptive
 * attributes. The point list is kept as an unparsed string.
 */
namespace LandXmlLib.LandXMLClasses.Geometry.Lines
{
    using LandXmlLib.LandXMLClasses.Alignments.CrossSections.Enums;
    using LandXmlLib.LandXMLClasses.Enums;
    using LandXmlLib.LandXMLClasses.Feature;
    using LandXmlLib.LandXMLClasses.Geometry.Points;
    using LandXmlLib.LandXMLClasses.Geometry.Points.Enums;
    using System;
    using Xml = System.Xml.Serialization;

    [Serializable()]
    [Xml.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [Xml.XmlRootAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class IrregularLine {

        /// <summary>
        /// With no attribute, the element name defaults to the property name, so these are written
        /// as Start and End.
        /// </summary>
        public PointType Start { get; set; }

        public PointType End { get; set; }

        /// <summary>
        /// Both element names map to string, so the serializer cannot tell them apart by type.
        /// ItemElementName decides whether Item is written as PntList2D or PntList3D.
        /// </summary>
        [Xml.XmlElementAttribute("PntList2D", typeof(string))]
        [Xml.XmlElementAttribute("PntList3D", typeof(string))]
        [Xml.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item { get; set; }

        [Xml.XmlIgnoreAttribute()]
        public PointDType ItemElementName { get; set; }

        [Xml.XmlElementAttribute("Feature")]
        public LandXMLClasses.Feature.Feature[] Feature { get; set; }

        [Xml.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }

        [Xml.XmlAttributeAttribute("dir")]
        public double Dir { get; set; }

        [Xml.XmlAttributeAttribute("length")]
        public double Length { get; set; }

        [Xml.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [Xml.XmlAttributeAttribute("staStart")]
        public double StaStart { get; set; }

        [Xml.XmlAttributeAttribute("state")]
        public StateType State { get; set; }

        [Xml.XmlAttributeAttribute("oID")]
        public string OId { get; set; }

        [Xml.XmlAttributeAttribute("source")]
        public string Source { get; set; }

        [Xml.XmlAttributeAttribute("note")]
        public string Note { get; set; }
    }
}
