/*
 * Maps a GPS vector: a target point, two QC info children, Feature and FieldNote children, the dX,
 * dY and dZ components, references to setups A and B, start and end times, horizontal and vertical
 * precision, purpose, set id, solution link, and a list of coordinate references.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Misc;
using LandXmlLib.LandXMLClasses.Survey.Enums;
using LandXmlLib.LandXMLClasses.Geometry.Points;

namespace LandXmlLib.LandXMLClasses.Survey.GPS
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class GPSVector
    {
        /// <summary>
        /// Without mapping attributes, these three become child elements named after their
        /// properties, and each is left out when null.
        /// </summary>
        public PointType TargetPoint { get; set; }
        public GPSQCInfoLevel1 GPSQCInfoLevel1 { get; set; }
        public GPSQCInfoLevel2 GPSQCInfoLevel2 { get; set; }
        [XmlElement("Feature", typeof(Feature.Feature))]
        [XmlElement("FieldNote", typeof(FieldNote))]
        public object[] Items { get; set; }
        /// <summary>
        /// A bare XmlAttribute takes the property name, so these attributes appear as dX, dY and
        /// dZ.
        /// </summary>
        [XmlAttribute]
        public double dX { get; set; }
        [XmlAttribute]
        public double dY { get; set; }
        [XmlAttribute]
        public double dZ { get; set; }
        [XmlAttribute(AttributeName = "setupID_A", DataType = "IDREF")]
        public string SetupID_A { get; set; }
        [XmlAttribute(AttributeName = "setupID_B", DataType = "IDREF")]
        public string SetupID_B { get; set; }
        /// <summary>
        /// DateTime attributes are written and read in the xs:dateTime text form.
        /// </summary>
        [XmlAttribute("startTime")]
        public DateTime StartTime { get; set; }
        [XmlAttribute("endTime")]
        public DateTime EndTime { get; set; }
        [XmlAttribute("horizontalPrecision")]
        public double HorizontalPrecision { get; set; }
        [XmlAttribute("verticalPrecision")]
        public double VerticalPrecision { get; set; }
        [XmlAttribute("purpose")]
        public PurposeType Purpose { get; set; }
        [XmlAttribute("setID")]
        public string SetId { get; set; }
        [XmlAttribute("solutionDataLink")]
        public string SolutionDataLink { get; set; }
        /// <summary>
        /// A string array attribute is written as one space-separated value and split on whitespace
        /// when read.
        /// </summary>
        [XmlAttribute("coordGeomRefs")]
        public string[] CoordGeomRefs { get; set; }

    }
}
