/*
 * XmlSerializer mapping for a LandXML Breakline, whose single point list is kept as raw text.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Surfaces.Breaklines
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Breakline
    {
        /// <summary>
        /// Item is written as PntList2D or PntList3D depending on ItemElementName, and reading sets
        /// both, so they must change together. PointDType needs members with exactly those names.
        /// </summary>
        [XmlElement("PntList2D", typeof(string))]
        [XmlElement("PntList3D", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }
        [XmlIgnore]
        public LandXmlLib.LandXMLClasses.Geometry.Points.Enums.PointDType ItemElementName { get; set; }
    }
}
