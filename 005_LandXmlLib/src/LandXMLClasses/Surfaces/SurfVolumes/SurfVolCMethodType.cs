/*
 * Lists the methods for computing surface volumes: grid or composite.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Surfaces.SurfVolumes;

[Serializable]
[XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
public enum SurfVolCMethodType
{
    grid,
    composite
}
