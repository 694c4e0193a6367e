/*
 * Maps a SpeedStation element, which pairs a station with a speed; both are doubles that are
 * always written, and the element appears mixed with CantStation entries in Cant.Items.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Alignments.Cants
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SpeedStation
    {
        [System.Xml.Serialization.XmlAttributeAttribute("station")]
        public double Station { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("speed")]
        public double Speed { get; set; }
    }
}
