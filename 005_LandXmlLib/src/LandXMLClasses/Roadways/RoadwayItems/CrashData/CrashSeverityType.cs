/*
 * Lists crash severities for XmlSerializer; two members map to the XmlEnum text, and any text that
 * matches no member fails deserialization.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Roadways.RoadwayItems.CrashData;

[Serializable]
[XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
public enum CrashSeverityType
{
    fatal,

    [XmlEnum("nonfatal ")]
    nonfatal,

    [XmlEnum("propery-damage-only")]
    properydamageonly
}
