/*
 * XmlSerializer mapping for a rectangular structure shape, used by Struct for the RectStruct
 * element, with attributes for size, direction, inlet case, loss coefficient, material and wall
 * thickness.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.PipeNetworks.Structs.Enums
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class RectangularStruct
    {
        [XmlAttribute("desc")]
        public string Description { get; set; }
        /// <summary>
        /// Numeric attributes are doubles: always written, and 0 when the attribute is absent.
        /// </summary>
        [XmlAttribute("length")]
        public double Length { get; set; }
        [XmlAttribute("lengthDir")]
        public double LengthDir { get; set; }
        [XmlAttribute("width")]
        public double Width { get; set; }
        /// <summary>
        /// inletCase and material are free text, with no enum check on reading.
        /// </summary>
        [XmlAttribute("inletCase")]
        public string InletCase { get; set; }
        [XmlAttribute("lossCoeff")]
        public double LossCoeff { get; set; }
        [XmlAttribute("material")]
        public string Material { get; set; }
        [XmlAttribute("thickness")]
        public double Thickness { get; set; }
    }
}
