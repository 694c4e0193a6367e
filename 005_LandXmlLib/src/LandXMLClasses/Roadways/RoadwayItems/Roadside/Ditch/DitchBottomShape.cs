/*
 * Lists ditch bottom shapes; each member is read and written as its XmlEnum text, so the case of
 * the V must match.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Roadways.RoadwayItems.Roadside.Ditch;

[Serializable]
[XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
public enum DitchBottomShape
{
    [XmlEnum("true-V")]
    trueV,

    [XmlEnum("rounded-V")]
    roundedV,

    [XmlEnum("rounded-trapezoidal")]
    roundedtrapezoidal,

    [XmlEnum("flat-trapezoidal")]
    flattrapezoidal
}
