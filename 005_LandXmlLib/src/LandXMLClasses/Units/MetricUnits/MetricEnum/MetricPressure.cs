/*
 * Lists metric pressure units, each written under its exact member name; HPA is value 0 and the
 * default.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum;

[Serializable]
[XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
public enum MetricPressure
{
    HPA,
    milliBars,
    mmHG,
    millimeterHG
}
