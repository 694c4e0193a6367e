/*
 * Describes an outfall for XmlSerializer: a tide-gate flag plus one boundary-condition child
 * chosen from seven element kinds.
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
    public class Outfall
    {
        /// <summary>
        /// One property holds whichever child is present: on reading, the element name picks the
        /// type; on writing, the runtime type picks the element name. For example, a FixedBackwater
        /// instance is written as a FixedBackwater element.
        /// </summary>
        [XmlElement("FreeOutfall", typeof(FreeOutfall))]
        [XmlElement("FixedBackwater", typeof(FixedBackwater))]
        [XmlElement("UserTideCoefficients", typeof(UserTideCoefficients))]
        [XmlElement("ComputedTideCoefficients", typeof(ComputedTideCoefficients))]
        [XmlElement("UserStageHistory", typeof(UserStageHistory))]
        [XmlElement("FlowHistory", typeof(FlowHistory))]
        [XmlElement("UserRatingCurve", typeof(UserRatingCurve))]
        public object Item { get; set; }
        [XmlAttribute("tideGate")]
        public bool TideGate { get; set; }
    }
}
