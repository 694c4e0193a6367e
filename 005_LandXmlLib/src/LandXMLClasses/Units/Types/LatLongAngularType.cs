/*
 * Lists the angle formats for latitude and longitude, with the same members and XmlEnum text as
 * the general angle enum.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Units.Types;

[Serializable]
[XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
public enum LatLongAngularType
{
    radians,
    grads,

    [XmlEnum("decimal degrees")]
    decimaldegrees,

    [XmlEnum("decimal dd.mm.ss")]
    decimalddmmss
}
