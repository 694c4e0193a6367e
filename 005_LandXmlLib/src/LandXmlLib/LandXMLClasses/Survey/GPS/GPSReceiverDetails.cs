using System;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Misc;

namespace LandXmlLib.LandXMLClasses.Survey.GPS
{
    /// <remarks/>
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    public class GPSReceiverDetails
    {
        /// <remarks/>
        [XmlElement("Feature", typeof(Feature.Feature))]
        [XmlElement("FieldNote", typeof(FieldNote))]
        public object[] Items { get; set; }

        /// <remarks/>
        [XmlAttribute(AttributeName = "id", DataType = "ID")]
        public string Id { get; set; }

        /// <remarks/>
        [XmlAttribute("manufacturer")]
        public string Manufacturer { get; set; }

        /// <remarks/>
        [XmlAttribute("model")]
        public string Model { get; set; }

        /// <remarks/>
        [XmlAttribute("serialNumber")]
        public string SerialNumber { get; set; }
    }
}
