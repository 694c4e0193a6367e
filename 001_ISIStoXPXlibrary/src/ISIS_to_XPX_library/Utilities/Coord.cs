/*
 * Immutable 2D point; the parameterless constructor makes a placeholder with both coordinates at
 * Params.DummyValue.
 */
using System;

namespace isis_to_xpx_lib.Utilities
{
    internal class Coord
    {
        public double X { get; }
        public double Y { get; }

        public Coord(double x, double y)
        {
            X = x;
            Y = y;
        }
        public Coord()
        {
            X = Params.DummyValue;
            Y = Params.DummyValue;
        }

        public bool IsReal()
        {
            return IsReal(X, Y);
        }

        public static bool IsReal(double x, double y)
        {
            // A point counts as real when either coordinate differs from the dummy value, so only
            // a point that is dummy in both is rejected.
            return Funcs.IsReal(x) || Funcs.IsReal(y);
        }

        public bool IsSameLocation(Coord other)
        {
            return IsSameLocation(this, other);
        }

        public static bool IsSameLocation(Coord a, Coord b)
        {
            var dx = b.X - a.X;
            var dy = b.Y - a.Y;
            // Two points match when the distance between them is under Params.Tolerance.
            return Funcs.ApproxEqual(Math.Sqrt((dx * dx) + (dy * dy)), 0);
        }

    }
}
