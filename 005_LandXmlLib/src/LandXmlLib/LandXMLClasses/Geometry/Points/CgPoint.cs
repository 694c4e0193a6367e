/*
 * Extends the shared point attributes with those of a coordinate-geometry point. These are an
 * object id, survey order with its horizontal and vertical variants, survey point type, zone
 * number and two uncertainty values.
 */
namespace LandXmlLib.LandXMLClasses.Geometry.Points
{
    using LandXmlLib.LandXMLClasses.Geometry.Points.Enums;
    using System;
    using Xml = System.Xml.Serialization;

    [Serializable()]
    [Xml.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [Xml.XmlRootAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CgPoint : PointType
    {
        [Xml.XmlAttributeAttribute("oID")]
        public string oID { get; set; }

        [Xml.XmlAttributeAttribute("surveyOrder")]
        public string SurveyOrder { get; set; }

        [Xml.XmlAttributeAttribute("pntSurv")]
        public SurveyPointType PntSurv { get; set; }

        /// <summary>
        /// The schema type is declared as positiveInteger, but the value is held as a string, so
        /// the property type itself puts no bound on it.
        /// </summary>
        [Xml.XmlAttributeAttribute(AttributeName="zoneNumber", DataType="positiveInteger")]
        public string ZoneNumber { get; set; }

        [Xml.XmlAttributeAttribute("surveyHorizontalOrder")]
        public string SurveyHorizontalOrder { get; set; }

        [Xml.XmlAttributeAttribute("surveyVerticalOrder")]
        public string SurveyVerticalOrder { get; set; }

        /// <summary>
        /// Both uncertainties are doubles without a Specified flag, so they are always written, as
        /// 0 when unset.
        /// </summary>
        [Xml.XmlAttributeAttribute("localUncertainity")]
        public double LocalUncertainity { get; set; }

        [Xml.XmlAttributeAttribute("positionalUncertainity")]
        public double PositionalUncertainity { get; set; }
    }
}
