/*
 * Maps a Chain element that has attributes only: name, description, code, several enum-typed
 * settings, a timestamp, a station and a zone.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Enums;
using LandXmlLib.LandXMLClasses.Survey.Observation;

namespace LandXmlLib.LandXMLClasses.Geometry.Chains
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]

    public class Chain
    {

        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }

        [XmlAttribute(AttributeName = "desc")]
        public string Description { get; set; }

        [XmlAttribute(AttributeName = "code")]
        public string Code { get; set; }

        [XmlAttribute(AttributeName = "state")]
        public StateType State { get; set; }

        /// <summary>
        /// PointGeometry, DTMAttribute, Role, Status and State are enums with no Specified
        /// companion. Each is always written, using the enum's default member when unset.
        /// </summary>
        [XmlAttribute(AttributeName = "pointGeometry")]
        public PointGeometryType PointGeometry { get; set; }

        [XmlAttribute(AttributeName = "DTMAttribute")]
        public DTMAttributeType DTMAttribute { get; set; }

        /// <summary>
        /// Always written as an xs:dateTime; an unset value serializes as DateTime.MinValue.
        /// </summary>
        [XmlAttribute(AttributeName = "timeStamp")]
        public System.DateTime TimeStamp { get; set; }

        [XmlAttribute(AttributeName = "role")]
        public SurveyRoleType Role { get; set; }

        [XmlAttribute(AttributeName = "station")]
        public double Station { get; set; }

        [XmlAttribute(AttributeName = "zone")]
        public string Zone { get; set; }

        [XmlAttribute(AttributeName = "status")]
        public ObservationStatusType Status { get; set; }
    }
}
