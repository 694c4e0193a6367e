/*
 * Maps a GPS setup: a mixed Items list of Feature, FieldNote, GPSPosition and TargetSetup children
 * that keeps document order, an ID-typed id, antenna height, station name and description,
 * references to antenna and receiver details, an observation data link, and start and stop times.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Misc;

namespace LandXmlLib.LandXMLClasses.Survey.GPS
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class GPSSetup
    {
        [XmlElement("Feature", typeof(Feature.Feature))]
        [XmlElement("FieldNote", typeof(FieldNote))]
        [XmlElement("GPSPosition", typeof(GPSPosition))]
        [XmlElement("TargetSetup", typeof(TargetSetup))]
        public object[] Items { get; set; }
        [XmlAttribute(AttributeName = "id", DataType = "ID")]
        public string Id { get; set; }
        [XmlAttribute("antennaHeight")]
        public double AntennaHeight { get; set; }
        [XmlAttribute("stationName")]
        public string StationName { get; set; }
        /// <summary>
        /// The two details references are IDREF strings; the matching details objects are not
        /// looked up here.
        /// </summary>
        [XmlAttribute(AttributeName = "GPSAntennaDetailsID", DataType = "IDREF")]
        public string GPSAntennaDetailsID { get; set; }
        [XmlAttribute(AttributeName = "GPSReceiverDetailsID", DataType = "IDREF")]
        public string GpsReceiverDetailsId { get; set; }
        [XmlAttribute("observationDataLink")]
        public string ObservationDataLink { get; set; }
        [XmlAttribute("stationDescription")]
        public string StationDescription { get; set; }
        /// <summary>
        /// Start and stop times are doubles here, not DateTime values, so they are written and read
        /// as plain numbers.
        /// </summary>
        [XmlAttribute("startTime")]
        public double StartTime { get; set; }
        [XmlAttribute("stopTime")]
        public double StopTime { get; set; }
    }
}
