/*
 * Maps the LandXML Intersections container, which groups Intersection elements together with
 * Feature elements.
 */
using System;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;

namespace LandXmlLib.LandXMLClasses.Roadways.Intersections
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Intersections
    {
        /// <summary>
        /// Feature and Intersection elements share one array in document order, so callers must
        /// test each entry's type. Serializing an entry of any other type throws
        /// InvalidOperationException.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Feature", typeof(Feature.Feature))]
        [System.Xml.Serialization.XmlElementAttribute("Intersection", typeof(Intersection))]
        public object[] Items { get; set; }
    }
}
