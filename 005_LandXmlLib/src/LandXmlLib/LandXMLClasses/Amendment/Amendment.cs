/*
 * Maps an Amendment element made of repeated AmendmentItem children plus dealing number, date and
 * comments attributes.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Amendment
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]

    public class Amendment
    {

        [XmlElement("AmendmentItem")]
        public AmendmentItem[] AmendmentItem { get; set; }

        [XmlAttribute(AttributeName = "dealingNumber")]
        public string DealingNumber { get; set; }

        /// <summary>
        /// DataType date writes only the calendar date, so any time of day on this value is lost on
        /// a round trip.
        /// </summary>
        [XmlAttribute(AttributeName = "amendmentDate", DataType = "date")]
        public System.DateTime AmendmentDate { get; set; }

        [XmlAttribute(AttributeName = "comments")]
        public string Comments { get; set; }
    }
}
