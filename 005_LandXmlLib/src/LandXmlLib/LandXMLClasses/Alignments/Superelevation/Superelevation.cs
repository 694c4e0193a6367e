/*
 * Maps a Superelevation element whose mixed station and slope children share one array. A parallel
 * enum array records which element each value came from.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Alignments.Superelevation.Enums;
using LandXmlLib.LandXMLClasses.Feature;

namespace LandXmlLib.LandXMLClasses.Alignments.Superelevation
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]

    public class Superelevation
    {

        /// <summary>
        /// Several element names map to the same .NET type: five to nullable double and two to
        /// double. The element name therefore cannot come from the type, and XmlChoiceIdentifier
        /// makes ItemsElementName[i] name Items[i].
        /// </summary>
        [XmlElement("AdverseSE", typeof(AdverseSEType))]
        [XmlElement("BeginRunoffSta", typeof(Nullable<double>))]
        [XmlElement("BeginRunoutSta", typeof(Nullable<double>))]
        [XmlElement("EndofRunoutSta", typeof(Nullable<double>))]
        [XmlElement("Feature", typeof(Feature.Feature))]
        [XmlElement("FullSuperSta", typeof(double))]
        [XmlElement("FullSuperelev", typeof(double))]
        [XmlElement("RunoffSta", typeof(Nullable<double>))]
        [XmlElement("StartofRunoutSta", typeof(Nullable<double>))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        /// <summary>
        /// Must match Items entry for entry before writing, or serialization fails. XmlIgnore keeps
        /// this array from being written as its own element.
        /// </summary>
        [XmlElement("ItemsElementName")]
        [XmlIgnore()]
        public SuperelevationItemsType[] ItemsElementName { get; set; }


        [XmlAttribute(AttributeName = "staStart")]
        public double StaStart { get; set; }

        [XmlAttribute(AttributeName = "staEnd")]
        public double StaEnd { get; set; }
    }
}
