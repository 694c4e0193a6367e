/*
 * Exercises the CAD library and the interval tree from a console program. Every drawing comes from
 * the CADManager.Instance singleton, which the finally block disposes whether Main returns or
 * throws; exceptions are otherwise left uncaught. The saved drawing is closed before a separate
 * instance is loaded from its file, and that loaded instance feeds PrintingVectoriser and then a
 * caching vectoriser that CanvasHost replays. IntervalTreeHost.Run comes last and uses none of the
 * drawing state.
 */
using System;
using System.IO;
using System.Linq;
using CADConnect;
using CADConnect.Geometry;
using CADConnect.GraphicalObjects;

namespace CadConnectExample
{
    /// <summary>
    /// Does the host application's part: creates a drawing, adds a polyline, a text and an ellipse on layer "0",
    /// saves it, loads it back, lists its layers and entities and vectorises it into a vectoriser that prints each call.
    /// Usage: CadConnectExample [drawing file to write, default example.dwg in the temp folder]
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Returns 0 only after every step finishes; failures leave as exceptions, not as exit
        /// codes.
        /// </summary>
        private static int Main(string[] args)
        {
            string fileName = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "example.dwg");
            try
            {
                // This using ends before LoadDrawing, so the second block starts from the saved
                // file, not from this in-memory drawing.
                using (ICADDrawing drawing = CADManager.Instance.CreateDrawing(true))
                {
                    // Cast throws if an element isn't an ICADLayer, and First throws when
                    // GetLayers yields nothing.
                    var layer = drawing.GetLayers().Cast<ICADLayer>().First();
                    // The three points form two segments, 10 along x and then 5 along y.
                    drawing.AddPolyline(layer, new[] { new Point3D(0, 0, 0), new Point3D(10, 0, 0), new Point3D(10, 5, 0) }, 1, 0, 0, 1, null);
                    drawing.AddText(layer, 1, 6, 0, "CADConnect", 2.5, 0, 0, 1, 1);
                    drawing.AddEllipse(layer, 5, 2, 0, 8, 4, 0, 0.5, 0, 1, false, null);
                    drawing.Save(fileName, CADManager.CADFileFormat.DWG);
                    Console.WriteLine("Saved " + fileName);
                }

                using (ICADDrawing drawing = CADManager.Instance.LoadDrawing(fileName))
                {
                    foreach (ICADLayer layer in drawing.GetLayers())
                        Console.WriteLine("Layer " + layer.Name + (layer.Visible ? " (visible)" : " (hidden)"));
                    foreach (ICADEntity entity in drawing.GetEntities())
                        Console.WriteLine("Entity " + entity.ID + " " + entity.Type + " on layer " + entity.Layer.Name);
                    drawing.Vectorise(new PrintingVectoriser(), true);

                    // 007: record the drawing through the caching vectoriser, then replay it onto the canvas
                    // stand-in (stubs/CXG_Library) and print what the canvas received.
                    using (var cachingVectoriser = new CXPN_CADCanvasCachingVectoriser())
                    {
                        // The same loaded drawing is vectorised a second time, now into the cache,
                        // which is replayed before the using disposes it.
                        drawing.Vectorise(cachingVectoriser, true);
                        CanvasHost.DrawAndPrint(cachingVectoriser);
                    }
                }
                IntervalTreeHost.Run();
                return 0;
            }
            finally
            {
                CADManager.Instance.Dispose();
            }
        }
    }

    /// <summary>
    /// Prints each call it receives with the geometry it is given.
    /// </summary>
    internal class PrintingVectoriser : ICADEntityVectoriser
    {
        /// <summary>
        /// P shows each coordinate with up to three decimals, so (1.23456, 2, 0) prints as (1.235,
        /// 2, 0); the current culture picks the separator.
        /// </summary>
        private static string P(Point3D p) { return "(" + p.X.ToString("0.###") + ", " + p.Y.ToString("0.###") + ", " + p.Z.ToString("0.###") + ")"; }
        /// <summary>
        /// S joins the red, green and blue components with slashes, up to two decimals each, for
        /// example colour 1/0/0.5.
        /// </summary>
        private static string S(IDrawStyle s) { return " colour " + s.Colour.Red.ToString("0.##") + "/" + s.Colour.Green.ToString("0.##") + "/" + s.Colour.Blue.ToString("0.##"); }

        public ICADEntityVectoriser.EntityVectorisationCapabilities GetCapabilities() { return (ICADEntityVectoriser.EntityVectorisationCapabilities)511; }
        public void BeginVectorisation(ICADEntity entity) { Console.WriteLine("BeginVectorisation " + entity.Type); }
        public void EndVectorisation(ICADEntity entity) { Console.WriteLine("EndVectorisation " + entity.Type); }
        public void DrawLineSegment(ILineSegment l) { Console.WriteLine("  DrawLineSegment " + P(l.StartPoint) + " " + P(l.EndPoint) + S(l.DrawStyle)); }
        public void DrawPoint(IPoint p) { Console.WriteLine("  DrawPoint " + P(p.Position)); }
        public void DrawCircle(ICircle c) { Console.WriteLine("  DrawCircle " + P(c.Centre) + " r " + c.Radius); }
        public void DrawEllipse(IEllipse e) { Console.WriteLine("  DrawEllipse " + P(e.Centre) + " radii " + e.MajorRadius + "/" + e.MinorRadius + S(e.DrawStyle)); }
        public void DrawCircularArc(ICircularArc a) { Console.WriteLine("  DrawCircularArc " + P(a.Circle.Centre) + " r " + a.Circle.Radius + " " + a.StartAngle + ".." + a.EndAngle); }
        public void DrawEllipticalArc(IEllipticalArc a) { Console.WriteLine("  DrawEllipticalArc " + P(a.Ellipse.Centre) + " " + a.StartAngle + ".." + a.EndAngle); }
        public void DrawPolyline(IPolyline p) { Console.WriteLine("  DrawPolyline " + string.Join(" ", Enumerable.Range(0, p.Count).Select(i => P(p[i]))) + S(p.DrawStyle)); }
        /// <summary>
        /// The perimeter goes through DrawPolyline, so a polygon prints as a fill flag line
        /// followed by a polyline line.
        /// </summary>
        public void DrawPolygon(IPolygon p) { Console.WriteLine("  DrawPolygon filled=" + p.Filled); DrawPolyline(p.Perimeter); }
        /// <summary>
        /// Text is printed by its height and its 3-D extents, not by its string.
        /// </summary>
        public void DrawText(IText t) { Console.WriteLine("  DrawText height " + t.TextStyle.Height + " extents " + P(t.Extents3D.MinPoint) + " " + P(t.Extents3D.MaxPoint) + S(t.DrawStyle)); }
        /// <summary>
        /// These print only the call name, except raster images, which add their source file name.
        /// </summary>
        public void DrawNURBSCurve(INURBSCurve c) { Console.WriteLine("  DrawNURBSCurve"); }
        public void DrawMesh(IMesh m) { Console.WriteLine("  DrawMesh"); }
        public void DrawShell(IShell s) { Console.WriteLine("  DrawShell"); }
        public void DrawRasterImage(IRasterImage r) { Console.WriteLine("  DrawRasterImage " + r.SourceFileName); }
        public void DrawMetafile(IMetafile m) { Console.WriteLine("  DrawMetafile"); }
    }

    /// <summary>
    /// 007's host part for the canvas: replays a caching vectoriser onto a canvas and prints what the canvas received.
    /// </summary>
    internal static unsafe class CanvasHost
    {
        /// <summary>
        /// Creates a canvas, lets the cache draw onto it through the pointer, and prints each drawn
        /// item through its ToString.
        /// </summary>
        public static void DrawAndPrint(CXPN_CADCanvasCachingVectoriser vectoriser)
        {
            CXG_Library.CXG_Canvas* canvas = CXG_Library.CXG_Canvas.Create();
            vectoriser.DrawCache(canvas);
            foreach (CXG_Library.CXG_DrawnItem item in CXG_Library.CXG_Canvas.GetDrawnItems(canvas))
                Console.WriteLine("  canvas: " + item);
        }
    }

    /// <summary>
    /// 007's interval tree as its host used it: boxes (an x and a y interval each) in a 2-D tree, then the boxes
    /// that hold a point.
    /// </summary>
    internal class IntervalTreeHost : IntervalAccessor
    {
        /// <summary>
        /// minima[i] and maxima[i] bound interval i; one instance holds every box's x bounds and
        /// another holds their y bounds.
        /// </summary>
        private readonly double[] minima, maxima;
        private IntervalTreeHost(double[] minima, double[] maxima) { this.minima = minima; this.maxima = maxima; }
        /// <summary>
        /// These overrides serve the bounds by interval index; an index outside the arrays throws
        /// IndexOutOfRangeException.
        /// </summary>
        public override double GetIntervalMinimum(int interval) { return minima[interval]; }
        public override double GetIntervalMaximum(int interval) { return maxima[interval]; }

        public static void Run()
        {
            // Box 0 = [0,10]x[0,10], box 1 = [5,15]x[5,15], box 2 = [20,30]x[0,5].
            var x = new IntervalTreeHost(new double[] { 0, 5, 20 }, new double[] { 10, 15, 30 });
            // x and y share indices: entry i of each array is box i's interval on that axis.
            var y = new IntervalTreeHost(new double[] { 0, 5, 0 }, new double[] { 10, 15, 5 });
            // Both lists get indices 0, 1 and 2 and are then passed to anl; only the x accessor's
            // predicates are used.
            var minAscending = new IntervalList();
            var maxDescending = new IntervalList();
            for (int i = 0; i < 3; i++)
            {
                minAscending.insert_node(minAscending._Myhead, 1, i);
                maxDescending.insert_node(maxDescending._Myhead, 1, i);
            }
            minAscending.anl(x.MinOrderPredicate);
            maxDescending.anl(x.MaxOrderPredicate);
            // Each end position starts at the head node and steps back once; BuildTree gets
            // begin() to it as that list's range.
            var minEnd = new ListPosition { _Mynode = minAscending._Myhead };
            minEnd--;
            var maxEnd = new ListPosition { _Mynode = maxDescending._Myhead };
            maxEnd--;
            using (var tree = new IntervalTree2D())
            {
                tree.BuildTree(x, y, minAscending, maxDescending, minAscending.begin(), minEnd, maxDescending.begin(), maxEnd, 3, null);
                // Geometrically, (7, 6) lies in boxes 0 and 1, (25, 1) in box 2 only, and (18, 2)
                // in none, since no box covers x from 15 to 20.
                foreach (var point in new[] { new[] { 7.0, 6.0 }, new[] { 25.0, 1.0 }, new[] { 18.0, 2.0 } })
                {
                    var found = new IntervalList();
                    int count = tree.FindAllIntersectingIntervals(x, y, point[0], point[1], found);
                    var boxes = new System.Collections.Generic.List<int>();
                    var end = new ListPosition { _Mynode = found._Myhead };
                    // Walks from begin() until the position equals one at the head node, which
                    // marks the end.
                    for (var position = found.begin(); !position.equal_to(ref end); position++)
                        boxes.Add(position._Mynode._Value);
                    // The indices are sorted so they print in ascending order, whatever order the
                    // tree returns them in.
                    boxes.Sort();
                    Console.WriteLine("Interval tree: " + count + " box(es) hold (" + point[0] + ", " + point[1] + "): " + string.Join(" ", boxes));
                }
            }
        }
    }
}
