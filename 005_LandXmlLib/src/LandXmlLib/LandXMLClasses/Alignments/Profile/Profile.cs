/*
 * Maps a LandXML Profile element. ProfAlign and ProfSurf children share one object array in
 * document order, Feature children form their own array, and the remaining values are attributes.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Enums;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Geometry;
using LandXmlLib.LandXMLClasses.Geometry.Curves;

namespace LandXmlLib.LandXMLClasses.Alignments.Profile
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]

    public class Profile
    {

        /// <summary>
        /// Each item must be a ProfileAlign or a ProfileSurface; any other runtime type makes
        /// writing fail.
        /// </summary>
        [XmlElement("ProfAlign", typeof(ProfileAlign))]
        [XmlElement("ProfSurf", typeof(ProfileSurface))]
        public object[] Items { get; set; }

        [XmlElement("Feature")]
        public Feature.Feature[] Feature { get; set; }

        [XmlAttribute(AttributeName = "desc")]
        public string Description { get; set; }

        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Always written, and 0 if never set, because StaStart is a double with no Specified
        /// companion.
        /// </summary>
        [XmlAttribute(AttributeName = "staStart")]
        public double StaStart { get; set; }

        [XmlAttribute(AttributeName = "state")]
        public StateType State { get; set; }
    }
}
