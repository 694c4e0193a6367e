/*
 * Maps a Cant element, which groups an alignment's station-by-station cant and speed records, for
 * XmlSerializer. Child elements go into Items and Feature, and the remaining properties are
 * attributes. The doubles are always written, and each reads back as 0 when its attribute is
 * absent.
 */
using LandXmlLib.LandXMLClasses.Enums;
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Alignments.Cants
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Cant
    {
        /// <summary>
        /// Both element kinds share one array, so their interleaved document order is kept on load
        /// and save. The serializer picks CantStation or SpeedStation from each item's runtime
        /// type, and an item of any other type makes serialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CantStation", typeof(CantStation))]
        [System.Xml.Serialization.XmlElementAttribute("SpeedStation", typeof(SpeedStation))]
        public object[] Items { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public Feature.Feature[] Feature { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Description { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        public StateType State { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("equilibriumConstant")]
        public double EquilibriumConstant { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("appliedCantConstant")]
        public double AppliedCantConstant { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("gauge")]
        public double Gauge { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("rotationPoint")]
        public string RotationPoint { get; set; }
    }
}
