/*
 * Holds the children of a ControlChecks element as one mixed Items list that keeps their document
 * order. The serializer maps each of five element names to its type in both directions.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Misc;
using LandXmlLib.LandXMLClasses.Survey.Observation;

namespace LandXmlLib.LandXMLClasses.Survey.ControlChecks
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class ControlChecks
    {
        /// <summary>
        /// An Items entry of any type other than these five cannot be written.
        /// </summary>
        [XmlElement("Feature", typeof(Feature.Feature))]
        [XmlElement("FieldNote", typeof(FieldNote))]
        [XmlElement("ObservationGroup", typeof(ObservationGroup))]
        [XmlElement("PointResults", typeof(PointResults))]
        [XmlElement("TestObservation", typeof(TestObservation))]
        public object[] Items { get; set; }
    }
}
