/*
 * Describes the administrative area of an address by type, name and code strings, plus a list of
 * parcel references.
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
    public class AdministrativeArea {
        [XmlAttribute("adminAreaType")]
        public string AdminAreaType { get; set; }

        [XmlAttribute("adminAreaName")]
        public string AdminAreaName { get; set; }

        [XmlAttribute("adminAreaCode")]
        public string AdminAreaCode { get; set; }

        /// <summary>
        /// The array is written as one space-separated attribute, so no reference may contain
        /// whitespace; a null array leaves the attribute out.
        /// </summary>
        [XmlAttribute("pclRef")]
        public string[] PclRef { get; set; }
    }
}
