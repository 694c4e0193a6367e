/*
 * Map the LandXML 1.2 coordinate-geometry group and the PVI element onto classes that
 * XmlSerializer reads and writes. CoordGeom keeps an ordered, mixed run of Chain, Curve,
 * IrregularLine, Line and Spiral elements in one object array, alongside Feature children and a
 * few attributes. PVI carries only a description.
 */
namespace LandXmlLib.LandXMLClasses.Geometry
{
    using LandXmlLib.LandXMLClasses.Alignments.CrossSections.Enums;
    using LandXmlLib.LandXMLClasses.Enums;
    using LandXmlLib.LandXMLClasses.Feature;
    using System;
    using Xml = System.Xml.Serialization;

    [Serializable()]
    [Xml.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [Xml.XmlRootAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CoordGeom {

        /// <summary>
        /// Each listed type has its own element name, so the runtime type of each entry picks the
        /// name written and no choice identifier is needed. An entry of any other type makes
        /// serialization fail, and reading keeps the document order of the mixed elements.
        /// </summary>
        [Xml.XmlElementAttribute("Chain", typeof(Chains.Chain))]
        [Xml.XmlElementAttribute("Curve", typeof(Curves.Curve))]
        [Xml.XmlElementAttribute("IrregularLine", typeof(Lines.IrregularLine))]
        [Xml.XmlElementAttribute("Line", typeof(Lines.Line))]
        [Xml.XmlElementAttribute("Spiral", typeof(Spirals.Spiral))]
        public object[] Items { get; set; }

        [Xml.XmlElementAttribute("Feature")]
        public LandXMLClasses.Feature.Feature[] Feature { get; set; }

        [Xml.XmlAttributeAttribute("desc")]
        public string Description { get; set; }

        [Xml.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// State is a value-type enum with no matching Specified flag, so it is always written,
        /// even when never set.
        /// </summary>
        [Xml.XmlAttributeAttribute("state")]
        public StateType State { get; set; }

        /// <summary>
        /// No name is given, so the attribute takes the property name, oID.
        /// </summary>
        [Xml.XmlAttributeAttribute]
        public string oID { get; set; }
    }

    [Serializable()]
    [Xml.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [Xml.XmlRootAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PVI {

        [Xml.XmlAttributeAttribute("desc")]
        public string Description { get; set; }
    }

}
