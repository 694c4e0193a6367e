/*
 * Maps a LandXML Alignment element for XmlSerializer. Its child elements, in any mix and order, go
 * into one object array. Its attributes map to the scalar properties.
 */
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Alignments.Cants;
using LandXmlLib.LandXMLClasses.Alignments.CrossSections;
using LandXmlLib.LandXMLClasses.Alignments.PI;
using LandXmlLib.LandXMLClasses.Alignments.Profile;
using LandXmlLib.LandXMLClasses.Alignments.StationEquation;
using LandXmlLib.LandXMLClasses.Alignments.Superelevation;
using LandXmlLib.LandXMLClasses.Enums;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Geometry;
using LandXmlLib.LandXMLClasses.Geometry.Points;

namespace LandXmlLib.LandXMLClasses.Alignments
{
    public class Alignment
    {

        /// <summary>
        /// Children are read in document order, and each element name picks the .NET type, so a
        /// Start element becomes a PointType. On write, each item's runtime type picks the element
        /// name, so an item of any type not listed here makes serialization fail.
        /// </summary>
        [XmlElement("AlignPIs", typeof(AlignPIs))]
        [XmlElement("Cant", typeof(Cant))]
        [XmlElement("CoordGeom", typeof(CoordGeom))]
        [XmlElement("CrossSects", typeof(CrossSections.CrossSections))]
        [XmlElement("Feature", typeof(Feature.Feature))]
        [XmlElement("Profile", typeof(Profile.Profile))]
        [XmlElement("StaEquation", typeof(StationEquation.StationEquation))]
        [XmlElement("Start", typeof(PointType))]
        [XmlElement("Superelevation", typeof(Superelevation.Superelevation))]
        public object[] Items { get; set; }

        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Length, StaStart and State are value types with no matching Specified property, so they
        /// are always written, as 0 or the enum's default when never set.
        /// </summary>
        [XmlAttribute(AttributeName = "length")]
        public double Length { get; set; }

        [XmlAttribute(AttributeName = "staStart")]
        public double StaStart { get; set; }

        [XmlAttribute(AttributeName = "desc")]
        public string Description { get; set; }

        [XmlAttribute()]
        public string oID { get; set; }

        [XmlAttribute(AttributeName = "state")]
        public StateType State { get; set; }
    }
}
