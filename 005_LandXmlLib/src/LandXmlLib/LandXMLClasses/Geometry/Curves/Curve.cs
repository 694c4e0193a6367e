/*
 * Maps a curve element for XmlSerializer. Its Start, Center, End and PI points and its Feature
 * children share one object array. Because four of those names map to the same PointType, the
 * element name for each entry comes from a parallel enum array. The numeric and enum attributes
 * describe the curve's geometry and are written whether or not they were set.
 */
namespace LandXmlLib.LandXMLClasses.Geometry.Curves
{
    using LandXmlLib.LandXMLClasses.Alignments.CrossSections.Enums;
    using LandXmlLib.LandXMLClasses.Enums;
    using LandXmlLib.LandXMLClasses.Feature;
    using LandXmlLib.LandXMLClasses.Geometry.Curves.Enums;
    using LandXmlLib.LandXMLClasses.Geometry.Points;
    using System;
    using Xml = System.Xml.Serialization;

    [Serializable()]
    [Xml.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [Xml.XmlRootAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Curve {

        /// <summary>
        /// Items and ItemsElementName must be the same length and in the same order: entry i of
        /// ItemsElementName names the element written for Items[i]. For example, a PointType paired
        /// with the Center member is written as a Center element. On reading, the serializer fills
        /// both arrays in step.
        /// </summary>
        [Xml.XmlElementAttribute("Center", typeof(PointType))]
        [Xml.XmlElementAttribute("End", typeof(PointType))]
        [Xml.XmlElementAttribute("Feature", typeof(LandXMLClasses.Feature.Feature))]
        [Xml.XmlElementAttribute("PI", typeof(PointType))]
        [Xml.XmlElementAttribute("Start", typeof(PointType))]
        [Xml.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items { get; set; }

        /// <summary>
        /// XmlIgnore keeps this array out of the XML itself; it exists only as the choice
        /// identifier that Items points to.
        /// </summary>
        [Xml.XmlElementAttribute("ItemsElementName")]
        [Xml.XmlIgnoreAttribute()]
        public CurveItemsType[] ItemsElementName { get; set; }

        [Xml.XmlAttributeAttribute("rot")]
        public RotType Rot { get; set; }

        [Xml.XmlAttributeAttribute("chord")]
        public double Chord { get; set; }

        [Xml.XmlAttributeAttribute("crvType")]
        public CurveType CurveType { get; set; }

        [Xml.XmlAttributeAttribute("delta")]
        public double Delta { get; set; }

        [Xml.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }

        [Xml.XmlAttributeAttribute("dirEnd")]
        public double DirEnd { get; set; }

        [Xml.XmlAttributeAttribute("dirStart")]
        public double DirStart { get; set; }

        [Xml.XmlAttributeAttribute("external")]
        public double External { get; set; }

        [Xml.XmlAttributeAttribute("length")]
        public double Length { get; set; }

        [Xml.XmlAttributeAttribute("midOrd")]
        public double MidOrd { get; set; }

        [Xml.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [Xml.XmlAttributeAttribute("radius")]
        public double Radius { get; set; }

        [Xml.XmlAttributeAttribute("staStart")]
        public double StaStart { get; set; }

        [Xml.XmlAttributeAttribute("state")]
        public StateType State { get; set; }

        [Xml.XmlAttributeAttribute("tangent")]
        public double Tangent { get; set; }

        [Xml.XmlAttributeAttribute()]
        public string oID { get; set; }

        [Xml.XmlAttributeAttribute("note")]
        public string Note { get; set; }
    }
}
