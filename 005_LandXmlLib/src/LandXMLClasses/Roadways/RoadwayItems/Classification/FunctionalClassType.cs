/*
 * Lists functional road classes for XmlSerializer; collector uses its XmlEnum text, while arterial
 * and local use their member names.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Roadways.RoadwayItems.Classification;

[Serializable]
[XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
public enum FunctionalClassType
{
    arterial,

    [XmlEnum("collector ")]
    collector,
    local
}
