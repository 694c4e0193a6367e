/*
 * Defines a point subtype that adds north, east and elevation values, held only in memory.
 */
namespace LandXmlLib.LandXMLClasses.Geometry.Points
{
    using System;
    using Xml = System.Xml.Serialization;

    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [Xml.XmlTypeAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public class Center : PointType
    {
        public Center() {
            this.North = null;
            this.East = null;
            this.Elevation = null;
        }

        /// <summary>
        /// XmlIgnore keeps these three values out of both reading and writing. They hold only
        /// values set in code and stay null after deserialization.
        /// </summary>
        [Xml.XmlIgnoreAttribute()]
        public System.Nullable<double> North { get; set; }

        [Xml.XmlIgnoreAttribute()]
        public System.Nullable<double> East { get; set; }

        [Xml.XmlIgnoreAttribute()]
        public System.Nullable<double> Elevation { get; set; }
    }

}
