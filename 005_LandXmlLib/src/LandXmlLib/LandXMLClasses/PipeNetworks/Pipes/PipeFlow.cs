/*
 * XmlSerializer mapping for a LandXML PipeFlow element: a description plus a pipe's hydraulic
 * values, all held as attributes.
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
    public class PipeFlow
    {
        [XmlAttribute("desc")]
        public string Description { get; set; }
        /// <summary>
        /// Every numeric attribute here is a non-nullable double. Each is always written, and a
        /// missing one reads as 0, which cannot be told apart from a real zero.
        /// </summary>
        [XmlAttribute("flowIn")]
        public double FlowIn { get; set; }
        [XmlAttribute("areaCatchment")]
        public double AreaCatchment { get; set; }
        [XmlAttribute("depthCritical")]
        public double DepthCritical { get; set; }
        [XmlAttribute("hglDown")]
        public double HglDown { get; set; }
        [XmlAttribute("hglUp")]
        public double HglUp { get; set; }
        /// <summary>
        /// intensity and runoffCoeff are kept exactly as read; this class does no unit conversion.
        /// </summary>
        [XmlAttribute("intensity")]
        public double Intensity { get; set; }
        [XmlAttribute("runoffCoeff")]
        public double RunoffCoeff { get; set; }
        [XmlAttribute("slopeCritical")]
        public double SlopeCritical { get; set; }
        [XmlAttribute("timeInlet")]
        public double TimeInlet { get; set; }
        [XmlAttribute("velocityCritical")]
        public double VelocityCritical { get; set; }
    }
}
