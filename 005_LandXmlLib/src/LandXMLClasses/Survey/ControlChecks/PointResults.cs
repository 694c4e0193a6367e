/*
 * Maps a PointResults element: a TargetPoint child, Feature and FieldNote children in one mixed
 * list, two setup references, and mean angle and slope distance values, each paired with a
 * standard deviation.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Misc;
using LandXmlLib.LandXMLClasses.Geometry.Points;

namespace LandXmlLib.LandXMLClasses.Survey.ControlChecks
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class PointResults
    {
        /// <summary>
        /// With no mapping attribute, TargetPoint is read and written as a child element named
        /// TargetPoint, and it is left out when null.
        /// </summary>
        public PointType TargetPoint { get; set; }
        [XmlElement("Feature", typeof(Feature.Feature))]
        [XmlElement("FieldNote", typeof(FieldNote))]
        public object[] Items { get; set; }
        /// <summary>
        /// Both IDREF attributes are kept as strings; the referenced setups are not resolved here.
        /// </summary>
        [XmlAttribute(AttributeName = "setupID", DataType = "IDREF")]
        public string SetupId { get; set; }
        [XmlAttribute(AttributeName = "targetSetupID", DataType = "IDREF")]
        public string TargetSetupId { get; set; }
        /// <summary>
        /// The six numbers are non-nullable doubles, so each is always written and reads as 0 when
        /// its attribute is absent.
        /// </summary>
        [XmlAttribute("meanHorizAngle")]
        public double MeanHorizAngle { get; set; }
        [XmlAttribute("horizStdDeviation")]
        public double HorizStdDeviation { get; set; }
        [XmlAttribute("meanZenithAngle")]
        public double MeanZenithAngle { get; set; }
        [XmlAttribute("vertStdDeviation")]
        public double VertStdDeviation { get; set; }
        [XmlAttribute("meanSlopeDistance")]
        public double MeanSlopeDistance { get; set; }
        [XmlAttribute("slopeDistanceStdDeviation")]
        public double SlopeDistanceStdDeviation { get; set; }
    }
}
