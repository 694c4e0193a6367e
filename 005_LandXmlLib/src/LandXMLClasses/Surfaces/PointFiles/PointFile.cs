/*
 * Maps a LandXML 1.2 PointFile element onto three string attributes for XmlSerializer; each
 * property reads or writes one attribute, and a property left null is omitted from the written
 * element.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Surfaces.PointFiles
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class PointFile
    {
        [XmlAttribute("fileName")]
        public string FileName { get; set; }
        [XmlAttribute("fileType")]
        public string FileType { get; set; }
        [XmlAttribute("fileFormat")]
        public string FileFormat { get; set; }
    }
}
