/*
 * Maps a ParaCurve profile item that holds one length and a description attribute.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Geometry.Curves
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]

    public class ParabolicCurve
    {

        /// <summary>
        /// A double with no Specified companion, so it is written even when left at 0.
        /// </summary>
        [XmlAttribute(AttributeName = "length")]
        public double Length { get; set; }

        [XmlAttribute(AttributeName = "desc")]
        public string Description { get; set; }
    }
}
