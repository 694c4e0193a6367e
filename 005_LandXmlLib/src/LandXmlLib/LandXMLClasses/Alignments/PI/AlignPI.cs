/*
 * Maps an AlignPI element in the LandXML 1.2 namespace. Its mixed children are kept in one object
 * array in the order they appear in the file.
 */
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

    public class AlignPI
    {

        /// <summary>
        /// Curves and spirals are wrapped in FirstCurve, SecondCurve, InSpiral, OutSpiral or
        /// ConnectingSpiral, and the wrapper's runtime type gives each item its element name. This
        /// matters because Curve1 and Curve2 both hold a Curve. A Station child is stored as a
        /// boxed double.
        /// </summary>
        [XmlElement("ConnSpiral", typeof(ConnectingSpiral))]
        [XmlElement("Curve1", typeof(FirstCurve))]
        [XmlElement("Curve2", typeof(SecondCurve))]
        [XmlElement("InSpiral", typeof(InSpiral))]
        [XmlElement("OutSpiral", typeof(OutSpiral))]
        [XmlElement("PI", typeof(PointType))]
        [XmlElement("Station", typeof(double))]
        public object[] Items { get; set; }
    }
}
