/*
 * Says which side of the road applies: right, left or both, each serialized by member name.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Alignments.CrossSections.Enums
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum SideOfRoadType
    {
        right,

        left,

        both
    }
}
