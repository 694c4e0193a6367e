/*
 * XmlSerializer mapping for an EggPipe cross-section: description, material, size and roughness
 * values, all as attributes.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.PipeTypes
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class EggPipe
    {
        [XmlAttribute("desc")]
        public string Description { get; set; }
        /// <summary>
        /// material is free text, not an enum.
        /// </summary>
        [XmlAttribute("material")]
        public string Material { get; set; }
        /// <summary>
        /// Height, span, thickness and the two roughness values are doubles: always written, and 0
        /// when the attribute is absent.
        /// </summary>
        [XmlAttribute("height")]
        public double Height { get; set; }
        [XmlAttribute("span")]
        public double Span { get; set; }
        [XmlAttribute("hazenWilliams")]
        public double HazenWilliams { get; set; }
        [XmlAttribute("mannings")]
        public double Mannings { get; set; }
        [XmlAttribute("thickness")]
        public double Thickness { get; set; }
    }
}
