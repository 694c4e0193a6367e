using System;
using System.ComponentModel;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Misc;
using LandXmlLib.LandXMLClasses.Survey.Enums;

namespace LandXmlLib.LandXMLClasses.Survey.Observation
{
    /// <remarks/>
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    public class RedHorizontalPosition
    {
        /// <remarks/>
        [XmlElement("Feature", typeof(Feature.Feature))]
        [XmlElement("FieldNote", typeof(FieldNote))]
        public object[] Items { get; set; }

        /// <remarks/>
        [XmlAttribute("desc")]
        public string Description{ get; set; }

        /// <remarks/>
        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <remarks/>
        [XmlAttribute("state")]
        public string State { get; set; }

        /// <remarks/>
        [XmlAttribute("oID")]
        public string oID { get; set; }

        /// <remarks/>
        [XmlAttribute("purpose")]
        public PurposeType Purpose { get; set; }

        /// <remarks/>
        [XmlAttribute(AttributeName = "setupID", DataType = "IDREF")]
        public string SetupId { get; set; }

        /// <remarks/>
        [XmlAttribute(AttributeName = "date", DataType = "date")]
        public DateTime Date { get; set; }

        /// <remarks/>
        [XmlAttribute("equipmentUsed")]
        public string EquipmentUsed { get; set; }

        /// <remarks/>
        [XmlAttribute("horizontalDatum")]
        public string HorizontalDatum { get; set; }

        /// <remarks/>
        [XmlAttribute("horizontalAdjustment")]
        public string HorizontalAdjustment { get; set; }

        /// <remarks/>
        [XmlAttribute("latitude")]
        public string Latitude { get; set; }

        /// <remarks/>
        [XmlAttribute("longitude")]
        public string Longitude { get; set; }

        /// <remarks/>
        [XmlAttribute("horizontalFix")]
        public string HorizontalFix { get; set; }

        /// <remarks/>
        [XmlAttribute("currencyDate")]
        public string CurrencyDate { get; set; }

        /// <remarks/>
        [XmlAttribute("localUncertainity")]
        public double LocalUncertainity { get; set; }

        /// <remarks/>
        [XmlAttribute("class")]
        public string Class { get; set; }

        /// <remarks/>
        [XmlAttribute("order")]
        public string Order { get; set; }

        /// <remarks/>
        [XmlAttribute("positionalUncertainity")]
        public double PositionalUncertainity { get; set; }
    }
}
