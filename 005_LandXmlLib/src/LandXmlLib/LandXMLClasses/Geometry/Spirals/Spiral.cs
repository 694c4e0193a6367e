/*
 * Maps a transition spiral element for XmlSerializer. Its Start, PI and End points share one
 * PointType array, whose element names come from a parallel enum array, and Feature children sit
 * in their own array. A long list of double and enum attributes gives the spiral's radii, length,
 * directions, offsets and tangents. Every double and enum attribute is written whether or not it
 * was set.
 */
namespace LandXmlLib.LandXMLClasses.Geometry.Spirals
{
    using LandXmlLib.LandXMLClasses.Alignments.CrossSections.Enums;
    using LandXmlLib.LandXMLClasses.Enums;
    using LandXmlLib.LandXMLClasses.Feature;
    using LandXmlLib.LandXMLClasses.Geometry.Curves.Enums;
    using LandXmlLib.LandXMLClasses.Geometry.Points;
    using LandXmlLib.LandXMLClasses.Geometry.Spirals.Enums;
    using System;
    using Xml = System.Xml.Serialization;

    [Serializable()]
    [Xml.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [Xml.XmlRootAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Spiral {

        /// <summary>
        /// All three element names map to PointType, so the type alone cannot pick the name.
        /// ItemsElementName[i] names the element for Items[i], and the two arrays must match in
        /// length and order.
        /// </summary>
        [Xml.XmlElementAttribute("End", typeof(PointType))]
        [Xml.XmlElementAttribute("PI", typeof(PointType))]
        [Xml.XmlElementAttribute("Start", typeof(PointType))]
        [Xml.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public PointType[] Items { get; set; }

        /// <summary>
        /// Ignored as XML content; used only as the choice identifier for Items.
        /// </summary>
        [Xml.XmlElementAttribute("ItemsElementName")]
        [Xml.XmlIgnoreAttribute()]
        public SpiralItemsType[] ItemsElementName { get; set; }

        [Xml.XmlElementAttribute("Feature")]
        public LandXMLClasses.Feature.Feature[] Feature { get; set; }

        [Xml.XmlAttributeAttribute("length")]
        public double Length { get; set; }

        /// <summary>
        /// RadiusEnd and RadiusStart are plain doubles, so each always holds a number and is always
        /// written; neither can be left out.
        /// </summary>
        [Xml.XmlAttributeAttribute("radiusEnd")]
        public double RadiusEnd { get; set; }

        [Xml.XmlAttributeAttribute("radiusStart")]
        public double RadiusStart { get; set; }

        [Xml.XmlAttributeAttribute("rot")]
        public RotType Rot { get; set; }

        [Xml.XmlAttributeAttribute("spiType")]
        public SpiralType SpiralType { get; set; }

        [Xml.XmlAttributeAttribute("chord")]
        public double Chord { get; set; }

        [Xml.XmlAttributeAttribute("constant")]
        public double Constant { get; set; }

        [Xml.XmlAttributeAttribute("desc")]
        public string Description { get; set; }

        [Xml.XmlAttributeAttribute("dirEnd")]
        public double DirEnd { get; set; }

        [Xml.XmlAttributeAttribute("dirStart")]
        public double DirStart { get; set; }

        [Xml.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [Xml.XmlAttributeAttribute("theta")]
        public double Theta { get; set; }

        [Xml.XmlAttributeAttribute("totalY")]
        public double TotalY { get; set; }

        [Xml.XmlAttributeAttribute("totalX")]
        public double TotalX { get; set; }

        [Xml.XmlAttributeAttribute("staStart")]
        public double StaStart { get; set; }

        [Xml.XmlAttributeAttribute("state")]
        public StateType State { get; set; }

        [Xml.XmlAttributeAttribute("tanLong")]
        public double TanLong { get; set; }

        [Xml.XmlAttributeAttribute("tanShort")]
        public double TanShort { get; set; }

        [Xml.XmlAttributeAttribute]
        public string oID { get; set; }
    }
}
