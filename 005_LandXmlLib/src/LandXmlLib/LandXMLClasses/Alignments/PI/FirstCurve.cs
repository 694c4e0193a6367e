/*
 * Wraps a Curve so that an AlignPI item of this type is written as Curve1, keeping it distinct
 * from SecondCurve even though both hold a Curve.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Geometry.Curves;

namespace LandXmlLib.LandXMLClasses.Alignments.PI
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]

    public class FirstCurve
    {

        public Curve Curve { get; set; }
    }
}
