/*
 * Describes node storage for XmlSerializer: a depth reference, a surcharge choice and a surcharge
 * elevation as attributes, plus one storage-curve child.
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
    public class Storage
    {
        /// <summary>
        /// Holds a StepwiseLinear, PowerFunction or Constant child; the element name on reading, or
        /// the runtime type on writing, decides which one.
        /// </summary>
        [XmlElement("StepwiseLinear", typeof(StepwiseLinear))]
        [XmlElement("PowerFunction", typeof(PowerFunction))]
        [XmlElement("Constant", typeof(Constant))]
        public object Item { get; set; }
        [XmlAttribute("measureDepthFrom")]
        public MeasureDepthFrom MeasureDepthFrom { get; set; }
        [XmlAttribute("surchargeElevation")]
        public SurchargeElevation SurchargeElevation { get; set; }
        [XmlAttribute("nodeSurchargeElevation")]
        public double NodeSurchargeElevation { get; set; }
    }
}
