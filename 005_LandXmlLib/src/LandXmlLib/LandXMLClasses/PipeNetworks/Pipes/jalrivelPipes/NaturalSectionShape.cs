/*
 * A natural channel cross-section: DistanceStagePoint children for the profile, plus overbank
 * stations and Manning's values for the left, right and centre parts.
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
    public class NaturalSectionShape
    {
        /// <summary>
        /// DistanceStagePoint children sit directly under this element, with no wrapper.
        /// </summary>
        [XmlElement("DistanceStagePoint")]
        public DistanceStagePoint[] DistanceStagePoint { get; set; }
        [XmlAttribute("name")]
        public string Name { get; set; }
        /// <summary>
        /// Station and roughness attributes are doubles: always written and 0 when absent, so a
        /// missing value looks the same as a zero.
        /// </summary>
        [XmlAttribute("leftOverbankStation")]
        public double LeftOverbankStation { get; set; }
        [XmlAttribute("rightOverbankStation")]
        public double RightOverbankStation { get; set; }
        [XmlAttribute("leftOverbankMannings")]
        public double LeftOverbankMannings { get; set; }
        [XmlAttribute("rightOverbankMannings")]
        public double RightOverbankMannings { get; set; }
        [XmlAttribute("centerChannelMannings")]
        public double CenterChannelMannings { get; set; }
    }
}
