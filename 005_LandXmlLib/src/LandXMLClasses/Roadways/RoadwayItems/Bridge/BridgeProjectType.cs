/*
 * Lists a bridge project's status; the @ lets the keyword new serve as a member name, which
 * serializes as new.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Roadways.RoadwayItems.Bridge;

[Serializable]
[XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
public enum BridgeProjectType
{
    @new,
    existing
}
