/*
 * Lists which side a turn lane serves, serialized as left or right.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Roadways.RoadwayItems.Lanes.LaneItems;

[Serializable]
[XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
public enum TurnLaneType
{
    left,
    right
}
