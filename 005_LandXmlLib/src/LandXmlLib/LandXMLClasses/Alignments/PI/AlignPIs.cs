using System;
using System.Diagnostics;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Geometry;
using LandXmlLib.LandXMLClasses.Geometry.Curves;
using LandXmlLib.LandXMLClasses.Geometry.Points;
using LandXmlLib.LandXMLClasses.Geometry.Spirals;

namespace LandXmlLib.LandXMLClasses.Alignments.PI
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]

    public class AlignPIs
    {

        [XmlElement("AlignPI")]
        public AlignPI[] AlignPI { get; set; }
    }
}
