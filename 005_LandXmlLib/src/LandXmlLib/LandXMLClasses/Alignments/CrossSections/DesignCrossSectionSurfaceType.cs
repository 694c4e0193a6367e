/*
 * Maps a DesignCrossSectSurf element for XmlSerializer: a designed surface shape in a cross
 * section. The shape is described by an ordered list of CrossSectPnt points, with attributes for
 * side, material and measured quantities.
 */
using System;
using LandXmlLib.LandXMLClasses.Enums;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Alignments.CrossSections
{
    [Serializable]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DesignCrossSectionSurface
    {
        /// <summary>
        /// Each CrossSectionPoint becomes one CrossSectPnt child element, and the array order is
        /// the order in which the points are written and read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CrossSectPnt")]
        public CrossSectionPoint[] CrossSectPnt { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public Feature.Feature[] Feature { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Description { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        public StateType State { get; set; }

        /// <summary>
        /// Stored under the attribute name "side". Only the SideOfRoadType XML names are accepted
        /// on load, and an absent side loads as the enum's zero value.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("side")]
        public Enums.SideOfRoadType SideOfRoad { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("material")]
        public string Material { get; set; }

        /// <summary>
        /// Like this flag, which reads as false when missing, the typical thickness, width, area
        /// and volume below are written on every save and read as 0 when missing.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("closedArea")]
        public bool ClosedArea { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("typicalThickness")]
        public double TypicalThickness { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("typicalWidth")]
        public double TypicalWidth { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("area")]
        public double Area { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("volume")]
        public double Volume { get; set; }
    }
}
