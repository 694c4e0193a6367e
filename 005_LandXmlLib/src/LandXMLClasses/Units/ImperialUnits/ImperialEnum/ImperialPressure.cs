/*
 * Lists imperial pressure units, each written to XML under its own member name.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Units.ImperialUnits.ImperialEnum;

[Serializable]
[XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
public enum ImperialPressure
{
    inchHG,
    inHG
}
