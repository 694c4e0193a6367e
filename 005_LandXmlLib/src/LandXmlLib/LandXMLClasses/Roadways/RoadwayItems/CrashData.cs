/*
 * Maps the LandXML CrashData container, which holds CrashHistory records mixed with Feature
 * elements.
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;

namespace LandXmlLib.LandXMLClasses.Roadways.RoadwayItems.CrashData
{
    /// <summary>
    /// Both element kinds share one Items array in document order, so readers must test each
    /// entry's type before casting.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class CrashData
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CrashHistory", typeof(CrashHistory))]
        [System.Xml.Serialization.XmlElementAttribute("Feature", typeof(Feature.Feature))]
        public object[] Items { get; set; }


    }
}
