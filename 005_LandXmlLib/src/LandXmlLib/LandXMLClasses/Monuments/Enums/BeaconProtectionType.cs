/*
 * Lists how a survey beacon is protected, for XML serialization. XmlEnum maps multi-word values to
 * their spaced schema text, and other and unknown cover cases outside the named ones.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Monuments.Enums
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum BeaconProtectionType
    {
        cover,

        [XmlEnum("cover and box")] coverandbox,

        [XmlEnum("fence enclosure")] fenceenclosure,

        [XmlEnum("marker post")] markerpost,

        [XmlEnum("no protection")] noprotection,

        other,

        quadripod,

        unknown
    }
}
