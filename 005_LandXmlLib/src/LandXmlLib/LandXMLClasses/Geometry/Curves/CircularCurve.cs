/*
 * Maps a circular curve element that carries only length, radius and description attributes.
 * Length and radius are plain doubles, so both are always written, as 0 when unset.
 */
namespace LandXmlLib.LandXMLClasses.Geometry.Curves
{
    using System;
    using Xml = System.Xml.Serialization;

    [Xml.XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [Xml.XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    public class CircularCurve
    {
        [Xml.XmlAttribute("length")]
        public double Length { get; set; }

        [Xml.XmlAttribute("radius")]
        public double Radius { get; set; }

        [Xml.XmlAttribute("desc")]
        public string Description { get; set; }
    }
}
