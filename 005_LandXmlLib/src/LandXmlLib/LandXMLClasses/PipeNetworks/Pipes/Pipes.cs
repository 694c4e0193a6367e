/*
 * LandXML Pipes element: the Pipe children of a network plus a Units element.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.PipeNetworks.Pipes
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Pipes
    {
        [XmlElement("Pipe")]
        public Pipe[] Pipe { get; set; }
        /// <summary>
        /// Units is a reference type, so it stays null when the element is absent.
        /// </summary>
        [XmlElement("Units")]
        public LandXmlLib.LandXMLClasses.Units.Units Units { get; set; }
    }
}
