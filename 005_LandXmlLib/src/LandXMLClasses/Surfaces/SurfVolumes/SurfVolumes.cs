/*
 * Groups SurfVolume entries and Feature children under a name, a description and a
 * calculation-method attribute. Each SurfVolume and Feature child maps to one entry in its own
 * array. On write, all SurfVolume elements come before any Feature, so the order of mixed input is
 * not kept.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Misc;

namespace LandXmlLib.LandXMLClasses.Surfaces.SurfVolumes
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class SurfVolumes
    {
        [XmlElement("SurfVolume")]
        public SurfVolume[] SurfVolume { get; set; }
        [XmlElement("Feature")]
        public Feature.Feature[] Feature { get; set; }
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("desc")]
        public string Description { get; set; }
        [XmlAttribute("surfVolCalcMethod")]
        public SurfVolCMethodType SurfVolCalcMethod { get; set; }
    }
}
