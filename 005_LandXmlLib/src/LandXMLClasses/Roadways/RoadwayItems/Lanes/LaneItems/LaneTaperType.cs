/*
 * Lists the lane taper shapes; XmlEnum gives each its hyphenated XML text, so renaming a member
 * leaves the serialized form unchanged.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Roadways.RoadwayItems.Lanes.LaneItems;

[Serializable]
[XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
public enum LaneTaperType
{
    [XmlEnum("straight-line")]
    straightline,

    [XmlEnum("partial-tangent")]
    partialtangent,

    [XmlEnum("symmetrical-reverse-curve")]
    symmetricalreversecurve,

    [XmlEnum("asymmetrical-reverse-curve")]
    asymmetricalreversecurve
}
