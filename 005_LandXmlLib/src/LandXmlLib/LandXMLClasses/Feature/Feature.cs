/*
 * XmlSerializer mapping for a LandXML Feature: Property children, nested Feature children and the
 * name, code and source attributes, forming a tree.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Feature
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Feature
    {
        [XmlElement("Property")]
        public Property[] Property { get; set; }
        /// <summary>
        /// Child Feature elements map here, so a feature can contain features to any depth.
        /// </summary>
        [XmlElement("Feature")]
        public Feature[] Features { get; set; }
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("code")]
        public string Code { get; set; }
        [XmlAttribute("source")]
        public string Source { get; set; }
    }
}
