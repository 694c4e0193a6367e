/*
 * Holds user-given tide coefficients for XmlSerializer: a time value and seven coefficients, each
 * a double attribute.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class UserTideCoefficients
    {
        [XmlAttribute("time")]
        public double Time { get; set; }
        /// <summary>
        /// A1 to A7 map to attributes with the same names; because they are doubles, each is always
        /// written and reads back as 0 when absent.
        /// </summary>
        [XmlAttribute("A1")]
        public double A1 { get; set; }
        [XmlAttribute("A2")]
        public double A2 { get; set; }
        [XmlAttribute("A3")]
        public double A3 { get; set; }
        [XmlAttribute("A4")]
        public double A4 { get; set; }
        [XmlAttribute("A5")]
        public double A5 { get; set; }
        [XmlAttribute("A6")]
        public double A6 { get; set; }
        [XmlAttribute("A7")]
        public double A7 { get; set; }
    }
}
