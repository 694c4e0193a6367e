/*
 * Exercises CADManager drawings end to end. Each test builds a drawing, either through the Add
 * methods or by loading a file written on the spot, then checks what the drawing enumerates or
 * what it hands to a vectoriser. Recorder turns every draw call it receives into one line of text,
 * so a whole vectorisation can be compared as an ordered list of strings. Coordinates are printed
 * through P with at most three decimals and no Z, which is why expected angles read as 4.712 or
 * 1.571. Temporary files get fresh names, so tests never share a file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CADConnect;
using CADConnect.Geometry;
using CADConnect.GraphicalObjects;
using Xunit;

namespace CADConnect.Tests
{
    // Drawings through CADManager, on the toolkit stand-in (stubs/Teigha).
    public class DrawingTests
    {
        /// <summary>
        /// A 2 by 2 square in the XY plane, listed counterclockwise from the origin and left open,
        /// with no repeated first point.
        /// </summary>
        static readonly Point3D[] Square = { new Point3D(0, 0, 0), new Point3D(2, 0, 0), new Point3D(2, 2, 0), new Point3D(0, 2, 0) };

        /// <summary>
        /// A new GUID in "N" form gives every call its own file name in the temp folder.
        /// </summary>
        static string TempFile(string extension) { return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension); }
        /// <summary>
        /// Only X and Y are printed, with up to three decimals and no trailing zeros: 2.0 prints as
        /// "2" and 1.5707963 as "1.571"; points that differ only in Z print alike.
        /// </summary>
        static string P(Point3D p) { return p.X.ToString("0.###") + "," + p.Y.ToString("0.###"); }
        static string Names(IEnumerable<ICADObject> objects) { return string.Join(" ", objects.Select(o => o.Name)); }

        /// <summary>
        /// Keeps one text line per draw call, in arrival order. Begin and End calls, and NURBS,
        /// mesh, shell and metafile calls, leave no trace, so those kinds can never appear in an
        /// expected list.
        /// </summary>
        class Recorder : ICADEntityVectoriser
        {
            public readonly List<string> Calls = new List<string>();
            /// <summary>
            /// Kept so a test can query the last polyline object itself after vectorising, beyond
            /// its printed points.
            /// </summary>
            public IPolyline LastPolyline;
            public ICADEntityVectoriser.EntityVectorisationCapabilities GetCapabilities() { return (ICADEntityVectoriser.EntityVectorisationCapabilities)511; }
            public void BeginVectorisation(ICADEntity entity) { }
            public void EndVectorisation(ICADEntity entity) { }
            public void DrawLineSegment(ILineSegment l) { Calls.Add("Line " + P(l.StartPoint) + " " + P(l.EndPoint)); }
            public void DrawPoint(IPoint p) { Calls.Add("Point " + P(p.Position)); }
            public void DrawCircle(ICircle c) { Calls.Add("Circle " + P(c.Centre) + " " + c.Radius); }
            public void DrawEllipse(IEllipse e) { Calls.Add("Ellipse " + P(e.Centre) + " " + e.MajorRadius + " " + e.MinorRadius); }
            public void DrawCircularArc(ICircularArc a) { Calls.Add("Arc " + P(a.Circle.Centre) + " " + a.Circle.Radius.ToString("0.###") + " " + a.StartAngle.ToString("0.###") + " " + a.EndAngle.ToString("0.###") + " " + a.Direction); }
            public void DrawEllipticalArc(IEllipticalArc a) { Calls.Add("EllipticalArc " + P(a.Ellipse.Centre) + " " + a.StartAngle + " " + a.EndAngle); }
            public void DrawPolyline(IPolyline p) { LastPolyline = p; Calls.Add("Polyline " + string.Join(" ", Enumerable.Range(0, p.Count).Select(i => P(p[i])))); }
            /// <summary>
            /// Prints the perimeter as received, so a closing point that repeats the first one
            /// shows up as a fifth point of the square.
            /// </summary>
            public void DrawPolygon(IPolygon p) { Calls.Add("Polygon filled=" + p.Filled + " " + string.Join(" ", Enumerable.Range(0, p.Perimeter.Count).Select(i => P(p.Perimeter[i])))); }
            /// <summary>
            /// Records the text, its position, its style height and the low corner of its extents;
            /// in every expected list below that corner equals the position.
            /// </summary>
            public void DrawText(IText t) { Calls.Add("Text " + t.Text + " at " + P(t.Position) + " " + t.TextStyle.Height + " " + P(t.Extents3D.MinPoint)); }
            public void DrawNURBSCurve(INURBSCurve c) { }
            public void DrawMesh(IMesh m) { }
            public void DrawShell(IShell s) { }
            public void DrawRasterImage(IRasterImage r) { Calls.Add("Raster " + r.SourceFileName); }
            public void DrawMetafile(IMetafile m) { }
        }

        [Fact]
        public void CreateAddSaveLoad_EnumeratesWhatWasAdded()
        {
            string file = TempFile(".dxf");
            using (var drawing = CADManager.Instance.CreateDrawing(true))
            {
                // A new drawing holds exactly one layer; Single would throw if it held none or
                // several.
                var layer = drawing.GetLayers().Cast<ICADLayer>().Single();
                drawing.AddPolyline(layer, Square, 1, 0, 0, 1, null);
                drawing.AddText(layer, 1, 2, 0, "Hi", 0.5, 0, 0, 1, 1);
                drawing.AddEllipse(layer, 0, 0, 0, 4, 2, 0, 1, 0, 1, false, null);
                // The polygon is stored as two entities, an outline polyline and a hatch, so four
                // Add calls give the five entity types listed below.
                drawing.AddPolygon(layer, Square, 0, 0, 0, 0.5, true, null);
                drawing.Save(file, CADManager.CADFileFormat.DXF);
            }
            // No format is passed, so LoadDrawing has to work it out from the file name; an
            // unknown extension is rejected in the last test.
            using (var drawing = CADManager.Instance.LoadDrawing(file))
            {
                var entities = drawing.GetEntities().Cast<ICADEntity>().ToList();
                Assert.Equal("AcDbPolyline AcDbText AcDbEllipse AcDbPolyline AcDbHatch", string.Join(" ", entities.Select(e => e.Type)));
                Assert.Equal("0", Names(drawing.GetLayers()));
                Assert.Equal("Standard", Names(drawing.GetTextStyles()));
                Assert.Equal("ByBlock ByLayer Continuous", Names(drawing.GetLineTypes()));
                // Ten is the five entities plus the one layer, one text style and three line types
                // asserted just above.
                Assert.Equal(5 + 1 + 1 + 3, drawing.GetAllObjects().Count());
                // One wrapper per object: the entity's layer is the layer of the table.
                Assert.Same(drawing.GetLayers().Single(), entities[0].Layer);
                Assert.Equal(1.0, entities[0].Colour.Red);
                // Index 3 is the polygon's outline polyline, which carries the 0.5 passed to
                // AddPolygon; it is compared to two decimals.
                Assert.Equal(0.5, entities[3].Colour.Alpha, 2);
                Assert.True(entities[0].LineType.IsContinuous);   // by layer: the layer's Continuous
                Assert.Equal(0.25, entities[0].LineWeight);       // by layer: layer by default: 0.25 mm
            }
            File.Delete(file);
        }

        [Fact]
        public void Vectorise_AddedEntities_ReachTheirDrawCalls()
        {
            using (var drawing = CADManager.Instance.CreateDrawing(false))
            {
                var layer = drawing.GetLayers().Cast<ICADLayer>().Single();
                // The two axis numbers are halved into radii: 2 and 2 give the circle of radius 1
                // recorded first, and 2 and 6 in the next call give the ellipse with radii 3 and
                // 1.
                drawing.AddEllipse(layer, 1, 1, 0, 2, 2, 0, 0, 0, 1, false, null);
                drawing.AddEllipse(layer, 0, 0, 0, 2, 6, 0, 0, 0, 1, false, null);
                drawing.AddText(layer, 3, 4, 0, "T", 2, 0, 0, 0, 1);
                // Arrives as two polygon calls: the outline, unfilled and closed by repeating its
                // first point, then the filled hatch with its four points.
                drawing.AddPolygon(layer, Square, 0, 0, 0, 1, true, null);
                drawing.AddPolyline3d(layer, Square.Take(2).ToArray(), 0, 0, 0, 1, null);
                var recorder = new Recorder();

                // One call per entity, or two for the polygon, in the order the entities were
                // added.
                drawing.Vectorise(recorder);

                Assert.Equal(new[] {
                    "Circle 1,1 1",
                    "Ellipse 0,0 3 1",
                    "Text T at 3,4 2 3,4",
                    "Polygon filled=False 0,0 2,0 2,2 0,2 0,0",
                    "Polygon filled=True 0,0 2,0 2,2 0,2",
                    "Polyline 0,0 2,0" }, recorder.Calls);
            }
        }

        [Fact]
        public void Vectorise_ClosedPolylineWithoutVertices_IsAnEmptyPolygon()
        {
            using (var drawing = CADManager.Instance.CreateDrawing(false))
            {
                var layer = drawing.GetLayers().Cast<ICADLayer>().Single();
                // With no vertices the recorded line keeps the space after "filled=False", because
                // joining an empty perimeter gives an empty string; only this one call arrives.
                drawing.AddPolygon3d(layer, new Point3D[0], 0, 0, 0, 1, false, null, null);
                var recorder = new Recorder();

                drawing.Vectorise(recorder);

                Assert.Equal(new[] { "Polygon filled=False " }, recorder.Calls);
            }
        }

        // A drawing file of the stand-in's own, written here: kinds that CADConnect cannot add.
        [Fact]
        public void Vectorise_LoadedEntities_ReachTheirDrawCalls()
        {
            string file = TempFile(".dwg");
            File.WriteAllLines(file, new[] {
                "CADConnect stand-in drawing 1",
                "HEADER lwdisplay=1&lwdefault=25&ltscale=1&version=33&AcDbLayerTable=1&AcDbLinetypeTable=2&AcDbTextStyleTable=3&AcDbBlockTable=4&ByBlock=5&ByLayer=6&Continuous=7&modelSpace=10",
                "1 AcDbLayerTable 0 ", "2 AcDbLinetypeTable 0 ", "3 AcDbTextStyleTable 0 ", "4 AcDbBlockTable 0 ",
                "5 AcDbLinetypeTableRecord 2 name=ByBlock", "6 AcDbLinetypeTableRecord 2 name=ByLayer",
                "7 AcDbLinetypeTableRecord 2 name=Continuous&dashes=0.5,-0.25,0,-0.25",
                "8 AcDbLayerTableRecord 1 name=0&colour=195,7,0,0,0&linetype=7", "9 AcDbTextStyleTableRecord 3 name=Standard",
                "10 AcDbBlockTableRecord 4 name=*Model_Space", "11 AcDbBlockTableRecord 4 name=B",
                "12 AcDbLine 11 layer=8&start=0,0,0&end=1,0,0",
                "20 AcDbLine 10 layer=8&start=0,0,0&end=0,3,0",
                "21 AcDbPoint 10 layer=8&position=5,6,0",
                "22 AcDbArc 10 layer=8&centre=0,0,0&radius=2&startAngle=0&endAngle=1.5",
                "23 AcDbEllipse 10 layer=8&centre=0,0,0&majorAxis=2,0,0&radiusRatio=0.5&startAngle=0&endAngle=1",
                "24 AcDbMText 10 layer=8&position=1,1,0&text=M&height=3",
                "25 AcDbPolyline 10 layer=8&points=0,0,0,2,0,0,2,2,0&bulges=0,1",
                "26 AcDb2dPolyline 10 layer=8&closed=1",
                "27 AcDb2dVertex 26 position=0,0,0&bulge=-1", "28 AcDb2dVertex 26 position=2,0,0",
                "29 AcDbBlockReference 10 layer=8&block=11&position=10,0,0&rotation=1.5707963267948966",
                "30 AcDbLine 10 layer=8&start=9,9,0&end=9,8,0&invisible=1",
                "31 AcDbRasterImage 10 layer=8&file=a.png&origin=0,0,0&pixelWidth=2&pixelHeight=2" });
            using (var drawing = CADManager.Instance.LoadDrawing(file, CADManager.CADFileFormat.DWG))
            {
                var recorder = new Recorder();

                // With true, entities on hidden layers are skipped, as the layer test shows;
                // nothing here is on a hidden layer.
                drawing.Vectorise(recorder, true);

                // Polyline 25 is split by segment: its straight first segment arrives as a
                // polyline 0,0 2,0, and its bulge 1 segment from 2,0 to 2,2 arrives as a half
                // circle round 2,1, radius 1, from 4.712 to 1.571 radians. Polyline 26 gives a
                // clockwise half circle for its bulge -1 segment from 0,0 to 2,0, then its closing
                // straight segment back to 0,0 as a line.
                Assert.Equal(new[] {
                    "Line 0,0 0,3",
                    "Point 5,6",
                    "Arc 0,0 2 0 1.5 CounterClockwise",
                    "EllipticalArc 0,0 0 1",
                    "Text M at 1,1 3 1,1",
                    "Polyline 0,0 2,0",
                    "Arc 2,1 1 4.712 1.571 CounterClockwise",
                    "Arc 1,0 1 3.142 0 Clockwise",
                    "Line 2,0 0,0",
                    "Line 10,0 10,1",
                    "Raster a.png" }, recorder.Calls);
                // LastPolyline is the straight run 0,0 2,0 of entity 25, the only polyline call in
                // this vectorisation.
                Assert.Equal(1, recorder.LastPolyline.IndexOf(new Point3D(2, 0, 0)));   // points compare by value
                // The last line type is record 7, named Continuous but holding the dashes 0.5,
                // -0.25, 0, -0.25; index 2 is the zero-length entry.
                var dotted = drawing.GetLineTypes().Cast<ICADLineType>().Last();
                Assert.Equal(LineTypeSegment.PenPosition.PenDown, dotted[2].position);   // the dot is drawn
                // Length adds the sizes without their signs: 0.5 + 0.25 + 0 + 0.25 = 1.
                Assert.Equal(1.0, dotted.Length);
            }
            File.Delete(file);
        }

        [Fact]
        public void LayerVisibleAndEditable_SetThroughTheLayer_AndHideItsEntities()
        {
            using (var drawing = CADManager.Instance.CreateDrawing(true))
            {
                var layer = drawing.GetLayers().Cast<ICADLayer>().Single();
                drawing.AddPolyline(layer, Square, 0, 0, 0, 1, null);
                var recorder = new Recorder();

                layer.Visible = false;
                layer.Editable = false;
                // With true, the polyline on the hidden layer sends no call; with false, further
                // down, the same polyline is drawn.
                drawing.Vectorise(recorder, true);

                Assert.False(layer.Visible);
                Assert.False(layer.Editable);
                Assert.Empty(recorder.Calls);
                // The recorder is reused, so Single holds only because the previous run recorded
                // nothing.
                drawing.Vectorise(recorder, false);
                Assert.Single(recorder.Calls);
                layer.Visible = true;
                layer.Editable = true;
                Assert.True(layer.Visible && layer.Editable);
            }
        }

        [Fact]
        public void LoadDrawing_UnknownExtension_IsRejected()
        {
            // The file is never created and no format is passed; the ".txt" name alone must lead
            // to NotSupportedException.
            var e = Assert.Throws<NotSupportedException>(() => CADManager.Instance.LoadDrawing("plan.txt"));
            Assert.Contains("Unknown file format", e.Message);
        }
    }
}
