/*
 * Collects the Watershed entries and Feature children of a Watersheds element. Each repeated child
 * maps to one array entry, and on write every Watershed element comes before any Feature element.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;

namespace LandXmlLib.LandXMLClasses.Surfaces.SurfaceItemsType.Watersheds
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Watersheds
    {
        [XmlElement("Watershed")]
        public Watershed[] Watershed { get; set; }
        [XmlElement("Feature")]
        public Feature.Feature[] Feature { get; set; }
    }
}
