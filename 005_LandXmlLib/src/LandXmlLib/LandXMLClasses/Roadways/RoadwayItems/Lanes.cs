/*
 * Maps the LandXML Lanes container. It gathers the lane element classes from LaneItems (climb,
 * offset, passing, thru, turn, two-way left-turn and widening) together with Feature elements.
 */
using System;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Roadways.RoadwayItems.Lanes.LaneItems;

namespace LandXmlLib.LandXMLClasses.Roadways.RoadwayItems.Lanes
{
    /// <summary>
    /// Every lane kind shares one Items array in document order, so reading code must switch on
    /// each entry's runtime type. A new lane class needs its own XmlElement line here; otherwise
    /// serializing it throws InvalidOperationException and reading skips its element.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Lanes
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ClimbLane", typeof(ClimbLane))]
        [System.Xml.Serialization.XmlElementAttribute("Feature", typeof(Feature.Feature))]
        [System.Xml.Serialization.XmlElementAttribute("OffsetLane", typeof(OffsetLane))]
        [System.Xml.Serialization.XmlElementAttribute("PassingLane", typeof(PassingLane))]
        [System.Xml.Serialization.XmlElementAttribute("ThruLane", typeof(ThruLane))]
        [System.Xml.Serialization.XmlElementAttribute("TurnLane", typeof(TurnLane))]
        [System.Xml.Serialization.XmlElementAttribute("TwoWayLeftTurnLane", typeof(TwoWayLeftTurnLane))]
        [System.Xml.Serialization.XmlElementAttribute("WideningLane", typeof(WideningLane))]
        public object[] Items { get; set; }
    }
}
