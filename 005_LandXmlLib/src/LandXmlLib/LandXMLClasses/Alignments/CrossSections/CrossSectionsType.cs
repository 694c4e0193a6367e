/*
 * Maps the CrossSections element for XmlSerializer. This is the collection of CrossSect entries
 * along an alignment, together with attributes that describe how earthwork volumes between the
 * sections are computed.
 */
using System;
using LandXmlLib.LandXMLClasses.Enums;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Alignments.CrossSections
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CrossSections
    {
        [System.Xml.Serialization.XmlElementAttribute("CrossSect")]
        public CrossSection[] CrossSect { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public Feature.Feature[] Feature { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Description { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("state")]
        public StateType State { get; set; }

        /// <summary>
        /// Written on every save, since nothing marks it optional. A missing calcMethod loads as
        /// the enum's zero value, and text matching no enum name makes loading fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("calcMethod")]
        public Enums.XsVolCalcMethodType CalcMethod { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("curveCorrection")]
        public bool CurveCorrection { get; set; }

        /// <summary>
        /// Swell and shrink factors load as 0 when absent, so a reader cannot tell a missing factor
        /// from an explicit 0; both are also always written.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("swellFactor")]
        public double SwellFactor { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("shrinkFactor")]
        public double ShrinkFactor { get; set; }
    }
}
