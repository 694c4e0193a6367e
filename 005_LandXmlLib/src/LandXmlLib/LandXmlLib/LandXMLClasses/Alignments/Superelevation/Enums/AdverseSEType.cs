/*
 * Marks superelevation as adverse or non-adverse, with XmlEnum mapping the hyphenated name.
 * XmlRoot also lets the value stand alone as an AdverseSE root element.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Alignments.Superelevation.Enums
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot("AdverseSE", Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public enum AdverseSEType
    {
        [XmlEnum("non-adverse")] nonadverse,

        adverse
    }
}
