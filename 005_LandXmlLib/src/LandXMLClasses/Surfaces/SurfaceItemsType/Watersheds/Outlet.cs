/*
 * Maps a watershed Outlet point. It reuses PointType3dReq for the point itself and adds a refWS
 * string attribute, which is omitted from output when null.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Geometry.Points;

namespace LandXmlLib.LandXMLClasses.Surfaces.SurfaceItemsType.Watersheds
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Outlet : PointType3dReq
    {
        [XmlAttribute("refWS")]
        public string RefWS { get; set; }
    }
}
