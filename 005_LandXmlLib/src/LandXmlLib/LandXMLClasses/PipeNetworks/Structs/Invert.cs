/*
 * One invert of a structure: its elevation, flow direction and the pipe named by refPipe.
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
    public class Invert
    {
        [XmlAttribute("desc")]
        public string Description { get; set; }
        [XmlAttribute("elev")]
        public double Elevation { get; set; }
        /// <summary>
        /// On reading, flowDir must match an InOut member name, or deserialization fails.
        /// </summary>
        [XmlAttribute("flowDir")]
        public Enums.InOut FlowDir { get; set; }
        [XmlAttribute("refPipe")]
        public string RefPipe { get; set; }
    }
}
