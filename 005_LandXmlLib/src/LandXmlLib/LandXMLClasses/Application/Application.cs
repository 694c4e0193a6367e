/*
 * XmlSerializer mapping for a LandXML Application element: an Author child plus attributes naming
 * the producing program, its maker and a timestamp.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Application
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Application
    {
        [XmlElement("Author")]
        public Author Author { get; set; }
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("desc")]
        public string Desc { get; set; }
        [XmlAttribute("manufacturer")]
        public string Manufacturer { get; set; }
        [XmlAttribute("version")]
        public string Version { get; set; }
        [XmlAttribute("manufacturerURL")]
        public string ManufacturerURL { get; set; }
        /// <summary>
        /// As a non-nullable DateTime, timeStamp is always written, and a missing attribute reads
        /// as DateTime.MinValue.
        /// </summary>
        [XmlAttribute("timeStamp")]
        public System.DateTime TimeStamp { get; set; }
    }
}
