/*
 * Links a node name, from the NodeName attribute, to a polygon assignment index held as the
 * element's text.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.PipeNetworks.Catchment
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class PolygonAssignment
    {
        [XmlAttribute("NodeName")]
        public string NodeName { get; set; }
        /// <summary>
        /// XmlText binds the element's inner text here as a string, without parsing it as a number.
        /// </summary>
        [XmlText]
        public string PolygonAssignmentIndex { get; set; }
    }
}
