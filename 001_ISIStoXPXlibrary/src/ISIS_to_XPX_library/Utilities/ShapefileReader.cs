/*
 * Reads node and link geometry from shapefiles through Catfood.Shapefile. GetNodeCoordinates maps
 * node names taken from point attributes to coordinates, and GetLinkCoordinates turns each
 * polyline into a ShapeLink with upstream and downstream node names and its vertices. Problems are
 * reported as a Converter.IsisToSwmmResult code: a missing file, a duplicate node or an exception
 * while reading each give their own code. The out collection then holds whatever was read before
 * the stop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Catfood.Shapefile;

namespace isis_to_xpx_lib.Utilities
{
    internal class ShapefileReader
    {
        public Converter.IsisToSwmmResult GetNodeCoordinates(string shapefilePath, out Dictionary<string, Coord> coords)
        {
            // The dictionary is created before any check, so callers get an empty one rather than
            // null on every failure.
            coords = new Dictionary<string, Coord>();

            if (!File.Exists(shapefilePath)) return Converter.IsisToSwmmResult.ShapefileNodesFileNotFound;

            var i = 0;
            try
            {
                using (var shpReader = new Shapefile(shapefilePath))
                {
                    foreach (var shp in shpReader)
                    {
                        i++;
                        // Deal with NODES
                        if (shp.Type == ShapeType.Point)
                        {
                            var nodeName = "NONE";
                            var meta = shp.GetMetadataNames();
                            if (meta != null)
                            {
                                // The name comes from the first attribute whose lower-cased name
                                // contains "node", "name" or "label". Points without such an
                                // attribute are skipped.
                                foreach (var tgt in meta)
                                {
                                    var metaDataName = tgt.ToLower();
                                    if (!metaDataName.Contains("node") && !metaDataName.Contains("name") &&
                                        !metaDataName.Contains("label")) continue;
                                    nodeName = shp.GetMetadata(tgt);
                                    break;
                                }
                            }

                            if (nodeName == "NONE") continue;
                            // A repeated node name stops the whole read at once and leaves the
                            // earlier nodes in the dictionary.
                            if (coords.ContainsKey(nodeName))
                            {
                                return Converter.IsisToSwmmResult.ShapefileNodesDuplicateNodeFound;
                            }
                            var point = shp as ShapePoint;
                            coords.Add(nodeName, new Coord(point.Point.X, point.Point.Y));
                        }
                    }
                }
            }
            catch (Exception)
            {
                return Converter.IsisToSwmmResult.ShapefileNodesUnknownError;
            }
            return Converter.IsisToSwmmResult.Success;
        }

        public Converter.IsisToSwmmResult GetLinkCoordinates(string shapefilePath, out List<ShapeLink> links)
        {
            links = new List<ShapeLink>();
            if (!File.Exists(shapefilePath)) return Converter.IsisToSwmmResult.ShapefileLinksFileNotFound;
            try
            {
                using (var shpReader = new Shapefile(shapefilePath))
                {
                    foreach (var shp in shpReader)
                    {
                        // Deal with LINKS
                        if (shp.Type != ShapeType.PolyLine) continue;
                        var meta = shp.GetMetadataNames();
                        if (meta != null)
                        {
                            // Each polyline's attribute names, values and field types are printed
                            // to the console.
                            Console.WriteLine("Metadata:");
                            foreach (var s in meta)
                            {
                                Console.WriteLine("{0}={1} ({2})", s, shp.GetMetadata(s),
                                    shp.DataRecord.GetDataTypeName(shp.DataRecord.GetOrdinal(s)));
                            }
                            Console.WriteLine();
                        }

                        var link = new ShapeLink
                        {
                            USnode = "",
                            DSnode = "",
                            Coords = new List<Coord>()
                        };
                        // Attributes whose names start with "us" or "ds", ignoring case, give the
                        // end node names. A later matching attribute overwrites an earlier one,
                        // and the names stay empty when none match.
                        foreach (var s in meta ?? new string[0])
                        {
                            if (s.ToLower().StartsWith("us")) link.USnode = shp.GetMetadata(s);
                            else if (s.ToLower().StartsWith("ds")) link.DSnode = shp.GetMetadata(s);
                        }

                        if (shp.Type != ShapeType.PolyLine) continue;

                        var polyLine = shp as ShapePolyLine;
                        // The vertices of all parts are appended in order into one coordinate
                        // list, so a multi-part line becomes a single sequence.
                        foreach (var part in polyLine.Parts)
                        {
                            foreach (var point in part)
                            {
                                link.Coords.Add(new Coord(point.X, point.Y));
                            }
                        } // EndForeach part
                        links.Add(link);
                    }
                }
            }
            catch (Exception)
            {
                return Converter.IsisToSwmmResult.ShapefileLinksUnknownError;
            }
            return Converter.IsisToSwmmResult.Success;
        }
    } // EndClass ShapeReader

    /// <summary>
    /// Plain holder for one link read from a shapefile: its end node names and its ordered
    /// vertices.
    /// </summary>
    internal class ShapeLink
    {
        public string USnode { get; set; }

        public string DSnode { get; set; }

        public List<Coord> Coords { get; set; }
    }
}
