/*
 * Lists breakline types for surfaces, each serialized under its member name.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Surfaces.Breaklines;

[Serializable]
[XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
public enum BreakLineType
{
    standard,
    wall,
    proximity,
    nondestructive
}
