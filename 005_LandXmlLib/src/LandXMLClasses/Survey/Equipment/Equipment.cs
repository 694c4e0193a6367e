/*
 * Maps an Equipment element. Item holds one details child, and its element name
 * (GPSAntennaDetails, GPSReceiverDetails, InstrumentDetails or LaserDetails) follows the object's
 * type. Items holds any Feature and FieldNote children in document order.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Misc;
using LandXmlLib.LandXMLClasses.Survey.Equipment.EquipmentItems;
using LandXmlLib.LandXMLClasses.Survey.GPS;

namespace LandXmlLib.LandXMLClasses.Survey.Equipment
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Equipment
    {
        /// <summary>
        /// Item is a single object, so it can carry only one details element at a time.
        /// </summary>
        [XmlElement("GPSAntennaDetails", typeof(GPSAntennaDetails))]
        [XmlElement("GPSReceiverDetails", typeof(GPSReceiverDetails))]
        [XmlElement("InstrumentDetails", typeof(InstrumentDetails))]
        [XmlElement("LaserDetails", typeof(LaserDetails))]
        public object Item { get; set; }
        [XmlElement("Feature", typeof(Feature.Feature))]
        [XmlElement("FieldNote", typeof(FieldNote))]
        public object[] Items { get; set; }
    }
}
