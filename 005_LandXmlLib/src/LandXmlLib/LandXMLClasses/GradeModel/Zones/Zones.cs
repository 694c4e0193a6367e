/*
 * Maps a group of zones on one side of the road: a mixed, ordered run of Feature, Zone and
 * ZoneHinge elements. The group also carries side, description, name and state attributes.
 */
namespace LandXmlLib.LandXMLClasses.GradeModel.Zones
{
    using LandXmlLib.LandXMLClasses.Alignments.CrossSections.Enums;
    using LandXmlLib.LandXMLClasses.Enums;
    using LandXmlLib.LandXMLClasses.Feature;
    using LandXmlLib.LandXMLClasses.GradeModel.Zones.Enums;
    using System;
    using Xml = System.Xml.Serialization;

    [Serializable()]
    [Xml.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [Xml.XmlRootAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Zones {

        /// <summary>
        /// Each of the three types has its own element name, so the runtime type of each entry
        /// picks the name written. An entry of any other type makes serialization fail.
        /// </summary>
        [Xml.XmlElementAttribute("Feature", typeof(LandXMLClasses.Feature.Feature))]
        [Xml.XmlElementAttribute("Zone", typeof(Zone))]
        [Xml.XmlElementAttribute("ZoneHinge", typeof(ZoneHinge))]
        public object[] Items { get; set; }

        [Xml.XmlAttributeAttribute("side")]
        public SideOfRoadType Side { get; set; }

        [Xml.XmlAttributeAttribute("desc")]
        public string Description { get; set; }

        [Xml.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [Xml.XmlAttributeAttribute("state")]
        public StateType State { get; set; }
    }

}
