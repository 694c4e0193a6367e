/*
 * Tells whether stationing increases or decreases, and each value serializes by its member name.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Alignments.StationEquation.Enums
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum StationIncrementDirectionType
    {
        increasing,

        decreasing
    }
}
