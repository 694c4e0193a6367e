/*
 * Maps the LandXML TurnSpeed element: a speed value at a station on one numbered intersection leg,
 * with Feature children, carried inside Intersection.Items.
 */
using System;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;

namespace LandXmlLib.LandXMLClasses.Roadways.Intersections.IntersectionItems.TurnSpeed
{
    /// <summary>
    /// Station, legNumber and speed are written on every save and read back as 0 when absent. A
    /// Speed of 0 therefore cannot be told apart from a missing speed attribute, and nothing limits
    /// the value's sign or range.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class TurnSpeed
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public Feature.Feature[] Items { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("station")]
        public double Station { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("legNumber")]
        public int LegNumber { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("speed")]
        public double Speed { get; set; }
    }
}
