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
        private static int Main(string[] args)
        {
            string fileName = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "example.dwg");
            try
            {
                using (ICADDrawing drawing = CADManager.Instance.CreateDrawing(true))
                {
                    var layer = drawing.GetLayers().Cast<ICADLayer>().First();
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
                }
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
        private static string P(Point3D p) { return "(" + p.X.ToString("0.###") + ", " + p.Y.ToString("0.###") + ", " + p.Z.ToString("0.###") + ")"; }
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
        public void DrawPolygon(IPolygon p) { Console.WriteLine("  DrawPolygon filled=" + p.Filled); DrawPolyline(p.Perimeter); }
        public void DrawText(IText t) { Console.WriteLine("  DrawText height " + t.TextStyle.Height + " extents " + P(t.Extents3D.MinPoint) + " " + P(t.Extents3D.MaxPoint) + S(t.DrawStyle)); }
        public void DrawNURBSCurve(INURBSCurve c) { Console.WriteLine("  DrawNURBSCurve"); }
        public void DrawMesh(IMesh m) { Console.WriteLine("  DrawMesh"); }
        public void DrawShell(IShell s) { Console.WriteLine("  DrawShell"); }
        public void DrawRasterImage(IRasterImage r) { Console.WriteLine("  DrawRasterImage " + r.SourceFileName); }
        public void DrawMetafile(IMetafile m) { Console.WriteLine("  DrawMetafile"); }
    }
}
