/*
 * XmlSerializer mapping for a NaturalChannel pipe shape: a NaturalSectionShape child plus depth,
 * overbank and main-channel attributes.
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
    public class NaturalChannel
    {
        /// <summary>
        /// Null when no NaturalSectionShape element is present.
        /// </summary>
        [XmlElement("NaturalSectionShape")]
        public NaturalSectionShape NaturalSectionShape { get; set; }
        /// <summary>
        /// The numeric attributes are doubles that are always written and default to 0 when absent.
        /// </summary>
        [XmlAttribute("maxDepth")]
        public double MaxDepth { get; set; }
        [XmlAttribute("leftOverbank")]
        public double LeftOverbank { get; set; }
        [XmlAttribute("rightOverbank")]
        public double RightOverbank { get; set; }
        [XmlAttribute("mainChannel")]
        public double MainChannel { get; set; }
    }
}
