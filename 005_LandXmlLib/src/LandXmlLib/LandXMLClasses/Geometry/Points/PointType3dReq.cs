/*
 * Defines a standalone point type with the naming, reference, geometry, terrain-model, time stamp
 * and role attributes also found on PointType. It lacks the geodetic and error attributes and does
 * not derive from PointType.
 */
namespace LandXmlLib.LandXMLClasses.Geometry.Points
{
    using LandXmlLib.LandXMLClasses.Enums;
    using System;
    using Xml = System.Xml.Serialization;

    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [Xml.XmlTypeAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public class PointType3dReq {

        [Xml.XmlAttributeAttribute("desc")]
        public string Desc { get; set; }

        [Xml.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [Xml.XmlAttributeAttribute("state")]
        public StateType State { get; set; }

        [Xml.XmlAttributeAttribute("code")]
        public string Code { get; set; }

        [Xml.XmlAttributeAttribute("pntRef")]
        public string PntRef { get; set; }

        [Xml.XmlAttributeAttribute("featureRef")]
        public string FeatureRef { get; set; }

        [Xml.XmlAttributeAttribute("pointGeometry")]
        public PointGeometryType PointGeometry { get; set; }

        [Xml.XmlAttributeAttribute("DTMAttribute")]
        public DTMAttributeType DTMAttribute { get; set; }

        /// <summary>
        /// Always written, holding DateTime.MinValue if never set, since it is a value type with no
        /// Specified flag.
        /// </summary>
        [Xml.XmlAttributeAttribute("timeStamp")]
        public System.DateTime TimeStamp { get; set; }

        [Xml.XmlAttributeAttribute("role")]
        public SurveyRoleType Role { get; set; }
    }
}
