/*
 * Names a spiral's End, PI and Start child element kinds. The enum is excluded from schema
 * generation.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Geometry.Spirals.Enums
{
    [Serializable]
    [XmlType(IncludeInSchema = false, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum SpiralItemsType
    {
        End,

        PI,

        Start
    }
}
