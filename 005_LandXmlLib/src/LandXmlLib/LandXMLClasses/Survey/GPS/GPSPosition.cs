using System;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Geometry.Points;
using LandXmlLib.LandXMLClasses.Misc;
using LandXmlLib.LandXMLClasses.Survey.GPS.Enums;

namespace LandXmlLib.LandXMLClasses.Survey.GPS
{
    /// <remarks/>
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    public class GPSPosition
    {
        /// <remarks/>
        public PointType TargetPoint { get; set; }

        /// <remarks/>
        public GPSQCInfoLevel1 GPSQCInfoLevel1 { get; set; }

        /// <remarks/>
        public GPSQCInfoLevel2 GPSQCInfoLevel2 { get; set; }

        /// <remarks/>
        [XmlElement("Feature", typeof(Feature.Feature))]
        [XmlElement("FieldNote", typeof(FieldNote))]
        public object[] Items { get; set; }

        /// <remarks/>
        [XmlAttribute(AttributeName = "setupID", DataType = "IDREF")]
        public string SetupId { get; set; }

        /// <remarks/>
        [XmlAttribute("setID")]
        public string SetId { get; set; }

        /// <remarks/>
        [XmlAttribute("wgsHeight")]
        public double WgsHeight { get; set; }

        /// <remarks/>
        [XmlAttribute("wgsLatitude")]
        public double WgsLatitude { get; set; }

        /// <remarks/>
        [XmlAttribute("wgsLongitude")]
        public double WgsLongitude { get; set; }

        /// <remarks/>
        [XmlAttribute("purpose")]
        public string Purpose { get; set; }

        /// <remarks/>
        [XmlAttribute("coordGeomRefs")]
        public string[] CoordGeomRefs { get; set; }

        /// <remarks/>
        [XmlAttribute("pntRef")]
        public string PntRef { get; set; }
    }

    /// <remarks/>
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    public class GPSQCInfoLevel1
    {
        /// <remarks/>
        [XmlAttribute]
        public GPSSolutionTypeEnum GPSSolnType { get; set; }

        /// <remarks/>
        [XmlAttribute]
        public GPSSolutionFrequencyEnum GPSSolnFreq { get; set; }

        /// <remarks/>
        [XmlAttribute(AttributeName = "nbrSatellites", DataType = "integer")]
        public string NbrSatellites { get; set; }

        /// <remarks/>
        [XmlAttribute("RDOP")]
        public double RDOP { get; set; }
    }

    /// <remarks/>
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    public class GPSQCInfoLevel2
    {
        /// <remarks/>
        [XmlAttribute("covarianceXX")]
        public double CovarianceXx { get; set; }

        /// <remarks/>
        [XmlAttribute("covarianceXY")]
        public double CovarianceXy { get; set; }

        /// <remarks/>
        [XmlAttribute("covarianceXZ")]
        public double CovarianceXz { get; set; }

        /// <remarks/>
        [XmlAttribute("covarianceYY")]
        public double CovarianceYy { get; set; }

        /// <remarks/>
        [XmlAttribute("covarianceYZ")]
        public double CovarianceYz { get; set; }

        /// <remarks/>
        [XmlAttribute("covarianceZZ")]
        public double CovarianceZz { get; set; }

        /// <remarks/>
        [XmlAttribute("GPSSolnType")]
        public GPSSolutionTypeEnum GPSSolnType { get; set; }

        /// <remarks/>
        [XmlAttribute("GPSSolnFreq")]
        public GPSSolutionFrequencyEnum GPSSolnFreq { get; set; }

        /// <remarks/>
        [XmlAttribute("RMS")]
        public double RMS { get; set; }

        /// <remarks/>
        [XmlAttribute("ratio")]
        public double Ratio { get; set; }

        /// <remarks/>
        [XmlAttribute("referenceVariance")]
        public double ReferenceVariance { get; set; }

        /// <remarks/>
        [XmlAttribute(AttributeName = "nbrSatellites", DataType = "integer")]
        public string NbrSatellites { get; set; }

        /// <remarks/>
        [XmlAttribute("startTime")]
        public double StartTime { get; set; }

        /// <remarks/>
        [XmlAttribute("stopTime")]
        public double StopTime { get; set; }
    }
}
