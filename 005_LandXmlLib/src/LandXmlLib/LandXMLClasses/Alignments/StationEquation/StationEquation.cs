/*
 * Maps a StaEquation element, which has Feature children and attribute values only: back, ahead
 * and internal stations, an increment direction and a description.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Alignments.StationEquation.Enums;
using LandXmlLib.LandXMLClasses.Feature;

namespace LandXmlLib.LandXMLClasses.Alignments.StationEquation
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]

    public class StationEquation
    {

        [XmlElement("Feature")]
        public Feature.Feature[] Feature { get; set; }


        /// <summary>
        /// StaAhead, StaBack and StaInternal are plain doubles, so each is always written and stays
        /// 0 when its attribute is absent.
        /// </summary>
        [XmlAttribute(AttributeName = "staAhead")]
        public double StaAhead { get; set; }

        [XmlAttribute(AttributeName = "staBack")]
        public double StaBack { get; set; }

        [XmlAttribute(AttributeName = "staInternal")]
        public double StaInternal { get; set; }

        [XmlAttribute(AttributeName = "staIncrement")]
        public StationIncrementDirectionType StaIncrement { get; set; }

        [XmlAttribute(AttributeName = "desc")]
        public string Description { get; set; }
    }
}
