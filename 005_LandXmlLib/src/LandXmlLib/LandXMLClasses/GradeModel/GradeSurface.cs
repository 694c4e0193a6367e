/*
 * Describes one grade surface: an ordered mix of Feature, start-point and Zones children, with
 * attributes that link it by name to alignments, surfaces and points.
 */
namespace LandXmlLib.LandXMLClasses.GradeModel
{
    using System;
    using LandXmlLib.LandXMLClasses.Geometry.Points;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using Feature;
    using Zones;
    using Zones.Enums;
    using LandXmlLib.LandXMLClasses.Enums;

    [Serializable()]
    [DebuggerStepThrough()]
    [XmlType(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
    public class GradeSurface {
        /// <summary>
        /// The type is written Zones.Zones because the bare name Zones refers to the nested
        /// namespace here.
        /// </summary>
        [XmlElement("Feature", typeof(Feature))]
        [XmlElement("Start", typeof(PointType))]
        [XmlElement("Zones", typeof(Zones.Zones))]
        public object[] Items { get; set; }

        [XmlAttribute("alignmentRef")]
        public string AlignmentRef { get; set; }

        [XmlAttribute("stationAlignmentRef")]
        public string StationAlignmentRef { get; set; }

        [XmlAttribute("surfaceType")]
        public ZoneSurfaceType SurfaceType { get; set; }

        [XmlAttribute("surfaceRef")]
        public string SurfaceRef { get; set; }

        /// <summary>
        /// Both reference arrays are written as space-separated lists, so {"S1", "S2"} becomes
        /// surfaceRefs="S1 S2"; the enum surfaceType is always written.
        /// </summary>
        [XmlAttribute("surfaceRefs")]
        public string[] SurfaceRefs { get; set; }

        [XmlAttribute("cgPointRefs")]
        public string[] CgPointRefs { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("desc")]
        public string Description { get; set; }

        [XmlAttribute("state")]
        public StateType State { get; set; }
    }
}
