/*
 * XmlSerializer mapping for a LandXML face element F, with attributes n, i and b, plus three
 * vertex indices that exist only in code.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Surfaces.Faces
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class F
    {
        /// <summary>
        /// As a string array attribute, n is read and written as a single whitespace-separated list
        /// of tokens.
        /// </summary>
        [XmlAttribute("n")]
        public string[] N { get; set; }
        [XmlAttribute("i")]
        public string I { get; set; }
        [XmlAttribute("b")]
        public string B { get; set; }
        /// <summary>
        /// The three vertex indices are XmlIgnore, so they are 0 after reading and must be set by
        /// code.
        /// </summary>
        [XmlIgnore]
        public int FirstVertexIndex { get; set; }
        [XmlIgnore]
        public int SecondVertexIndex { get; set; }
        [XmlIgnore]
        public int ThirdVertexIndex { get; set; }
    }
}
