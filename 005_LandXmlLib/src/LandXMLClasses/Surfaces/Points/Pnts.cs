/*
 * Holds one point list. Each P child element becomes one entry of the P array, in document order,
 * with no wrapper element around the entries.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Surfaces.Points
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Pnts
    {
        [XmlElement("P")]
        public P[] P { get; set; }
    }
}
