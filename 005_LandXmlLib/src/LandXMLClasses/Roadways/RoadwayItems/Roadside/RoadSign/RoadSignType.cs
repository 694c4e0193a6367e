/*
 * Lists road sign categories; only recreationcultural has an XmlEnum name, and the others
 * serialize under their member names, camel case included.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Roadways.RoadwayItems.Roadside.RoadSign;

[Serializable]
[XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
public enum RoadSignType
{
    regulatory,
    guide,
    warning,
    specificService,
    tourist,

    [XmlEnum("recreation-cultural")]
    recreationcultural,
    emergencyManagement
}
