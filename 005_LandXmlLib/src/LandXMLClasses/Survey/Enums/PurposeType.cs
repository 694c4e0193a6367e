/*
 * Lists the purposes of a survey observation; every member serializes under its exact name, so
 * renaming one changes the XML text.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Survey.Enums;

[Serializable]
[XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
public enum PurposeType
{
    normal,
    check,
    backsight,
    foresight,
    traverse,
    sideshot,
    resection,
    levelLoop,
    digitalLevel,
    remoteElevation,
    recipricalObservation,
    topo,
    cutSheets,
    asbuilt
}
