using System;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Misc;
using LandXmlLib.LandXMLClasses.Monuments;
using LandXmlLib.LandXMLClasses.Feature;

namespace LandXmlLib.LandXMLClasses.Survey.GPS
{
    /// <remarks/>
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    public class GPSAntennaDetails
    {
        /// <remarks/>
        [XmlElement("Feature", typeof(Feature.Feature))]
        [XmlElement("FieldNote", typeof(FieldNote))]
        [XmlElement("Monument", typeof(Monument))]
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

        /// <remarks/>
        [XmlAttribute("latitude")]
        public double Latitude { get; set; }

        /// <remarks/>
        [XmlAttribute("longitude")]
        public double Longitude { get; set; }

        /// <remarks/>
        [XmlAttribute("altitude")]
        public double Altitude { get; set; }

        /// <remarks/>
        [XmlAttribute("ellipsiodalHeight")]
        public double EllipsiodalHeight { get; set; }

        /// <remarks/>
        [XmlAttribute("orthometricHeight")]
        public double OrthometricHeight { get; set; }
    }
}
