/*
 * Top-level LandXML PipeNetworks element: a list of PipeNetwork children with name, desc and state
 * attributes.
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
    public class PipeNetworks
    {
        /// <summary>
        /// Each PipeNetwork child sits directly under PipeNetworks, with no wrapper element.
        /// </summary>
        [XmlElement("PipeNetwork")]
        public PipeNetwork[] PipeNetwork { get; set; }
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("desc")]
        public string Description { get; set; }
        /// <summary>
        /// state follows the same enum rule as on PipeNetwork.
        /// </summary>
        [XmlAttribute("state")]
        public LandXmlLib.LandXMLClasses.Enums.StateType State { get; set; }
    }
}
