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
                            var str = "NONE";
                            var meta = shp.GetMetadataNames();
                            if (meta != null)
                            {
                                foreach (var tgt in meta)
                                {
                                    var metaDataName = tgt.ToLower();
                                    if (!metaDataName.Contains("node") && !metaDataName.Contains("name") &&
                                        !metaDataName.Contains("label")) continue;
                                    str = shp.GetMetadata(tgt);
                                    break;
                                }
                            }

                            if (str == "NONE") continue;
                            if (coords.ContainsKey(str))
                            {
                                return Converter.IsisToSwmmResult.ShapefileNodesDuplicateNodeFound;
                            }
                            var point = shp as ShapePoint;
                            coords.Add(str, new Coord((float)point.Point.X, (float)point.Point.Y));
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
                            USnode = ""
                        };

                        if (shp.Type != ShapeType.PolyLine) continue;

                        var hmm = shp as ShapePolyLine;
                        foreach (var part in hmm.Parts)
                        {
                            foreach (var point in part)
                            {
                                var tmp = new Coord((float)point.X, (float)point.Y);
                            }
                        } // EndForeach part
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

    internal class ShapeLink
    {
        public string USnode { get; set; }

        public string DSnode { get; set; }

        public List<Coord> Coords { get; set; }
    }
}
