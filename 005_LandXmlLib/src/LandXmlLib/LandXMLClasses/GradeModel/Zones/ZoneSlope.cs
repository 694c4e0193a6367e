/*
 * Maps a slope zone over a station range. It holds a vertical value and its type at each end, plus
 * parabolic start and end stations. Its Feature children are held in Items.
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
    public class ZoneSlope {

        [Xml.XmlElementAttribute("Feature")]
        public LandXMLClasses.Feature.Feature[] Items { get; set; }

        [Xml.XmlAttributeAttribute("staStart")]
        public double StaStart { get; set; }

        [Xml.XmlAttributeAttribute("staEnd")]
        public double StaEnd { get; set; }

        /// <summary>
        /// Each end has its own value and its own ZoneVerticalType, stored as separate attributes,
        /// so the start and the end may use different types.
        /// </summary>
        [Xml.XmlAttributeAttribute("startVertValue")]
        public double StartVertValue { get; set; }

        [Xml.XmlAttributeAttribute("startVertType")]
        public Enums.ZoneVerticalType StartVertType { get; set; }

        [Xml.XmlAttributeAttribute("endVertValue")]
        public double EndVertValue { get; set; }

        [Xml.XmlAttributeAttribute("endVertType")]
        public Enums.ZoneVerticalType EndVertType { get; set; }

        /// <summary>
        /// The parabolic stations are plain doubles and are always written, as 0 when unset.
        /// </summary>
        [Xml.XmlAttributeAttribute("parabolicStartStation")]
        public double ParabolicStartStation { get; set; }

        [Xml.XmlAttributeAttribute("parabolicEndStation")]
        public double ParabolicEndStation { get; set; }
    }

}
