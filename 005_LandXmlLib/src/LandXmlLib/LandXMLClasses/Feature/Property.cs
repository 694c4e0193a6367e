/*
 * A LandXML Property: one label and value pair, both held as attribute text.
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
    public class Property
    {
        [XmlAttribute("label")]
        public string Label { get; set; }
        /// <summary>
        /// The value is never converted, so numbers keep their exact source text.
        /// </summary>
        [XmlAttribute("value")]
        public string Value { get; set; }
    }
}
