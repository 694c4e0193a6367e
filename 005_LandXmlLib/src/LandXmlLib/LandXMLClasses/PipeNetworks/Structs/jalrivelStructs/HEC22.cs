/*
 * Holds HEC22 inlet-capacity inputs for XmlSerializer: two names and a long slope, all as
 * attributes.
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
    public class HEC22
    {
        /// <summary>
        /// Crossfall and HEC22Type are kept as plain strings, so their text round-trips unchanged
        /// without any enum check.
        /// </summary>
        [XmlAttribute("crossfall")]
        public string CrossfallName { get; set; }
        [XmlAttribute("HEC22Type")]
        public string HEC22Name { get; set; }
        [XmlAttribute("longSlope")]
        public double LongSlope { get; set; }
    }
}
