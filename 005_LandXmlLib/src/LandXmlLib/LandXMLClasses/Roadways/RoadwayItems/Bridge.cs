/*
 * Holds a bridge span between two stations, with a width, a project type and Feature children, for
 * XmlSerializer. Because XmlRoot gives no element name, the root element is named BridgeElement
 * after the class. When the class is nested, the parent's element declaration supplies the name.
 */
using System;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;

namespace LandXmlLib.LandXMLClasses.Roadways.RoadwayItems.Bridge
{
    /// <summary>
    /// StaStart, StaEnd and Width are written on every save and read as 0 when missing. Nothing
    /// checks that StaStart is below StaEnd. ProjectType text must match a declared
    /// BridgeProjectType name, or reading throws.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class BridgeElement
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public Feature.Feature[] Items { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("staStart")]
        public double StaStart { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("staEnd")]
        public double StaEnd { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("width")]
        public double Width { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("projectType")]
        public BridgeProjectType ProjectType { get; set; }
    }
}
