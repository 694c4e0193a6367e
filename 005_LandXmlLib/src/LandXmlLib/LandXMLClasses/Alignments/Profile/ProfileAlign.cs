/*
 * Maps a ProfAlign element whose PVI, circular, parabolic and unsymmetrical parabolic items are
 * held together in a single sequence.
 */
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Enums;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Geometry;
using LandXmlLib.LandXMLClasses.Geometry.Curves;

namespace LandXmlLib.LandXMLClasses.Alignments.Profile
{
    public class ProfileAlign
    {

        /// <summary>
        /// Items keep the order of the elements in the file, so PVIs and the curves between them
        /// stay interleaved exactly as written.
        /// </summary>
        [XmlElement("CircCurve", typeof(CircularCurve))]
        [XmlElement("PVI", typeof(PVI))]
        [XmlElement("ParaCurve", typeof(ParabolicCurve))]
        [XmlElement("UnsymParaCurve", typeof(UnsymetricalParabolicCurve))]
        public object[] Items { get; set; }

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
