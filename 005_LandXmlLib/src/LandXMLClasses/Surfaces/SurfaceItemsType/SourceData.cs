/*
 * Maps a surface's SourceData: a mixed Items list of Boundaries, Breaklines, Chain, Contours,
 * DataPoints and PointFiles children, kept in document order with each type chosen from its
 * element name, plus Feature children. Three helpers read Items; unlike the helpers on Surface,
 * they return null when Items is null.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Feature;
using LandXmlLib.LandXMLClasses.Misc;
using LandXmlLib.LandXMLClasses.Surfaces.Boundaries;
using LandXmlLib.LandXMLClasses.Surfaces.Breaklines;
using LandXmlLib.LandXMLClasses.Surfaces.Contours;
using LandXmlLib.LandXMLClasses.Surfaces.DataPoints;
using LandXmlLib.LandXMLClasses.Surfaces.PointFiles;

namespace LandXmlLib.LandXMLClasses.Surfaces.SurfaceItemsType
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class SourceData
    {
        [XmlElement("Boundaries", typeof(LandXmlLib.LandXMLClasses.Surfaces.Boundaries.Boundaries))]
        [XmlElement("Breaklines", typeof(LandXmlLib.LandXMLClasses.Surfaces.Breaklines.Breaklines))]
        [XmlElement("Chain", typeof(LandXmlLib.LandXMLClasses.Geometry.Chains.Chain))]
        [XmlElement("Contours", typeof(LandXmlLib.LandXMLClasses.Surfaces.Contours.Contours))]
        [XmlElement("DataPoints", typeof(LandXmlLib.LandXMLClasses.Surfaces.DataPoints.DataPoints))]
        [XmlElement("PointFiles", typeof(LandXmlLib.LandXMLClasses.Surfaces.PointFiles.PointFiles))]
        public object[] Items { get; set; }
        [XmlElement("Feature")]
        public LandXmlLib.LandXMLClasses.Feature.Feature[] Feature { get; set; }

        /// <summary>
        /// Obtient les lignes de rupture (breaklines) du SourceData
        /// </summary>
        public LandXmlLib.LandXMLClasses.Surfaces.Breaklines.Breakline[] GetBreaklines()
        {
            // Only the first Breaklines container in Items is used, and any later ones are
            // ignored. The result is null when Items is null, when no Breaklines entry exists, or
            // when that container's Breakline array is null.
            var breaklinesContainer = Items?
                .OfType<LandXmlLib.LandXMLClasses.Surfaces.Breaklines.Breaklines>()
                .FirstOrDefault();
            return breaklinesContainer?.Breakline;
        }

        /// <summary>
        /// Obtient les courbes de niveau (contours) du SourceData
        /// </summary>
        public LandXmlLib.LandXMLClasses.Surfaces.Contours.Contour[] GetContours()
        {
            // Follows the same first-container rule as GetBreaklines. With two Contours children,
            // only the Contour entries of the first one come back.
            var contoursContainer = Items?
                .OfType<LandXmlLib.LandXMLClasses.Surfaces.Contours.Contours>()
                .FirstOrDefault();
            return contoursContainer?.Contour;
        }

        /// <summary>
        /// Obtient les points de données du SourceData
        /// </summary>
        public LandXmlLib.LandXMLClasses.Surfaces.DataPoints.DataPoints[] GetDataPoints()
        {
            // Returns every DataPoints container, not just the first. The result is null when
            // Items is null and an empty array when Items holds none. Example: Items of
            // [DataPoints, Contours, DataPoints] gives both DataPoints.
            var dataPoints = Items?
                .OfType<LandXmlLib.LandXMLClasses.Surfaces.DataPoints.DataPoints>()
                .ToArray();
            return dataPoints;
        }
    }
}
