/*
 * Maps one Watershed: a single point list element, an Outlet array, Feature children, and name,
 * area and description attributes.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Geometry.Points.Enums;

namespace LandXmlLib.LandXMLClasses.Surfaces.SurfaceItemsType.Watersheds
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Watershed
    {
        /// <summary>
        /// Item holds the point list text. ItemElementName decides whether Item is written as
        /// PntList2D or PntList3D, and it is set from the element found on read, so set it before
        /// serializing.
        /// </summary>
        [XmlElement("PntList2D", typeof(string))]
        [XmlElement("PntList3D", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }
        [XmlIgnore]
        public PointDType ItemElementName { get; set; }
        [XmlElement("Outlet")]
        public Outlet[] Outlet { get; set; }
        [XmlElement("Feature")]
        public Feature.Feature[] Feature { get; set; }
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("area")]
        public double Area { get; set; }
        [XmlAttribute("desc")]
        public string Description { get; set; }
    }
}
