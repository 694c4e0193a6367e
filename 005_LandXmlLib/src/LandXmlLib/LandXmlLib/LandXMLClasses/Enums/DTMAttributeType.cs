/*
 * Lists the attribute a DTM feature can carry, such as spot, spotandbreak, the void kinds, island
 * and boundary. The @void spelling escapes the C# keyword and serializes as void.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Enums
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum DTMAttributeType
    {
        determinebyfeature,

        donotinclude,

        spot,

        spotandbreak,

        @void,

        drapevoid,

        breakvoid,

        island,

        boundary,

        contour,

        feature,

        ground,

        xsection,

        user
    }
}
