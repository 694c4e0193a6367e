/*
 * Top container for surfaces: arrays of Surface and SurfVolumes children, Feature children, and
 * name, description and state attributes. Each child element maps to one array entry. On write the
 * arrays are emitted in declaration order, Surface first, so the order of mixed input is not
 * preserved.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Misc;

namespace LandXmlLib.LandXMLClasses.Surfaces
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Surfaces
    {
        [XmlElement("Surface")]
        public Surface[] Surface { get; set; }
        [XmlElement("SurfVolumes")]
        public SurfVolumes.SurfVolumes[] SurfVolumes { get; set; }
        [XmlElement("Feature")]
        public Feature.Feature[] Feature { get; set; }
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("desc")]
        public string Description { get; set; }
        [XmlAttribute("state")]
        public LandXMLClasses.Enums.StateType State { get; set; }
    }
}
