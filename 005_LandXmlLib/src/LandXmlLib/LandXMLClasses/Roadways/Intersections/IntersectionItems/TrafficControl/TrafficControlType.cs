/*
 * Lists intersection traffic control as none, signal, stop or yield. The @ on yield is only C#
 * escaping and does not appear in the XML.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Roadways.Intersections.IntersectionItems.TrafficControl
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum TrafficControlType
    {
        none,

        signal,

        stop,

        @yield
    }
}
