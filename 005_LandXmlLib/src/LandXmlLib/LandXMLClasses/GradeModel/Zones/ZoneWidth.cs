/*
 * Maps a width zone over a station range, with a width at its start and a width at its end. Its
 * Feature children are held in Items.
 */
namespace LandXmlLib.LandXMLClasses.GradeModel.Zones
{
    using LandXmlLib.LandXMLClasses.Alignments.CrossSections.Enums;
    using LandXmlLib.LandXMLClasses.Enums;
    using LandXmlLib.LandXMLClasses.Feature;
    using LandXmlLib.LandXMLClasses.GradeModel.Zones.Enums;
    using System;
    using Xml = System.Xml.Serialization;

    [Serializable()]
    [Xml.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [Xml.XmlRootAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ZoneWidth {

        /// <summary>
        /// Holds only Feature elements, despite the name.
        /// </summary>
        [Xml.XmlElementAttribute("Feature")]
        public LandXMLClasses.Feature.Feature[] Items { get; set; }

        [Xml.XmlAttributeAttribute("staStart")]
        public double StaStart { get; set; }

        [Xml.XmlAttributeAttribute("staEnd")]
        public double StaEnd { get; set; }

        /// <summary>
        /// All four doubles are always written, as 0 when unset, since none has a Specified flag.
        /// </summary>
        [Xml.XmlAttributeAttribute("startWidth")]
        public double StartWidth { get; set; }

        [Xml.XmlAttributeAttribute("endWidth")]
        public double EndWidth { get; set; }
    }
}
