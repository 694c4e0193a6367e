/*
 * Entrance and exit loss coefficients, mapped to the entranceLoss and exitLoss attributes.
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
    public class EnergyLossCoeff
    {
        /// <summary>
        /// Both are doubles: always written, and 0 when the attribute is absent.
        /// </summary>
        [XmlAttribute("entranceLoss")]
        public double EntranceLoss { get; set; }
        [XmlAttribute("exitLoss")]
        public double ExitLoss { get; set; }
    }
}
