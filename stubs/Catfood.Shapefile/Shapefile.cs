// Stand-in for Catfood.Shapefile.Shapefile (Catfood.Shapefile library, not served by any registry):
// opens a shapefile and lists its shapes, reading through NetTopologySuite.IO.Esri.Shapefile.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Geometries;

namespace Catfood.Shapefile
{
    public class Shapefile : IDisposable, IEnumerable<Shape>
    {
        private readonly List<Shape> _shapes = new List<Shape>();

        public Shapefile(string path)
        {
            foreach (var feature in NetTopologySuite.IO.Esri.Shapefile.ReadAllFeatures(path))
            {
                var names = feature.Attributes?.GetNames() ?? new string[0];
                var values = names.Select(n => feature.Attributes[n]).ToArray();
                // Only point and line geometries become shapes here; polygons, multipoints and
                // other geometries are skipped, whereas Catfood.Shapefile also yields
                // ShapePolygon, ShapeMultiPoint and similar shapes.
                if (feature.Geometry is Point point)
                {
                    _shapes.Add(new ShapePoint(names, values, new PointD(point.X, point.Y)));
                }
                else if (feature.Geometry is LineString || feature.Geometry is MultiLineString)
                {
                    var parts = new List<PointD[]>();
                    for (var i = 0; i < feature.Geometry.NumGeometries; i++)
                    {
                        parts.Add(feature.Geometry.GetGeometryN(i).Coordinates.Select(c => new PointD(c.X, c.Y)).ToArray());
                    }
                    _shapes.Add(new ShapePolyLine(names, values, parts));
                }
            }
        }

        public IEnumerator<Shape> GetEnumerator()
        {
            return _shapes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
            _shapes.Clear();
        }
    }
}
