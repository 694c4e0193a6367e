/*
 * Holds a project's name, description and state as attributes of the LandXML 1.2 Project element
 * for XmlSerializer.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Project
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Project
    {
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("desc")]
        public string Description { get; set; }
        /// <summary>
        /// The state attribute text must match one of StateType's serialized names when it is read.
        /// </summary>
        [XmlAttribute("state")]
        public LandXmlLib.LandXMLClasses.Enums.StateType State { get; set; }
    }
}
