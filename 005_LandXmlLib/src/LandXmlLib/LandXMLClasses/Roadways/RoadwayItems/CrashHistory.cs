/*
 * Maps one LandXML CrashHistory record: a year, two location values, a severity, a relation to an
 * intersection and an intersection location, plus Feature children. The year is stored in Year as
 * a DateTime, which the serializer ignores. It reaches the XML only through the YearText string
 * property.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;

namespace LandXmlLib.LandXMLClasses.Roadways.RoadwayItems.CrashData
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class CrashHistory
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public Feature.Feature[] Items { get; set; }

        /// <remarks/>
        [XmlIgnore]
        public DateTime Year { get; set; }

        /// <remarks/>
        [XmlAttribute(AttributeName = "year", DataType = "gYear")]
        public string YearText
        {
            // Writes only the year part, zero-padded to four digits in the invariant culture: 2015
            // gives "2015", and an unset Year (DateTime.MinValue) gives "0001".
            get => Year.Year.ToString("D4", CultureInfo.InvariantCulture);
            // Parses the first four characters as the year and sets Year to 1 January of that
            // year, so "2015" and "2015Z" both give 2015-01-01. Text shorter than four characters
            // throws ArgumentOutOfRangeException, and non-digits throw FormatException.
            set => Year = new DateTime(int.Parse(value.Substring(0, 4), CultureInfo.InvariantCulture), 1, 1);
        }

        /// <summary>
        /// Bound to the attribute location-1, a name whose hyphen a C# identifier cannot hold. Like
        /// the other numbers, it is written on every save.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("location-1")]
        public double Location1 { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("location-2")]
        public double Location2 { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("severity")]
        public CrashSeverityType Severity { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("intersectionRelation")]
        public CrashIntersectionRelation IntersectionRelation { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("intersectionLocation")]
        public double IntersectionLocation { get; set; }
    }
}
