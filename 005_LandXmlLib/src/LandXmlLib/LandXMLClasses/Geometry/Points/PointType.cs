/*
 * Holds the attributes shared by point elements: naming and references, geometry and terrain-model
 * flags, survey role, time stamps, geodetic position and standard errors. Center and CgPoint
 * extend it. This class carries no element content of its own.
 */
namespace LandXmlLib.LandXMLClasses.Geometry.Points
{
    using LandXmlLib.LandXMLClasses.Enums;
    using System;
    using Xml = System.Xml.Serialization;

    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [Xml.XmlTypeAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public class PointType
    {
        [Xml.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [Xml.XmlAttributeAttribute("desc")]
        public string Description { get; set; }

        [Xml.XmlAttributeAttribute("code")]
        public string Code { get; set; }

        [Xml.XmlAttributeAttribute("state")]
        public StateType State { get; set; }

        [Xml.XmlAttributeAttribute("pntRef")]
        public string PointNameRef { get; set; }

        [Xml.XmlAttributeAttribute("featureRef")]
        public string FeatureRef { get; set; }

        [Xml.XmlAttributeAttribute("pointGeometry")]
        public PointGeometryType PointGeometry { get; set; }

        /// <summary>
        /// No name is given, so the attribute is named DTMAttribute after the property.
        /// </summary>
        [Xml.XmlAttributeAttribute()]
        public DTMAttributeType DTMAttribute { get; set; }

        /// <summary>
        /// DateTime is a value type with no Specified flag, so both time stamps are always written,
        /// holding DateTime.MinValue when never set.
        /// </summary>
        [Xml.XmlAttributeAttribute("timeStamp")]
        public System.DateTime TimeStamp { get; set; }

        [Xml.XmlAttributeAttribute("role")]
        public SurveyRoleType Role { get; set; }

        [Xml.XmlAttributeAttribute("determinedTimeStamp")]
        public System.DateTime DeterminedTimeStamp { get; set; }

        /// <summary>
        /// The geodetic values and standard errors are doubles and are likewise always written, as
        /// 0 when unset.
        /// </summary>
        [Xml.XmlAttributeAttribute("ellipsoidHeight")]
        public double EllipsoidHeight { get; set; }

        [Xml.XmlAttributeAttribute("latitude")]
        public double Latitude { get; set; }

        [Xml.XmlAttributeAttribute("longitude")]
        public double Longitude { get; set; }

        [Xml.XmlAttributeAttribute("zone")]
        public string Zone { get; set; }

        [Xml.XmlAttributeAttribute("northingStdError")]
        public double NorthingStdError { get; set; }

        [Xml.XmlAttributeAttribute("eastingStdError")]
        public double EastingStdError { get; set; }

        [Xml.XmlAttributeAttribute("elevationStdError")]
        public double ElevationStdError { get; set; }
    }
}
