/*
 * One group of 3D point-list strings, mapped to repeated PntList3D elements, plus an ID and UsrID
 * held in code only.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Surfaces.DataPoints.JalriVel
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class DataPointsPntList3D
    {
        [XmlElement("PntList3D")]
        public System.Collections.Generic.List<string> PntList3D { get; set; }
        /// <summary>
        /// ID and UsrID are XmlIgnore, so they never reach the XML and must be set by code.
        /// </summary>
        [XmlIgnore]
        public int ID { get; set; }
        [XmlIgnore]
        public string UsrID { get; set; }
    }
}
