/*
 * Marks an intersection as existing, an improvement or new. The @new spelling escapes the C#
 * keyword and still serializes as new.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Roadways.Intersections.Enums
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum IntersectionConstructionType
    {
        existing,

        improvement,

        @new
    }
}
