/*
 * Maps a PressureChangeCoeff element with two numeric attributes, Ku and B.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.jalrivelPipes
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class PressureChangeCoeff
    {
        /// <summary>
        /// Both are doubles: always written, and 0 when the attribute is absent.
        /// </summary>
        [XmlAttribute("Ku")]
        public double Ku { get; set; }
        [XmlAttribute("B")]
        public double B { get; set; }
    }
}
