/*
 * Maps a CrossSectSurf element for XmlSerializer: a named surface profile within a cross section,
 * held as raw point lists plus optional features.
 */
using System;
using LandXmlLib.LandXMLClasses.Enums;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Alignments.CrossSections
{
    [Serializable]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CrossSectionSurface
    {
        /// <summary>
        /// Each string is the raw text of one PntList2D element. The coordinates are not parsed
        /// here, so splitting them into numbers is left to the code that reads this object.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PntList2D")]
        public string[] PntList2D { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public Feature.Feature[] Feature { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Description { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        public StateType State { get; set; }
    }
}
