/*
 * XmlSerializer mapping for one LandXML Pipe: a cross-section shape element, a Center point, flow
 * data, refStart and refEnd references, and length and slope.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.PipeNetworks.Pipes
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Pipe
    {
        /// <summary>
        /// The serializer chooses the element name from Item's runtime type; for example, an
        /// EggPipe object is written as EggPipe. An object of any other type fails when written.
        /// </summary>
        [XmlElement("CircPipe", typeof(PipeTypes.CircularPipe))]
        [XmlElement("EggPipe", typeof(PipeTypes.EggPipe))]
        [XmlElement("ElliPipe", typeof(PipeTypes.ElliPipe))]
        [XmlElement("RectPipe", typeof(PipeTypes.RectangularPipe))]
        [XmlElement("Channel", typeof(PipeTypes.Channel))]
        [XmlElement("NaturalChannel", typeof(jalrivelPipes.NaturalChannel))]
        public object Item { get; set; }
        [XmlElement("Center")]
        public LandXmlLib.LandXMLClasses.Geometry.Points.Center Center { get; set; }
        [XmlElement("PipeFlow")]
        public PipeFlow PipeFlow { get; set; }
        /// <summary>
        /// ConduitFactors and LinkType are XmlIgnore, so they never come from the XML and are null
        /// and 0 after reading.
        /// </summary>
        [XmlIgnore]
        public jalrivelPipes.ConduitFactors ConduitFactors { get; set; }
        [XmlIgnore]
        public int LinkType { get; set; }
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("desc")]
        public string Desc { get; set; }
        [XmlAttribute("state")]
        public LandXmlLib.LandXMLClasses.Enums.StateType State { get; set; }
        [XmlAttribute("refStart")]
        public string RefStart { get; set; }
        [XmlAttribute("refEnd")]
        public string RefEnd { get; set; }
        [XmlAttribute("oID")]
        public string oID { get; set; }
        /// <summary>
        /// length and slope are plain doubles: they are always written, and an absent attribute
        /// reads as 0.
        /// </summary>
        [XmlAttribute("length")]
        public double Length { get; set; }
        [XmlAttribute("slope")]
        public double Slope { get; set; }
    }
}
