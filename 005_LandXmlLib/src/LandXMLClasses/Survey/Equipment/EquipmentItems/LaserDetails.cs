/*
 * Describes a laser device: Feature and FieldNote children in a mixed list, an ID-typed id, a
 * vertical offset, and manufacturer, model and serial number text.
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
    public class LaserDetails
    {
        [XmlElement("Feature", typeof(Feature.Feature))]
        [XmlElement("FieldNote", typeof(FieldNote))]
        public object[] Items { get; set; }
        [XmlAttribute(AttributeName = "id", DataType = "ID")]
        public string Id { get; set; }
        /// <summary>
        /// laserVertOffset is a non-nullable double, so it is always written and reads as 0 when
        /// absent. The string attributes are left out when null.
        /// </summary>
        [XmlAttribute("laserVertOffset")]
        public double LaserVertOffset { get; set; }
        [XmlAttribute("manufacturer")]
        public string Manufacturer { get; set; }
        [XmlAttribute("model")]
        public string Model { get; set; }
        [XmlAttribute("serialNumber")]
        public string SerialNumber { get; set; }
    }
}
