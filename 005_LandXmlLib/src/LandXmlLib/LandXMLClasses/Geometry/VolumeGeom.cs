/*
 * Maps a volume geometry element as a list of CoordGeom groups, with name, description, state and
 * object id attributes.
 */
namespace LandXmlLib.LandXMLClasses.Geometry
{
    using LandXmlLib.LandXMLClasses.Enums;
    using System;
    using Xml = System.Xml.Serialization;

    [Serializable()]
    [Xml.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [Xml.XmlRootAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class VolumeGeom
    {
        /// <summary>
        /// Each entry is written as its own CoordGeom element directly under this one. A null array
        /// writes none.
        /// </summary>
        [Xml.XmlElementAttribute("CoordGeom")]
        public CoordGeom[] Items { get; set; }

        [Xml.XmlAttributeAttribute("desc")]
        public string Description { get; set; }

        [Xml.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [Xml.XmlAttributeAttribute("state")]
        public StateType State { get; set; }

        [Xml.XmlAttributeAttribute("oID")]
        public string oID { get; set; }
    }
}
