/*
 * Maps one monument element in the LandXML 1.2 namespace to a plain object for XmlSerializer, with
 * every value carried as an attribute. String values are left out of the output when null; the
 * three enum-typed values are always written, using their member names.
 */
namespace LandXmlLib.LandXMLClasses.Monuments
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using LandXmlLib.LandXMLClasses.Monuments.Enums;

    [Serializable()]
    [DebuggerStepThrough()]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Monument
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("pntRef")]
        public string PntRef { get; set; }

        [XmlAttribute("featureRef")]
        public string FeatureRef { get; set; }

        [XmlAttribute("desc")]
        public string Description { get; set; }

        /// <summary>
        /// State here is a free string, unlike the enum-typed state of the enclosing Monuments
        /// element, so any text round-trips unchanged.
        /// </summary>
        [XmlAttribute("state")]
        public string State { get; set; }

        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("condition")]
        public string Condition { get; set; }

        /// <summary>
        /// If the category attribute is absent on reading, the property keeps the enum's zero
        /// value; text that matches no member makes deserialization fail.
        /// </summary>
        [XmlAttribute("category")]
        public MonumentCategory Category { get; set; }

        [XmlAttribute("beacon")]
        public BeaconType Beacon { get; set; }

        [XmlAttribute("beaconProtection")]
        public BeaconProtectionType BeaconProtection { get; set; }

        [XmlAttribute("oID")]
        public string oID { get; set; }

        [XmlAttribute("reference")]
        public string Reference { get; set; }

        [XmlAttribute("originSurvey")]
        public string OriginSurvey { get; set; }
    }
}
