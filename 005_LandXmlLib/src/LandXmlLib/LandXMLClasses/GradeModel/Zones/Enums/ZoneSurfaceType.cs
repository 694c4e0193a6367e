/*
 * Tells a final surface apart from a subgrade, and both serialize under their member names
 * unchanged.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.GradeModel.Zones.Enums
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum ZoneSurfaceType
    {
        finalSurface,

        subgrade
    }
}
