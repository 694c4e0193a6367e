/*
 * Records one excluded portion of a parcel by type and area; the double area is always written, so
 * an unset one appears as area="0".
 */
namespace LandXmlLib.LandXMLClasses.Parcels
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [Serializable()]
    [DebuggerStepThrough()]
    [XmlType(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
    public class Exclusions {
        [XmlAttribute("exclusionType")]
        public string ExclusionType { get; set; }

        [XmlAttribute("area")]
        public double Area { get; set; }
    }
}
