using System;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Geometry.Points;
using LandXmlLib.LandXMLClasses.Misc;
using LandXmlLib.LandXMLClasses.Survey.Enums;

namespace LandXmlLib.LandXMLClasses.Survey.Observation
{
    /// <remarks/>
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    public class RawObservationType
    {
        /// <remarks/>
        public PointType TargetPoint { get; set; }

        /// <remarks/>
        public OffsetVals OffsetVals { get; set; }

        /// <remarks/>
        [XmlElement("Feature", typeof(Feature.Feature))]
        [XmlElement("FieldNote", typeof(FieldNote))]
        public object[] Items { get; set; }

        /// <remarks/>
        [XmlAttribute(AttributeName = "setupID", DataType = "IDREF")]
        public string SetupId { get; set; }

        /// <remarks/>
        [XmlAttribute(AttributeName = "targetSetupID", DataType = "IDREF")]
        public string TargetSetupId { get; set; }

        /// <remarks/>
        [XmlAttribute("setID")]
        public string SetId { get; set; }

        /// <remarks/>
        [XmlAttribute("purpose")]
        public PurposeType Purpose { get; set; }

        /// <remarks/>
        [XmlAttribute("targetHeight")]
        public double TargetHeight { get; set; }

        /// <remarks/>
        [XmlAttribute("horizAngle")]
        public double HorizAngle { get; set; }

        /// <remarks/>
        [XmlAttribute("slopeDistance")]
        public double SlopeDistance { get; set; }

        /// <remarks/>
        [XmlAttribute("zenithAngle")]
        public double ZenithAngle { get; set; }

        /// <remarks/>
        [XmlAttribute("horizDistance")]
        public double HorizDistance { get; set; }

        /// <remarks/>
        [XmlAttribute("vertDistance")]
        public double VertDistance { get; set; }

        /// <remarks/>
        [XmlAttribute("azimuth")]
        public double Azimuth { get; set; }

        /// <remarks/>
        [XmlAttribute("unused")]
        public bool Unused { get; set; }

        /// <remarks/>
        [XmlAttribute("directFace")]
        public bool DirectFace { get; set; }

        /// <remarks/>
        [XmlAttribute("coordGeomRefs")]
        public string[] CoordGeomRefs { get; set; }

        /// <remarks/>
        [XmlAttribute("timeStamp")]
        public DateTime TimeStamp { get; set; }

        /// <remarks/>
        [XmlAttribute("alignRef")]
        public string AlignRef { get; set; }

        /// <remarks/>
        [XmlAttribute("alignStationName")]
        public string AlignStationName { get; set; }

        /// <remarks/>
        [XmlAttribute("alignOffset")]
        public double AlignOffset { get; set; }

        /// <remarks/>
        [XmlAttribute("upperStadia")]
        public double UpperStadia { get; set; }

        /// <remarks/>
        [XmlAttribute("rod")]
        public double Rod { get; set; }

        /// <remarks/>
        [XmlAttribute("lowerStadia")]
        public double LowerStadia { get; set; }

        /// <remarks/>
        [XmlAttribute("circlePositionSet")]
        public double CirclePositionSet { get; set; }

        /// <remarks/>
        [XmlAttribute("status")]
        public ObservationStatusType Status { get; set; }
    }
}
