using System;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Enums;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Geometry.Points;
using LandXmlLib.LandXMLClasses.Geometry.Curves.Enums;
using LandXmlLib.LandXMLClasses.Misc;
using LandXmlLib.LandXMLClasses.Survey.Enums;

namespace LandXmlLib.LandXMLClasses.Survey.Observation
{
    /// <remarks/>
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    public class ReducedArcObservation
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
        [XmlAttribute("chordAzimuth")]
        public double ChordAzimuth { get; set; }

        /// <remarks/>
        [XmlAttribute("radius")]
        public double Radius { get; set; }

        /// <remarks/>
        [XmlAttribute("length")]
        public double Length { get; set; }

        /// <remarks/>
        [XmlAttribute("rot")]
        public RotType Rot { get; set; }

        /// <remarks/>
        [XmlAttribute("equipmentUsed")]
        public string EquipmentUsed { get; set; }

        /// <remarks/>
        [XmlAttribute("arcAzimuthAccuracy")]
        public double ArcAzimuthAccuracy { get; set; }

        /// <remarks/>
        [XmlAttribute("arcLengthAccuracy")]
        public double ArcLengthAccuracy { get; set; }

        /// <remarks/>
        [XmlAttribute(AttributeName = "date", DataType = "date")]
        public DateTime Date { get; set; }

        /// <remarks/>
        [XmlAttribute("arcType")]
        public string ArcType { get; set; }

        /// <remarks/>
        [XmlAttribute("adoptedSurvey")]
        public string AdoptedSurvey { get; set; }

        /// <remarks/>
        [XmlAttribute("lengthAccClass")]
        public string LengthAccClass { get; set; }

        /// <remarks/>
        [XmlAttribute("azimuthAccClass")]
        public string AzimuthAccClass { get; set; }

        /// <remarks/>
        [XmlAttribute("azimuthAdoptionFactor")]
        public double AzimuthAdoptionFactor { get; set; }

        /// <remarks/>
        [XmlAttribute("lengthAdoptionFactor")]
        public double LengthAdoptionFactor { get; set; }

        /// <remarks/>
        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <remarks/>
        [XmlAttribute("desc")]
        public string Description { get; set; }

        /// <remarks/>
        [XmlAttribute("state")]
        public StateType State { get; set; }

        /// <remarks/>
        [XmlAttribute("oID")]
        public string oID { get; set; }

        /// <remarks/>
        [XmlAttribute("coordGeomRefs")]
        public string[] CoordGeomRefs { get; set; }

        /// <remarks/>
        [XmlAttribute("alignRef")]
        public string AlignRef { get; set; }

        /// <remarks/>
        [XmlAttribute("alignStationName")]
        public string AlignStationName { get; set; }

        /// <remarks/>
        [XmlAttribute("alignOffset")]
        public double AlignOffset { get; set; }
    }

    /// <remarks/>
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    public class ReducedObservation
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
        [XmlAttribute(AttributeName = "targetSetup2ID", DataType = "IDREF")]
        public string TargetSetup2Id { get; set; }

        /// <remarks/>
        [XmlAttribute("targetHeight")]
        public double TargetHeight { get; set; }

        /// <remarks/>
        [XmlAttribute("horizDistance")]
        public double HorizDistance { get; set; }

        /// <remarks/>
        [XmlAttribute("vertDistance")]
        public double VertDistance { get; set; }

        /// <remarks/>
        [XmlAttribute("setID")]
        public string SetId { get; set; }

        /// <remarks/>
        [XmlAttribute("purpose")]
        public PurposeType Purpose { get; set; }

        /// <remarks/>
        [XmlAttribute("azimuth")]
        public double Azimuth { get; set; }

        /// <remarks/>
        [XmlAttribute("equipmentUsed")]
        public string EquipmentUsed { get; set; }

        /// <remarks/>
        [XmlAttribute("azimuthAccuracy")]
        public double AzimuthAccuracy { get; set; }

        /// <remarks/>
        [XmlAttribute(AttributeName = "date", DataType = "date")]
        public DateTime Date { get; set; }

        /// <remarks/>
        [XmlAttribute("azimuthAccClass")]
        public string AzimuthAccClass { get; set; }

        /// <remarks/>
        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <remarks/>
        [XmlAttribute("desc")]
        public string Description { get; set; }

        /// <remarks/>
        [XmlAttribute("state")]
        public StateType State { get; set; }

        /// <remarks/>
        [XmlAttribute("oID")]
        public string oID { get; set; }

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
        [XmlAttribute("distanceAccuracy")]
        public double DistanceAccuracy { get; set; }

        /// <remarks/>
        [XmlAttribute("angleAccuracy")]
        public double AngleAccuracy { get; set; }

        /// <remarks/>
        [XmlAttribute("distanceType")]
        public string DistanceType { get; set; }

        /// <remarks/>
        [XmlAttribute("azimuthType")]
        public string AzimuthType { get; set; }

        /// <remarks/>
        [XmlAttribute("angleType")]
        public string AngleType { get; set; }

        /// <remarks/>
        [XmlAttribute("adoptedAzimuthSurvey")]
        public string AdoptedAzimuthSurvey { get; set; }

        /// <remarks/>
        [XmlAttribute("adoptedDistanceSurvey")]
        public string AdoptedDistanceSurvey { get; set; }

        /// <remarks/>
        [XmlAttribute("adoptedAngleSurvey")]
        public string AdoptedAngleSurvey { get; set; }

        /// <remarks/>
        [XmlAttribute("distanceAccClass")]
        public string DistanceAccClass { get; set; }

        /// <remarks/>
        [XmlAttribute("angleAccClass")]
        public string AngleAccClass { get; set; }

        /// <remarks/>
        [XmlAttribute("azimuthAdoptionFactor")]
        public double AzimuthAdoptionFactor { get; set; }

        /// <remarks/>
        [XmlAttribute("distanceAdoptionFactor")]
        public double DistanceAdoptionFactor { get; set; }

        /// <remarks/>
        [XmlAttribute("MSLDistance")]
        public string MSLDistance { get; set; }

        /// <remarks/>
        [XmlAttribute("spherDistance")]
        public string SpherDistance { get; set; }

        /// <remarks/>
        [XmlAttribute("coordGeomRefs")]
        public string[] CoordGeomRefs { get; set; }

        /// <remarks/>
        [XmlAttribute("alignRef")]
        public string AlignRef { get; set; }

        /// <remarks/>
        [XmlAttribute("alignStationName")]
        public string AlignStationName { get; set; }

        /// <remarks/>
        [XmlAttribute("alignOffset")]
        public double AlignOffset { get; set; }
    }
}
