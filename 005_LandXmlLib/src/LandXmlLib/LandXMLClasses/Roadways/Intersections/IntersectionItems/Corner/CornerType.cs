/*
 * Corner type with the single member unknown, so unknown is the only value XML can map for it.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Roadways.Intersections.IntersectionItems.Corner
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum CornerType
    {
        unknown
    }
}
