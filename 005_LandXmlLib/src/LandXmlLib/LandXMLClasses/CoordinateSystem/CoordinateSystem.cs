/*
 * Maps a CoordinateSystem element for XmlSerializer. Its child content is a Start point, FieldNote
 * and Feature children, and one unrecognised element. Everything else is a string attribute: EPSG
 * and WKT codes, datums, an ellipsoid name, a rotation angle, a file location and a set of named
 * coordinate system variants. Because none of the attributes are value types, any left null is
 * simply not written.
 */
using System;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Enums;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Geometry.Points;
using LandXmlLib.LandXMLClasses.Misc;

namespace LandXmlLib.LandXMLClasses.CoordinateSystem
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]

    public class CoordinateSystem
    {

        /// <summary>
        /// Having no XmlElement attribute, this is written as a Start element named after the
        /// property, and it is skipped when null.
        /// </summary>
        public PointType Start { get; set; }

        /// <summary>
        /// XmlElement on an array gives repeated FieldNote elements directly under
        /// CoordinateSystem, with no wrapping list element; Feature works the same way.
        /// </summary>
        [XmlElement("FieldNote")]
        public FieldNote[] FieldNote { get; set; }

        [XmlElement("Feature")]
        public Feature.Feature[] Feature { get; set; }

        /// <summary>
        /// Catches a child element that matches no other member. Because it is a single XmlElement,
        /// it holds at most one such element.
        /// </summary>
        [XmlAnyElement]
        public XmlElement Any { get; set; }

        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }

        [XmlAttribute(AttributeName = "desc")]
        public string Description { get; set; }

        /// <summary>
        /// Kept as a string, so the code is not checked or converted to a number here.
        /// </summary>
        [XmlAttribute(AttributeName = "epsgCode")]
        public string EPSGCode { get; set; }

        [XmlAttribute(AttributeName = "ogcWktCode")]
        public string OgcWktCode { get; set; }

        [XmlAttribute(AttributeName = "horizontalDatum")]
        public string HorizontalDatum { get; set; }

        [XmlAttribute(AttributeName = "verticalDatum")]
        public string VerticalDatum { get; set; }

        [XmlAttribute(AttributeName = "ellipsoidName")]
        public string EllipsoidName { get; set; }

        [XmlAttribute(AttributeName = "horizontalCoordinateSystemName")]
        public string HorizontalCoordinateSystemName { get; set; }

        [XmlAttribute(AttributeName = "geocentricCoordinateSystemName")]
        public string GeocentricCoordinateSystemName { get; set; }

        /// <summary>
        /// anyURI leaves the string as written in the file; no Uri parsing happens on read or
        /// write.
        /// </summary>
        [XmlAttribute(AttributeName = "fileLocation", DataType = "anyURI")]
        public string FileLocation { get; set; }

        /// <summary>
        /// Stored as text rather than a number, so whatever angle format appears in the file
        /// survives unchanged.
        /// </summary>
        [XmlAttribute(AttributeName = "rotationAngle")]
        public string RotationAngle { get; set; }

        [XmlAttribute(AttributeName = "datum")]
        public string Datum { get; set; }

        [XmlAttribute(AttributeName = "fittedCoordinateSystemName")]
        public string FittedCoordinateSystemName { get; set; }

        [XmlAttribute(AttributeName = "compoundCoordinateSystemName")]
        public string CompoundCoordinateSystemName { get; set; }

        [XmlAttribute(AttributeName = "localCoordinateSystemName")]
        public string LocalCoordinateSystemName { get; set; }

        [XmlAttribute(AttributeName = "geographicCoordinateSystemName")]
        public string GeographicCoordinateSystemName { get; set; }

        [XmlAttribute(AttributeName = "projectedCoordinateSystemName")]
        public string ProjectedCoordinateSystemName { get; set; }

        [XmlAttribute(AttributeName = "verticalCoordinateSystemName")]
        public string VerticalCoordinateSystemName { get; set; }
    }
}
