/*
 * Maps the LandXML 1.2 AlignPIs element for XmlSerializer, storing its AlignPI children in an
 * array.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Alignments.PI
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]

    public class AlignPIs
    {

        /// <summary>
        /// Each array item is read or written as a direct AlignPI child element, with no wrapping
        /// array element.
        /// </summary>
        [XmlElement("AlignPI")]
        public AlignPI[] AlignPI { get; set; }
    }
}
