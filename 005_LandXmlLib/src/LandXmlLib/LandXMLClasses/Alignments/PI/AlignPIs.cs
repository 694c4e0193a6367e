/*
 * Maps the AlignPIs container. Its single array property becomes one AlignPI wrapper element whose
 * children are a flat list of items, rather than a list of AlignPI objects.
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

    public class AlignPIs
    {

        /// <summary>
        /// With XmlArrayItem and no XmlArray, the property name gives the wrapper element name.
        /// Each item's runtime type picks its child element name, and a Station entry must be a
        /// boxed double to be written as Station.
        /// </summary>
        [XmlArrayItem("ConnSpiral", typeof(ConnectingSpiral), IsNullable = false)]
        [XmlArrayItem("Curve1", typeof(FirstCurve), IsNullable = false)]
        [XmlArrayItem("Curve2", typeof(SecondCurve), IsNullable = false)]
        [XmlArrayItem("InSpiral", typeof(InSpiral), IsNullable = false)]
        [XmlArrayItem("OutSpiral", typeof(OutSpiral), IsNullable = false)]
        [XmlArrayItem("PI", typeof(PointType), IsNullable = false)]
        [XmlArrayItem("Station", typeof(double), IsNullable = false)]
        public object[] AlignPI { get; set; }
    }
}
