/*
 * Maps a surface Definition: arrays of Pnts point lists and Faces lists, Feature children, a
 * surfType enum attribute, and four numeric attributes for 2D area, 3D area, maximum elevation and
 * minimum elevation. These numbers are stored as given and are not derived from the points here.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Misc;
using LandXmlLib.LandXMLClasses.Surfaces.Points;

namespace LandXmlLib.LandXMLClasses.Surfaces.SurfaceItemsType
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Definition
    {
        /// <summary>
        /// With IsNullable = false, a null entry in the array is skipped on write instead of being
        /// written as an xsi:nil element.
        /// </summary>
        [XmlElement("Pnts", IsNullable = false)]
        public Points.Pnts[] Pnts { get; set; }
        [XmlElement("Faces")]
        public Faces.Faces[] Faces { get; set; }
        [XmlElement("Feature")]
        public Feature.Feature[] Feature { get; set; }
        [XmlAttribute("surfType")]
        public LandXMLClasses.Surfaces.Enums.SurfTypeEnum SurfType { get; set; }
        [XmlAttribute("area2DSurf")]
        public double Area2DSurf { get; set; }
        [XmlAttribute("area3DSurf")]
        public double Area3DSurf { get; set; }
        [XmlAttribute("elevMax")]
        public double ElevMax { get; set; }
        [XmlAttribute("elevMin")]
        public double ElevMin { get; set; }
    }
}
