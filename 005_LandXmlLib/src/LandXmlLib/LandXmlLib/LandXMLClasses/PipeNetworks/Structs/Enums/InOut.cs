/*
 * Marks in, out or both. The @ prefix escapes the C# keywords, so the XML values are plain in and
 * out.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.PipeNetworks.Structs.Enums
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum InOut
    {
        @in,

        @out,

        both
    }
}
