/*
 * Models one zone of a grade surface between two stations, giving its width and vertical value at
 * each end. It also holds an ordered mix of feature, cross-section, cut/fill, material, slope and
 * width children.
 */
namespace LandXmlLib.LandXMLClasses.GradeModel.Zones
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using LandXmlLib.LandXMLClasses.GradeModel.Zones.Enums;
    using LandXmlLib.LandXMLClasses.Misc;
    using LandXmlLib.LandXMLClasses.Parcels;
    using LandXmlLib.LandXMLClasses.Feature;
    using LandXmlLib.LandXMLClasses.Enums;

    [Serializable()]
    [DebuggerStepThrough()]
    [XmlType(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
    public class Zone {
        /// <summary>
        /// On reading, each child's element name selects which of the six types it becomes; writing
        /// an object of any other type throws.
        /// </summary>
        [XmlElement("Feature", typeof(Feature))]
        [XmlElement("ZoneCrossSectStructure", typeof(ZoneCrossSectionStructure))]
        [XmlElement("ZoneCutFill", typeof(ZoneCutFill))]
        [XmlElement("ZoneMaterial", typeof(ZoneMaterial))]
        [XmlElement("ZoneSlope", typeof(ZoneSlope))]
        [XmlElement("ZoneWidth", typeof(ZoneWidth))]
        public object[] Items { get; set; }

        [XmlAttribute("desc")]
        public string Description { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("state")]
        public StateType State { get; set; }

        /// <summary>
        /// Priority, category and every station, width and vertical value are value types with no
        /// default marker, so all are always written. A Zone with only Name set comes out with
        /// priority="0", staStart="0", staEnd="0", and so on.
        /// </summary>
        [XmlAttribute("priority")]
        public int Priority { get; set; }

        [XmlAttribute("category")]
        public ZoneCategoryType Category { get; set; }

        [XmlAttribute("staStart")]
        public double StaStart { get; set; }

        [XmlAttribute("staEnd")]
        public double StaEnd { get; set; }

        [XmlAttribute("startWidth")]
        public double StartWidth { get; set; }

        [XmlAttribute("startVertValue")]
        public double StartVertValue { get; set; }

        [XmlAttribute("startVertType")]
        public ZoneVerticalType StartVertType { get; set; }

        [XmlAttribute("endWidth")]
        public double EndWidth { get; set; }

        [XmlAttribute("endVertValue")]
        public double EndVertValue { get; set; }

        [XmlAttribute("endVertType")]
        public ZoneVerticalType EndVertType { get; set; }
    }
}
