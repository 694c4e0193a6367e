/*
 * XmlSerializer mapping for a LandXML Contours element, holding its Contour children.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Surfaces.Contours
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Contours
    {
        /// <summary>
        /// Each Contour child sits directly under Contours, with no wrapper element around the
        /// array.
        /// </summary>
        [XmlElement("Contour")]
        public Contour[] Contour { get; set; }
    }
}
