/*
 * Lists observation status values: modified or deleted, serialized by name.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Survey.Observation;

[Serializable]
[XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
public enum ObservationStatusType
{
    modified,
    deleted
}
