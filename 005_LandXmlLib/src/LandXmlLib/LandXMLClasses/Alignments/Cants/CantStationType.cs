/*
 * Maps one CantStation element of LandXML 1.2 to an object for XmlSerializer, with every value
 * carried as an XML attribute and no child elements. Each double and bool is a plain value type
 * with no companion Specified flag or DefaultValue, so all thirteen attributes are written on
 * every save. Any attribute absent on load stays at 0, false or the enum's zero value, so a reader
 * cannot tell a missing value from an explicit zero.
 */
using LandXmlLib.LandXMLClasses.Geometry.Curves.Enums;
using LandXmlLib.LandXMLClasses.Geometry.Spirals.Enums;
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Alignments.Cants
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CantStation
    {
        [System.Xml.Serialization.XmlAttributeAttribute("station")]
        public double Station { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("equilibriumCant")]
        public double EquilibriumCant { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("appliedCant")]
        public double AppliedCant { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("cantDeficiency")]
        public double CantDeficiency { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("cantExcess")]
        public double CantExcess { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("rateOfChangeOfAppliedCantOverTime")]
        public double RateOfChangeOfAppliedCantOverTime { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("rateOfChangeOfAppliedCantOverLength")]
        public double RateOfChangeOfAppliedCantOverLength { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("rateOfChangeOfCantDeficiencyOverTime")]
        public double RateOfChangeOfCantDeficiencyOverTime { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("cantGradient")]
        public double CantGradient { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("speed")]
        public double Speed { get; set; }

        /// <summary>
        /// Read and written through the SpiralType enum's XML names; attribute text that matches no
        /// member makes deserialization fail rather than falling back to a default.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("transitionType")]
        public SpiralType TransitionType { get; set; }

        /// <summary>
        /// Uses the RotType enum from the curve definitions, so the same rule applies: only that
        /// enum's XML names are accepted on load.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("curvature")]
        public RotType Curvature { get; set; }

        /// <summary>
        /// Written as the XML boolean "true" or "false"; a missing attribute reads back as false.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("adverse")]
        public bool Adverse { get; set; }
    }
}
