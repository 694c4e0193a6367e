/*
 * Holds one address point as a single optional string attribute, which is left out of the output
 * when it is null.
 */
namespace LandXmlLib.LandXMLClasses.Parcels.LocationAddress
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [Serializable()]
    [DebuggerStepThrough()]
    [XmlType(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
    public class AddressPoint {
        [XmlAttribute("addressPointType")]
        public string AddressPointType { get; set; }
    }
}
