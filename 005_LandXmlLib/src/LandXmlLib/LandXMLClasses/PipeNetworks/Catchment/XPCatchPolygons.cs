/*
 * Bundles the polygon data of a catchment as child elements: single AssignPerPolygon, PolygonIds,
 * PolygonPointsInd and PolygonPointTable elements, plus repeated sub-catchment and polygon
 * assignments. They are written in declaration order.
 */
namespace LandXmlLib.LandXMLClasses.PipeNetworks.Catchment
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
    public class XPCatchPolygons {
        [XmlElement("AssignPerPolygon")]
        public AssignPerPolygon AssignPerPolygon { get; set; }

        [XmlElement("PolygonIds")]
        public PolygonIds PolygonIds { get; set; }

        /// <summary>
        /// The XML name comes from the attribute, so this plural property still reads and writes
        /// repeated SubCatchAssignment elements.
        /// </summary>
        [XmlElement("SubCatchAssignment")]
        public SubCatchAssignment[] SubCatchmentAssignments { get; set; }

        [XmlElement("PolygonAssignment")]
        public PolygonAssignment[] PolygonAssignments { get; set; }

        [XmlElement("PolygonPointsInd")]
        public PolygonPointsInd PolygonPointsInd { get; set; }

        [XmlElement("PolygonPointTable")]
        public PolygonPointTable PolygonPointTable { get; set; }
    }
}
