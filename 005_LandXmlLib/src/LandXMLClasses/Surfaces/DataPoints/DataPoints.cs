/*
 * Container for the 3D point lists of a LandXML DataPoints element, held in code only.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Surfaces.DataPoints
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class DataPoints
    {
        /// <summary>
        /// XmlIgnore keeps this list out of serialization, so reading XML leaves it empty and
        /// writing emits no children.
        /// </summary>
        [XmlIgnore]
        public System.Collections.Generic.List<JalriVel.DataPointsPntList3D> DataPointsPntList3D { get; set; } = new System.Collections.Generic.List<JalriVel.DataPointsPntList3D>();
    }
}
