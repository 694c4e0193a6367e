/*
 * Lists maneuver types for decision sight distance; each member reads and writes the exact
 * hyphenated XmlEnum text, not its C# name.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Roadways.RoadwayItems.DecisionSightDistance;

[Serializable]
[XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
public enum ManeuverType
{
    [XmlEnum("A-stop-on-rural-road")]
    Astoponruralroad,

    [XmlEnum("C-speed-path-direction-change-on-rural-road")]
    Cspeedpathdirectionchangeonruralroad
}
