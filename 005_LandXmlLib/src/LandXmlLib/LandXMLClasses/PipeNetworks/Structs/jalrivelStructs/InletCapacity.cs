/*
 * Holds an inlet's capacity data for XmlSerializer: maximum capacity and efficiency factor as
 * attributes, with an optional HEC22 child.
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
    public class InletCapacity
    {
        /// <summary>
        /// Typed as object but mapped only to HEC22, so after reading it is either null or an HEC22
        /// instance.
        /// </summary>
        [XmlElement("HEC22", typeof(HEC22))]
        public object InletCapacityType { get; set; }
        [XmlAttribute("maximumCapacity")]
        public double MaximumCapacity { get; set; }
        [XmlAttribute("efficiencyFactory")]
        public double EfficiencyFactory { get; set; }
    }
}
