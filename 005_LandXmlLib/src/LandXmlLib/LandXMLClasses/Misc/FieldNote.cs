/*
 * Keeps a field note's child elements as raw XML. No other member is mapped, so every child
 * element is captured and written back in order.
 */
namespace LandXmlLib.LandXMLClasses.Misc
{
    using System;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable()]
    [DebuggerStepThrough()]
    [XmlType(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
    public class FieldNote {
        [XmlAnyElement]
        public XmlElement[] Items { get; set; }
    }
}
