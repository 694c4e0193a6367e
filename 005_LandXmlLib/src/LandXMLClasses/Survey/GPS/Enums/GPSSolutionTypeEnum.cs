/*
 * Lists GPS solution types; Unknown is the default value 0, and multiword values carry XmlEnum
 * text that contains spaces.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Survey.GPS.Enums;

[Serializable]
[XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
public enum GPSSolutionTypeEnum
{
    Unknown,
    Code,
    Float,
    Fixed,

    [XmlEnum("Network Float")]
    NetworkFloat,

    [XmlEnum("Network Fixed")]
    NetworkFixed,

    [XmlEnum("WAAS Float")]
    WAASFloat,

    [XmlEnum("WAAS Fixed")]
    WAASFixed
}
