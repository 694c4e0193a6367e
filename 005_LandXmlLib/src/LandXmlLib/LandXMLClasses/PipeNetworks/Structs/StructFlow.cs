/*
 * Carries the flow figures of a pipe-network structure for XmlSerializer: one description string
 * plus eight doubles, each mapped to an attribute in the LandXML 1.2 namespace. The doubles are
 * value types, so an attribute missing from the file reads back as 0, and every one is written out
 * even when it was never set.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.PipeNetworks.Structs
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class StructFlow
    {
        [XmlAttribute("desc")]
        public string Description { get; set; }
        [XmlAttribute("lossIn")]
        public double LossIn { get; set; }
        [XmlAttribute("lossOut")]
        public double LossOut { get; set; }
        [XmlAttribute("hglIn")]
        public double HglIn { get; set; }
        [XmlAttribute("hglOut")]
        public double HglOut { get; set; }
        [XmlAttribute("localDepression")]
        public double LocalDepression { get; set; }
        [XmlAttribute("slopeSurf")]
        public double SlopeSurf { get; set; }
        [XmlAttribute("slopeGutter")]
        public double SlopeGutter { get; set; }
        [XmlAttribute("widthGutter")]
        public double WidthGutter { get; set; }
    }
}
