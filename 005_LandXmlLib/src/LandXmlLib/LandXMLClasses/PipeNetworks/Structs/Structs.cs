/*
 * Holds a pipe network's structures and an optional Units child for XmlSerializer.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.PipeNetworks.Structs
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Structs
    {
        /// <summary>
        /// An array tagged with XmlElement is written as repeated Struct elements directly under
        /// this one, with no wrapper element.
        /// </summary>
        [XmlElement("Struct")]
        public Struct[] Struct { get; set; }
        [XmlElement("Units")]
        public LandXmlLib.LandXMLClasses.Units.Units Units { get; set; }
    }
}
