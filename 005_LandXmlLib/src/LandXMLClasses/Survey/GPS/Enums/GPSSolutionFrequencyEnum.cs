/*
 * Lists GPS solution frequencies; the XmlEnum names contain spaces, so XML text such as L2 Squared
 * maps to members without spaces.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Survey.GPS.Enums;

[Serializable]
[XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
public enum GPSSolutionFrequencyEnum
{
    Unknown,
    L1,
    L2,

    [XmlEnum("L2 Squared")]
    L2Squared,

    [XmlEnum("Wide Lane")]
    WideLane,

    [XmlEnum("Narrow Lane")]
    NarrowLane,

    [XmlEnum("Iono Free")]
    IonoFree
}
