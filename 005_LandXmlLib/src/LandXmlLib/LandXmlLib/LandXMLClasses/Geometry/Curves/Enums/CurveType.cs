/*
 * Tells whether a curve is defined by its arc or by its chord.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Geometry.Curves.Enums
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum CurveType
    {
        arc,

        chord
    }
}
