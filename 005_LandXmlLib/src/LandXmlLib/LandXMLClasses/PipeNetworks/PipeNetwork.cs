/*
 * XmlSerializer mapping for one LandXML PipeNetwork: its Structs and Pipes collections, its
 * catchment polygons and its descriptive attributes.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.PipeNetworks
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class PipeNetwork
    {
        [XmlElement("Structs")]
        public LandXmlLib.LandXMLClasses.PipeNetworks.Structs.Structs Structs { get; set; }
        [XmlElement("Pipes")]
        public LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.Pipes Pipes { get; set; }
        /// <summary>
        /// The XPCatchmentPolygons element is read into the XPCatchPolygons type.
        /// </summary>
        [XmlElement("XPCatchmentPolygons")]
        public LandXmlLib.LandXMLClasses.PipeNetworks.Catchment.XPCatchPolygons CatchmentPolygon { get; set; }
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("desc")]
        public string Description { get; set; }
        /// <summary>
        /// On reading, enum attributes must match a member name or deserialization fails. When the
        /// attribute is absent the property keeps the enum's zero value, and it is always written.
        /// </summary>
        [XmlAttribute("state")]
        public LandXmlLib.LandXMLClasses.Enums.StateType State { get; set; }
        [XmlAttribute("pipeNetType")]
        public LandXmlLib.LandXMLClasses.PipeNetworks.Enums.PipeNetworkType PipeNetType { get; set; }
        /// <summary>
        /// alignmentRef holds a reference as plain text, not as a resolved object.
        /// </summary>
        [XmlAttribute("alignmentRef")]
        public string AlignmentRef { get; set; }
        [XmlAttribute("oID")]
        public string oID { get; set; }
    }
}
