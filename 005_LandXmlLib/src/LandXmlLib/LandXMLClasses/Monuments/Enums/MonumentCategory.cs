/*
 * Classifies a monument by category for XML. Only the two traverse categories use spaced schema
 * names, which XmlEnum maps.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Monuments.Enums
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum MonumentCategory
    {
        benchmark,

        central,

        reference,

        rural,

        [XmlEnum("standard traverse")] standardtraverse,

        [XmlEnum("urban standard traverse")] urbanstandardtraverse
    }
}
