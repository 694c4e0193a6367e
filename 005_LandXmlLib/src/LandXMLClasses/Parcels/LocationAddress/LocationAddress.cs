/*
 * Models a street address: repeated child elements for complex names, road names, administrative
 * areas and address points, and attributes for the flat, floor and street-number parts. Each child
 * array is written as a run of unwrapped elements in declaration order, so ComplexName elements
 * come first, then RoadName, AdministrativeArea and AddressPoint.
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
    public class LocationAddress {
        [XmlElement("ComplexName")]
        public ComplexName[] ComplexName { get; set; }

        [XmlElement("RoadName")]
        public RoadName[] RoadName { get; set; }

        [XmlElement("AdministrativeArea")]
        public AdministrativeArea[] AdministrativeArea { get; set; }

        [XmlElement("AddressPoint")]
        public AddressPoint[] AddressPoint { get; set; }

        [XmlAttribute("addressType")]
        public string AddressType { get; set; }

        [XmlAttribute("flatType")]
        public string FlatType { get; set; }

        [XmlAttribute("flatNumber")]
        public string FlatNumber { get; set; }

        [XmlAttribute("floorLevelType")]
        public string FloorLevelType { get; set; }

        [XmlAttribute("floorLevelNumber")]
        public string FloorLevelNumber { get; set; }

        /// <summary>
        /// Both street numbers are ints and are always written, so an address without numbers gets
        /// numberFirst="0" and numberLast="0"; an absent attribute reads back as 0.
        /// </summary>
        [XmlAttribute("numberFirst")]
        public int NumberFirst { get; set; }

        [XmlAttribute("numberSuffixFirst")]
        public string NumberSuffixFirst { get; set; }

        [XmlAttribute("numberLast")]
        public int NumberLast { get; set; }

        [XmlAttribute("numberSuffixLast")]
        public string NumberSuffixLast { get; set; }
    }
}
