/*
 * Extra conduit data: either an energy-loss or a pressure-change coefficient element, plus barrel
 * count and inlet type attributes.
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
    public class ConduitFactors
    {
        /// <summary>
        /// Item's runtime type decides which element is written; only EnergyLossCoeff or
        /// PressureChangeCoeff objects serialize.
        /// </summary>
        [XmlElement("EnergyLossCoeff", typeof(EnergyLossCoeff))]
        [XmlElement("PressureChangeCoeff", typeof(PressureChangeCoeff))]
        public object Item { get; set; }
        /// <summary>
        /// numberOfBarrels is kept as text and not parsed.
        /// </summary>
        [XmlAttribute("numberOfBarrels")]
        public string NumberOfBarrels { get; set; }
        [XmlAttribute("inletType")]
        public string InletType { get; set; }
    }
}
