/*
 * Describes an instrument for XmlSerializer: an optional Corrections child, Feature and FieldNote
 * children in a mixed list, an ID-typed id, manufacturer, model and serial text, and numeric EDM,
 * angle precision, wavelength, refractive index, collimation and stadia values.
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
    public class InstrumentDetails
    {
        /// <summary>
        /// With no mapping attribute, Corrections is a child element named Corrections, and it is
        /// omitted when null.
        /// </summary>
        public Corrections Corrections { get; set; }
        [XmlElement("Feature", typeof(Feature.Feature))]
        [XmlElement("FieldNote", typeof(FieldNote))]
        public object[] Items { get; set; } 
        /// <summary>
        /// DataType ID marks this as an XML ID. It is kept as a string, and this class does not
        /// check that it is unique.
        /// </summary>
        [XmlAttribute(AttributeName = "id", DataType = "ID")]
        public string Id { get; set; }
        /// <summary>
        /// Every numeric attribute is a non-nullable double, written on each save and read as 0
        /// when missing, so a stored 0 cannot be told apart from an absent value.
        /// </summary>
        [XmlAttribute("edmAccuracyConstant")]
        public double EdmAccuracyConstant { get; set; }
        [XmlAttribute("edmAccuracyppm")]
        public double EdmAccuracyppm { get; set; }
        [XmlAttribute("edmVertOffset")]
        public double EdmVertOffset { get; set; }
        [XmlAttribute("horizAnglePrecision")]
        public double HorizAnglePrecision { get; set; }
        [XmlAttribute("manufacturer")]
        public string Manufacturer { get; set; }
        [XmlAttribute("model")]
        public string Model { get; set; }
        [XmlAttribute("serialNumber")]
        public string SerialNumber { get; set; }
        [XmlAttribute("zenithAnglePrecision")]
        public double ZenithAnglePrecision { get; set; }
        [XmlAttribute("carrierWavelength")]
        public double CarrierWavelength { get; set; }
        [XmlAttribute("refractiveIndex")]
        public double RefractiveIndex { get; set; }
        [XmlAttribute("horizCollimation")]
        public double HorizCollimation { get; set; }
        [XmlAttribute("vertCollimation")]
        public double VertCollimation { get; set; }
        [XmlAttribute("stadiaFactor")]
        public double StadiaFactor { get; set; }
    }
}
