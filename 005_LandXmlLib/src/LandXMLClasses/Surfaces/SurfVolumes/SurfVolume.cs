/*
 * Maps one SurfVolume element: name and description, the surfBase and surfCompare strings, cut,
 * fill and total volume figures, and any Feature children. The volumes are stored as given;
 * nothing here computes them.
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
    public class SurfVolume
    {
        [XmlElement("Feature")]
        public Feature.Feature[] Feature { get; set; }
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("desc")]
        public string Description { get; set; }
        /// <summary>
        /// Surfaces are referred to only as text; no Surface object is looked up here.
        /// </summary>
        [XmlAttribute("surfBase")]
        public string SurfBase { get; set; }
        [XmlAttribute("surfCompare")]
        public string SurfCompare { get; set; }
        /// <summary>
        /// volCut, volFill and volTotal are non-nullable doubles, so each is always written and
        /// reads as 0 when absent.
        /// </summary>
        [XmlAttribute("volCut")]
        public double VolCut { get; set; }
        [XmlAttribute("volFill")]
        public double VolFill { get; set; }
        [XmlAttribute("volTotal")]
        public double VolTotal { get; set; }
    }
}
