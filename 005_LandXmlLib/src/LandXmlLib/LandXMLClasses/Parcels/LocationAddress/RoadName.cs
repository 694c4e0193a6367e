/*
 * Names a road by type, name, suffix and road type, and lists parcel references as one
 * space-separated attribute.
 */
namespace LandXmlLib.LandXMLClasses.Parcels.LocationAddress
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [Serializable()]
    [DebuggerStepThrough()]
    [XmlType(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
    public class RoadName {
        [XmlAttribute("roadNameType")]
        public string RoadNameType { get; set; }

        /// <summary>
        /// A member may not share its class's name, so the property is called RoadNameName while
        /// the attribute stays roadName.
        /// </summary>
        [XmlAttribute("roadName")]
        public string RoadNameName { get; set; }

        [XmlAttribute("roadNameSuffix")]
        public string RoadNameSuffix { get; set; }

        [XmlAttribute("roadType")]
        public string RoadType { get; set; }

        [XmlAttribute("pclRef")]
        public string[] PclRef { get; set; }
    }
}
