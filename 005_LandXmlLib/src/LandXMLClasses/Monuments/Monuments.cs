/*
 * Groups monuments with their attached features under one element, together with a name, a
 * description and an enum state.
 */
namespace LandXmlLib.LandXMLClasses.Monuments
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using LandXmlLib.LandXMLClasses.Feature;
    using LandXmlLib.LandXMLClasses.Enums;

    [Serializable()]
    [DebuggerStepThrough()]
    [XmlType(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
    public class Monuments {
        /// <summary>
        /// Monument and Feature children go into separate arrays, so on writing all Monument
        /// elements come before all Feature elements, whatever order they were read in.
        /// </summary>
        [XmlElement("Monument")]
        public Monument[] Monument { get; set; }

        [XmlElement("Feature")]
        public Feature[] Feature { get; set; }

        [XmlAttribute("desc")]
        public string Description { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("state")]
        public StateType State { get; set; }
    }
}
