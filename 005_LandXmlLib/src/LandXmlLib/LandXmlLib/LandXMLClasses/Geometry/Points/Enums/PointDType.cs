/*
 * Identifies a point list as the 2D or 3D element kind. IncludeInSchema set to false keeps this
 * enum out of schema generation.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Geometry.Points.Enums
{
    [Serializable]
    [XmlType(IncludeInSchema = false, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum PointDType
    {
        PntList2D,

        PntList3D
    }
}
