// Stand-in for the shape types of the Catfood.Shapefile library (not served by any registry):
// a shape's type, attribute (metadata) values, point and polyline geometry.
using System;
using System.Collections.Generic;

namespace Catfood.Shapefile
{
    public enum ShapeType
    {
        Point,
        PolyLine
    }

    public struct PointD
    {
        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }

        public double Y { get; }
    }

    public abstract class Shape
    {
        private readonly string[] _names;
        private readonly object[] _values;

        protected Shape(ShapeType type, string[] names, object[] values)
        {
            Type = type;
            _names = names;
            _values = values;
            DataRecord = new ShapeDataRecord(names, values);
        }

        public ShapeType Type { get; }

        public ShapeDataRecord DataRecord { get; }

        public string[] GetMetadataNames()
        {
            return _names;
        }

        public string GetMetadata(string name)
        {
            return Convert.ToString(_values[Array.IndexOf(_names, name)])?.Trim();
        }
    }

    public class ShapeDataRecord
    {
        private readonly string[] _names;
        private readonly object[] _values;

        public ShapeDataRecord(string[] names, object[] values)
        {
            _names = names;
            _values = values;
        }

        public int GetOrdinal(string name)
        {
            return Array.IndexOf(_names, name);
        }

        public string GetDataTypeName(int i)
        {
            return _values[i]?.GetType().Name ?? "DBNull";
        }
    }

    public class ShapePoint : Shape
    {
        public ShapePoint(string[] names, object[] values, PointD point) : base(ShapeType.Point, names, values)
        {
            Point = point;
        }

        public PointD Point { get; }
    }

    public class ShapePolyLine : Shape
    {
        public ShapePolyLine(string[] names, object[] values, List<PointD[]> parts) : base(ShapeType.PolyLine, names, values)
        {
            Parts = parts;
        }

        public List<PointD[]> Parts { get; }
    }
}
