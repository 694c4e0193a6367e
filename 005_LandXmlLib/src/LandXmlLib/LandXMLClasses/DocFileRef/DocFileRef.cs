/*
 * Maps a DocFileRef element: four string attributes naming a referenced document, its location,
 * its file type and its format.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.DocFileRef
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]

    public class DocFileRef
    {

        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// The schema types this as anyURI, but it is held as a plain string, so relative paths
        /// pass through unchanged.
        /// </summary>
        [XmlAttribute(AttributeName = "location", DataType = "anyURI")]
        public string Location { get; set; }

        [XmlAttribute(AttributeName = "fileType")]
        public string FileType { get; set; }

        [XmlAttribute(AttributeName = "fileFormat")]
        public string FileFormat { get; set; }
    }
}
