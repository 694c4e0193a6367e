/*
 * Lists the turn restrictions for XmlSerializer; members marked with XmlEnum are read and written
 * as that hyphenated text, not their C# names.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Roadways.Intersections.IntersectionItems.TurnRestriction;

[Serializable]
[XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
public enum TrafficTurnRestriction
{
    none,

    [XmlEnum("no-left-turn")]
    noleftturn,

    [XmlEnum("no-right-turn")]
    norightturn,

    [XmlEnum("no-U-turn ")]
    noUturn,

    [XmlEnum("no-turn ")]
    noturn
}
