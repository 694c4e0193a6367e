/*
 * Maps instrument Corrections: Feature and FieldNote children in one mixed list, plus attributes
 * for refraction coefficient, whether to apply it, sphericity and prism eccentricity.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Misc;

namespace LandXmlLib.LandXMLClasses.Survey.Equipment.EquipmentItems
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Corrections
    {
        [XmlElement("Feature", typeof(Feature.Feature))]
        [XmlElement("FieldNote", typeof(FieldNote))]
        public object[] Items { get; set; }
        [XmlAttribute("refractionCoefficient")]
        public double RefractionCoefficient { get; set; }
        /// <summary>
        /// A bool attribute is written as true or false and reads as false when absent; the doubles
        /// likewise default to 0.
        /// </summary>
        [XmlAttribute("applyRefractionCoefficient")]
        public bool ApplyRefractionCoefficient { get; set; }
        [XmlAttribute("sphericity")]
        public double Sphericity { get; set; }
        [XmlAttribute("prismEccentricity")]
        public double PrismEccentricity { get; set; }
    }
}
