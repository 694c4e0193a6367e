/*
 * Maps one AmendmentItem element, whose three string attributes record an element name with its
 * old and new names; it has no child elements.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Amendment
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]

    public class AmendmentItem
    {

        [XmlAttribute(AttributeName = "elementName")]
        public string ElementName { get; set; }

        [XmlAttribute(AttributeName = "oldName")]
        public string OldName { get; set; }

        [XmlAttribute(AttributeName = "newName")]
        public string NewName { get; set; }
    }
}
