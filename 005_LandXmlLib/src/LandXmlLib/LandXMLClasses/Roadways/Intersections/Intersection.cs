/*
 * Maps one LandXML 1.2 Intersection element to an object that XmlSerializer can read and write. It
 * links a roadway reference and position to an intersecting roadway reference and position, and it
 * holds the intersection's child records. On read, Items fills with Corner, Curb, Feature, Timing,
 * TrafficControl, TurnRestriction, TurnSpeed and Volume objects in document order. On write, each
 * entry goes back out under the element name that matches its runtime type. Intersections stores
 * instances of this class next to Feature elements.
 */
using System;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Roadways.Intersections.IntersectionItems.Corner;
using LandXmlLib.LandXMLClasses.Roadways.Intersections.IntersectionItems.Curb;
using LandXmlLib.LandXMLClasses.Roadways.Intersections.IntersectionItems.Timing;
using LandXmlLib.LandXMLClasses.Roadways.Intersections.IntersectionItems.TrafficControl;
using LandXmlLib.LandXMLClasses.Roadways.Intersections.IntersectionItems.TurnRestriction;
using LandXmlLib.LandXMLClasses.Roadways.Intersections.IntersectionItems.TurnSpeed;
using LandXmlLib.LandXMLClasses.Roadways.Intersections.IntersectionItems.Volume;

namespace LandXmlLib.LandXMLClasses.Roadways.Intersections
{
    /// <summary>
    /// The two string references are left out of the XML when null. The two double positions and
    /// the enum have no Specified flag or default value, so they are written on every save: an
    /// unset position comes out as 0 and an unset contructionType as
    /// default(IntersectionConstructionType). Putting an object of a type not listed on Items into
    /// the array makes serialization throw InvalidOperationException. An enum text on read that
    /// matches no declared name also throws.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Intersection
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Corner", typeof(Corner))]
        [System.Xml.Serialization.XmlElementAttribute("Curb", typeof(Curb))]
        [System.Xml.Serialization.XmlElementAttribute("Feature", typeof(Feature.Feature))]
        [System.Xml.Serialization.XmlElementAttribute("Timing", typeof(Timing))]
        [System.Xml.Serialization.XmlElementAttribute("TrafficControl", typeof(TrafficControl))]
        [System.Xml.Serialization.XmlElementAttribute("TurnRestriction", typeof(TurnRestriction))]
        [System.Xml.Serialization.XmlElementAttribute("TurnSpeed", typeof(TurnSpeed))]
        [System.Xml.Serialization.XmlElementAttribute("Volume", typeof(Volume))]
        public object[] Items { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("roadwayRef")]
        public string RoadwayRef { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("roadwayPI")]
        public double RoadwayPi { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("intersectingRoadwayRef")]
        public string IntersectingRoadwayRef { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("intersectRoadwayPI")]
        public double IntersectRoadwayPi { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("contructionType")]
        public Enums.IntersectionConstructionType ContructionType { get; set; }
    }
}
