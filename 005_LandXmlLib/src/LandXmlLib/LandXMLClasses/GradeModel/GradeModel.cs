/*
 * Models a grade model as an ordered mix of Feature and GradeSurface children, plus a name, a
 * description and an enum state.
 */
namespace LandXmlLib.LandXMLClasses.GradeModel
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using LandXmlLib.LandXMLClasses.Feature;
    using LandXmlLib.LandXMLClasses.Geometry.Points;
    using LandXmlLib.LandXMLClasses.Misc;
    using LandXmlLib.LandXMLClasses.Enums;
    using LandXmlLib.LandXMLClasses;

    [Serializable()]
    [DebuggerStepThrough()]
    [XmlType(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
    public class GradeModel {
        /// <summary>
        /// On reading, the element name picks the object type; on writing, the runtime type picks
        /// the name, so mixed order is kept, and an object of any other type makes serialization
        /// fail.
        /// </summary>
        [XmlElement("Feature", typeof(Feature))]
        [XmlElement("GradeSurface", typeof(GradeSurface))]
        public object[] Items { get; set; }

        [XmlAttribute("desc")]
        public string Description { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("state")]
        public StateType State { get; set; }
    }
}
