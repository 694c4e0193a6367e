/*
 * Maps a ProfSurf element. Its point lists are kept as raw text, and its Feature children and
 * name, desc and state attributes map directly.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Enums;
using LandXmlLib.LandXMLClasses.Feature;

namespace LandXmlLib.LandXMLClasses.Alignments.Profile
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]

    public class ProfileSurface
    {

        /// <summary>
        /// Each PntList2D element becomes one unparsed string; this class does not split it into
        /// coordinates.
        /// </summary>
        [XmlElement("PntList2D")]
        public string[] PntList2D { get; set; }

        [XmlElement("Feature")]
        public Feature.Feature[] Feature { get; set; }

        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }

        [XmlAttribute(AttributeName = "desc")]
        public string Description { get; set; }

        [XmlAttribute(AttributeName = "state")]
        public StateType State { get; set; }
    }
}
