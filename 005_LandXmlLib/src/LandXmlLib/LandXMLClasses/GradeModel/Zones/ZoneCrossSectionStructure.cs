/*
 * Describes a cross-section structure placed in a zone: a 2D point list, features, connection
 * points, and offset, transition and placement settings.
 */
namespace LandXmlLib.LandXMLClasses.GradeModel.Zones
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using LandXmlLib.LandXMLClasses.GradeModel.Zones.Enums;
    using LandXmlLib.LandXMLClasses.Geometry;
    using LandXmlLib.LandXMLClasses.Feature;

    [Serializable()]
    [DebuggerStepThrough()]
    [XmlType(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
    public class ZoneCrossSectionStructure
    {
        /// <summary>
        /// Each value set here equals the DefaultValue on its property. The serializer omits any
        /// value that matches its marker, and an absent attribute keeps the constructor value on
        /// reading, so the two must change together or round-tripped values will shift.
        /// </summary>
        public ZoneCrossSectionStructure()
        {
            OffsetMode = ZoneOffsetType.zone;
            StartOffset = 0D;
            StartOffsetElev = 0D;
            EndOffset = 0D;
            EndOffsetElev = 0D;
            Transition = ZoneTransitionType.parallel;
            Placement = ZonePlacementType.dependent;
        }

        /// <summary>
        /// With no XML attribute on it, this property is written as a PntList2D child element that
        /// holds the string.
        /// </summary>
        public string PntList2D { get; set; }

        [XmlElement("Feature")]
        public Feature[] Feature { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// Arrays become space-separated attributes; for example, {1.5, 2} gives
        /// innerConnectPnt="1.5 2".
        /// </summary>
        [XmlAttribute("innerConnectPnt")]
        public double[] InnerConnectPnt { get; set; }

        [XmlAttribute("outerConnectPnt")]
        public double[] OuterConnectPnt { get; set; }

        [XmlAttribute("offsetMode")]
        [DefaultValue(ZoneOffsetType.zone)]
        public ZoneOffsetType OffsetMode { get; set; }

        /// <summary>
        /// A fresh instance writes no startOffset attribute; setting it to 2.5 writes
        /// startOffset="2.5".
        /// </summary>
        [XmlAttribute("startOffset")]
        [DefaultValue(0.0D)]
        public double StartOffset { get; set; }

        [XmlAttribute("startOffsetElev")]
        [DefaultValue(0.0D)]
        public double StartOffsetElev { get; set; }

        [XmlAttribute("endOffset")]
        [DefaultValue(0.0D)]
        public double EndOffset { get; set; }

        [XmlAttribute("endOffsetElev")]
        [DefaultValue(0.0D)]
        public double EndOffsetElev { get; set; }

        [XmlAttribute("transition")]
        [DefaultValue(ZoneTransitionType.parallel)]
        public ZoneTransitionType Transition { get; set; }

        [XmlAttribute("placement")]
        [DefaultValue(ZonePlacementType.dependent)]
        public ZonePlacementType Placement { get; set; }

        [XmlAttribute(AttributeName = "catalogReference", DataType = "anyURI")]
        public string CatalogReference { get; set; }
    }
}
