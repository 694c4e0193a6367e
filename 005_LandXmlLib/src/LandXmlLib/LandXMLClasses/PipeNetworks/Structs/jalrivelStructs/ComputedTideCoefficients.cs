/*
 * Holds settings for computed tide coefficients for XmlSerializer: a convergence criterion, a
 * tidal period and an echo flag as attributes, with an optional StageHistory child.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class ComputedTideCoefficients
    {
        /// <summary>
        /// Typed as object but mapped only to StageHistory, so after reading it is either null or a
        /// StageHistory.
        /// </summary>
        [XmlElement("StageHistory", typeof(StageHistory))]
        public object Item { get; set; }
        [XmlAttribute("convergenceCriterion")]
        public double ConvergenceCriterion { get; set; }
        [XmlAttribute("tidalPeriod")]
        public double TidalPeriod { get; set; }
        [XmlAttribute("echoResults")]
        public bool EchoResults { get; set; }
    }
}
