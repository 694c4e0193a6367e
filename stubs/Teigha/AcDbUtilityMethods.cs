// Stand-in for AcDbUtilityMethods, the C++/CLI helper over the ODA Teigha toolkit that CADConnect's wrappers call to
// read entity, text style and line type values; reads the in-memory stand-in database (OdStandInDatabase.cs).
using System;
using System.Collections.Generic;
using CADConnect.Geometry;

namespace CADConnect.DWGdirect
{
    internal static unsafe class AcDbUtilityMethods
    {
        static OdStandInObject Of(IntPtr p) { return OdStandInObject.Of((void*)p); }

        static Point3D Point(OdStandInObject o, string key)
        {
            var p = o.P(key);
            return new Point3D(p.x, p.y, p.z);
        }

        static Vector3D Vector(OdStandInObject o, string key, double x, double y, double z)
        {
            var a = o.A(key);
            return a.Length == 3 ? new Vector3D(a[0], a[1], a[2]) : new Vector3D(x, y, z);
        }

        // Text styles.
        public static double GetTextStyleObliquingAngle(IntPtr s) { return Of(s).D("oblique"); }
        public static bool GetTextStyleIsBackwards(IntPtr s) { return Of(s).B("backwards"); }
        public static bool GetTextStyleIsUpsideDown(IntPtr s) { return Of(s).B("upsideDown"); }
        public static double GetTextStyleXScale(IntPtr s) { return Of(s).D("xscale", 1.0); }
        public static double GetTextStyleTextSize(IntPtr s) { return Of(s).D("size"); }
        public static string GetTextStyleFont(IntPtr s, string key) { return Of(s).S(key); }
        public static bool GetTextStyleFlag(IntPtr s, string key) { return Of(s).B(key); }

        // Circles, arcs, ellipses, lines, points.
        public static double GetCircleRadius(IntPtr e) { return Of(e).D("radius"); }
        public static Point3D GetCentre(IntPtr e) { return Point(Of(e), "centre"); }
        public static Vector3D GetNormal(IntPtr e) { return Vector(Of(e), "normal", 0, 0, 1); }
        public static double GetArcStartAngle(IntPtr e) { return Of(e).D("startAngle"); }
        public static double GetArcEndAngle(IntPtr e) { return Of(e).D("endAngle"); }
        public static double GetArcRadius(IntPtr e) { return Of(e).D("radius"); }
        public static double GetEllipseRadiusRatio(IntPtr e) { return Of(e).D("radiusRatio", 1.0); }
        public static double GetEllipseStartAngle(IntPtr e) { return Of(e).D("startAngle"); }
        public static double GetEllipseEndAngle(IntPtr e) { return Of(e).D("endAngle", 2 * Math.PI); }
        public static Vector3D GetEllipseMajorAxis(IntPtr e) { return Vector(Of(e), "majorAxis", 1, 0, 0); }
        public static Point3D GetPoint(IntPtr e, string key) { return Point(Of(e), key); }
        public static string GetString(IntPtr e, string key) { return Of(e).S(key); }

        // Vertices of a 2-D/3-D polyline (its vertex objects) with their bulges, or of a hatch loop.
        public static List<Point3D> GetVertices(IntPtr e, List<double> bulges)
        {
            var o = Of(e);
            var points = new List<Point3D>();
            foreach (var handle in o.Children)
            {
                var vertex = o.Database.Objects[handle];
                points.Add(Point(vertex, "position"));
                if (bulges != null)
                    bulges.Add(vertex.D("bulge"));
            }
            return points;
        }
        public static int GetHatchLoopCount(IntPtr e) { return (int)Of(e).D("loopCount"); }
        public static List<Point3D> GetHatchLoop(IntPtr e, int loop)
        {
            var a = Of(e).A("loop" + loop);
            var points = new List<Point3D>();
            for (int i = 0; i + 2 < a.Length; i += 3)
                points.Add(new Point3D(a[i], a[i + 1], a[i + 2]));
            return points;
        }

        // Raster images: false when the image has no source file.
        public static bool GetRasterImage(IntPtr e, out string fileName, out Point3D origin, out Vector3D u, out Vector3D v, out int width, out int height)
        {
            var o = Of(e);
            fileName = o.S("file");
            origin = Point(o, "origin");
            u = Vector(o, "u", 1, 0, 0);
            v = Vector(o, "v", 0, 1, 0);
            width = (int)o.D("pixelWidth");
            height = (int)o.D("pixelHeight");
            return fileName.Length > 0;
        }

        // Line types: dash lengths (> 0 drawn, < 0 space, 0 dot).
        public static int GetLinetypeNumDashes(IntPtr l) { return Of(l).A("dashes").Length; }
        public static double GetLinetypeDashLengthAt(IntPtr l, int index) { return Of(l).A("dashes")[index]; }
        public static double GetLinetypePatternLength(IntPtr l)
        {
            double length = 0;
            foreach (var dash in Of(l).A("dashes"))
                length += Math.Abs(dash);
            return length;
        }
        public static bool GetLinetypeIsScaledToFit(IntPtr l) { return Of(l).B("scaledToFit"); }
    }
}
