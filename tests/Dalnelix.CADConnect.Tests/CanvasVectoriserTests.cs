/*
 * Checks the canvas vectorisers end to end. A real drawing or hand-built shape objects are
 * vectorised, and the caching vectoriser's cache is drawn onto a fresh CXG_Canvas. The recorded
 * items are then compared by kind, flat x,y geometry, colours and dash pattern. The nested classes
 * implement just enough of the CADConnect interfaces for one object to feed any draw call, and two
 * shared styles give solid red and foreground lines. The direct vectoriser is checked by reading
 * its canvas after disposing it, and one test calls Module1.ComputeEllipseExtrema through pointers
 * to locals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CADConnect;
using CADConnect.Geometry;
using CADConnect.GraphicalObjects;
using CXG_Library;
using Xunit;

/// <summary>
/// Unsafe because the canvas is handled as a CXG_Canvas pointer and the extrema test passes
/// addresses of locals.
/// </summary>
public unsafe class CanvasVectoriserTests
{
    // Small CADConnect objects, as a drawing's entities hand them to a vectoriser.
    private class Colour : ICADColour
    {
        public bool IsForeground { get; set; }
        public double Red { get; set; }
        public double Green { get; set; }
        public double Blue { get; set; }
        /// <summary>
        /// Defaults to 1, so colours in these tests are opaque unless set.
        /// </summary>
        public double Alpha { get; set; } = 1;
    }

    /// <summary>
    /// A line type is its list of pen movements. With no segments it counts as continuous, and its
    /// length is the sum of the segment lengths.
    /// </summary>
    private class LineType : List<LineTypeSegment>, ICADLineType
    {
        public string Name => "test";
        public string ID => "1";
        public string Type => "LineType";
        public ICADObjectCollection WrapInCollection() => null;
        public System.Collections.IEnumerator GetNonGenericEnumerator() => this.GetEnumerator();
        public double Length => this.Sum(s => s.length);
        public bool IsScaledToFit => false;
        public bool IsContinuous => this.Count == 0;

        public LineType(params double[] lengths)
        {
            // Positive lengths are dashes, negative ones gaps.
            foreach (double length in lengths)
            {
                // The sign picks the pen position and the magnitude the length, so (2, −1) is a
                // dash of 2 then a gap of 1.
                this.Add(new LineTypeSegment(LineTypeSegment.SegmentType.PenMovement, length > 0 ? LineTypeSegment.PenPosition.PenDown : LineTypeSegment.PenPosition.PenUp, Math.Abs(length)));
            }
        }
    }

    private class Style : IDrawStyle
    {
        public ICADColour Colour { get; set; }
        public ICADLineType LineType { get; set; } = new LineType();
        public double LineTypeScale { get; set; } = 1;
        public double LineWidth { get; set; }
        public double LineWeight { get; set; }
    }

    /// <summary>
    /// One class implements every primitive interface, so a test sets only the properties its draw
    /// call reads. Circle and Ellipse return the object itself, so an arc's centre and radii come
    /// from the same instance.
    /// </summary>
    private class Shape : ILineSegment, IPoint, ICircle, ICircularArc, IEllipse, IEllipticalArc
    {
        public IDrawStyle DrawStyle { get; set; }
        public Point3D StartPoint { get; set; }
        public Point3D EndPoint { get; set; }
        public Point3D Position { get; set; }
        public Point3D Centre { get; set; }
        public double Radius { get; set; }
        public Vector3D Normal { get; set; } = new Vector3D(0, 0, 1);
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        public IArc.ArcDirection Direction { get; set; } = IArc.ArcDirection.CounterClockwise;
        public ICircle Circle => this;
        public IEllipse Ellipse => this;
        public Vector3D MajorAxis { get; set; }
        public double MajorRadius { get; set; }
        public double MinorRadius { get; set; }
    }

    private static readonly Style Red = new Style { Colour = new Colour { Red = 1 } };
    /// <summary>
    /// Its red component is 0.5, yet the circle drawn with it is expected in black, so the
    /// foreground flag decides the colour.
    /// </summary>
    private static readonly Style Foreground = new Style { Colour = new Colour { IsForeground = true, Red = 0.5 } };

    private static Point3D P(double x, double y) => new Point3D(x, y, 0);

    /// <summary>
    /// Each call draws the cache onto a new canvas, so the same cache can be replayed and compared
    /// any number of times.
    /// </summary>
    private static List<CXG_DrawnItem> Replay(CXPN_CADCanvasCachingVectoriser vectoriser)
    {
        CXG_Canvas* canvas = CXG_Canvas.Create();
        vectoriser.DrawCache(canvas);
        return CXG_Canvas.GetDrawnItems(canvas);
    }

    /// <summary>
    /// Geometry holds x,y pairs, and each pair must satisfy ((x − cx)/radiusX)² + ((y −
    /// cy)/radiusY)² = 1 to six places. This fits only an axis-aligned ellipse; for example, (9, 2)
    /// about (5, 2) with radii 4 and 2 gives 1.
    /// </summary>
    private static void AssertOnEllipse(CXG_DrawnItem item, double cx, double cy, double radiusX, double radiusY)
    {
        for (int i = 0; i < item.Geometry.Length; i += 2)
        {
            double u = (item.Geometry[i] - cx) / radiusX;
            double v = (item.Geometry[i + 1] - cy) / radiusY;
            Assert.Equal(1.0, u * u + v * v, 6);
        }
    }

    [Fact]
    public void ADrawingVectorisedThroughTheCacheArrivesOnTheCanvas()
    {
        CXPN_CADCanvasCachingVectoriser vectoriser = new CXPN_CADCanvasCachingVectoriser();
        // The drawing is disposed before replay, so what is checked comes from the cache alone.
        using (ICADDrawing drawing = CADManager.Instance.CreateDrawing(true))
        {
            ICADLayer layer = drawing.GetLayers().Cast<ICADLayer>().Single();
            drawing.AddPolyline(layer, new[] { P(0, 0), P(10, 0), P(10, 5) }, 1, 0, 0, 1, null);
            drawing.AddEllipse(layer, 5, 2, 0, 8, 4, 0, 1, 0, 1, false, null);
            drawing.AddText(layer, 1, 6, 0, "Weir", 2.5, 0, 0, 1, 1);
            drawing.AddPolygon(layer, new[] { P(0, 0), P(1, 0), P(1, 1) }, 1, 1, 0, 1, true, null);
            drawing.Vectorise(vectoriser);
        }

        List<CXG_DrawnItem> items = Replay(vectoriser);
        // Items come in the order the entities were added. The ellipse yields a polyline, and the
        // polygon yields two items: an outline polyline and a filled polygon.
        Assert.Equal(new[] { "PolyLine", "PolyLine", "Text", "PolyLine", "Polygon" }, items.Select(i => i.Kind));
        Assert.Equal(new double[] { 0, 0, 10, 0, 10, 5 }, items[0].Geometry);
        Assert.Equal(new float[] { 1, 0, 0, 1 }, items[0].StrokeColour);
        // A continuous line type replays with no dash pattern.
        Assert.Null(items[0].DashPattern);
        AssertOnEllipse(items[1], 5, 2, 4, 2);
        Assert.Equal(new float[] { 0, 1, 0, 1 }, items[1].StrokeColour);
        // Text geometry is its position followed by the 2.5 and 0 passed to AddText.
        Assert.Equal(new double[] { 1, 6, 2.5, 0 }, items[2].Geometry);
        Assert.Equal("Weir", items[2].Text);
        Assert.Equal(new float[] { 0, 0, 1, 1 }, items[2].StrokeColour);
        // The polygon's outline (closed) and its hatch, filled in its colour.
        Assert.Equal(new double[] { 0, 0, 1, 0, 1, 1, 0, 0 }, items[3].Geometry);
        // The hatch lists the vertices without repeating the first.
        Assert.Equal(new double[] { 0, 0, 1, 0, 1, 1 }, items[4].Geometry);
        Assert.Equal(new float[] { 1, 1, 0, 1 }, items[4].FillColour);

        // The cache can be painted again, with the same result.
        Assert.Equal(items.Select(i => i.ToString()), Replay(vectoriser).Select(i => i.ToString()));
    }

    [Fact]
    public void EachKindOfPrimitiveIsReplayedWithItsColourDashPatternAndGeometry()
    {
        // Green at half alpha with dash 2, gap 1 at scale 0.5, which is expected to replay as the
        // dash pattern 1, 0.5.
        Style dashed = new Style { Colour = new Colour { Green = 1, Alpha = 0.5 }, LineType = new LineType(2, -1), LineTypeScale = 0.5 };
        CXPN_CADCanvasCachingVectoriser vectoriser = new CXPN_CADCanvasCachingVectoriser();
        vectoriser.DrawLineSegment(new Shape { DrawStyle = dashed, StartPoint = P(0, 0), EndPoint = P(10, 5) });
        vectoriser.DrawCircle(new Shape { DrawStyle = Foreground, Centre = P(3, 4), Radius = 2 });
        vectoriser.DrawCircularArc(new Shape { DrawStyle = Red, Centre = P(1, 1), Radius = 5, StartAngle = 0, EndAngle = Math.PI / 2 });
        vectoriser.DrawEllipticalArc(new Shape { DrawStyle = Red, Centre = P(10, 20), MajorAxis = new Vector3D(0, 4, 0), MajorRadius = 4, MinorRadius = 2, StartAngle = 0, EndAngle = Math.PI / 2 });
        vectoriser.DrawPoint(new Shape { DrawStyle = Red, Position = P(7, 8) });

        List<CXG_DrawnItem> items = Replay(vectoriser);
        // A circle replays as an Arc over 0 to 360 and a circular arc as an Arc in degrees. An
        // elliptical arc becomes a polyline of points, and a point becomes a Line from the point
        // to itself.
        Assert.Equal(new[] { "Line", "Arc", "Arc", "PolyLine", "Line" }, items.Select(i => i.Kind));
        Assert.Equal(new double[] { 0, 0, 10, 5 }, items[0].Geometry);
        Assert.Equal(new float[] { 0, 1, 0, 0.5f }, items[0].StrokeColour);
        Assert.Equal(new float[] { 1, 0.5f }, items[0].DashPattern);
        Assert.Equal(new double[] { 3, 4, 2, 0, 360 }, items[1].Geometry);
        Assert.Equal(new float[] { 0, 0, 0, 1 }, items[1].StrokeColour);
        Assert.Null(items[1].DashPattern);
        Assert.Equal(new double[] { 1, 1, 5, 0, 90 }, items[2].Geometry);
        Assert.Equal(new float[] { 1, 0, 0, 1 }, items[2].StrokeColour);
        // The elliptical arc is the quarter between the ends of the minor axis (8, 20) and of the major axis (10, 24).
        AssertOnEllipse(items[3], 10, 20, 2, 4);
        // Rounded to six places so sine and cosine rounding does not break the exact comparison.
        Assert.Equal(new[] { 8.0, 20 }, items[3].Geometry.Take(2).Select(v => Math.Round(v, 6)));
        Assert.Equal(new[] { 10.0, 24 }, items[3].Geometry.Skip(items[3].Geometry.Length - 2).Select(v => Math.Round(v, 6)));
        Assert.Equal(new double[] { 7, 8, 7, 8 }, items[4].Geometry);
    }

    [Fact]
    public void ALineTypeStartingWithAGapGetsADashOfNoLengthFirstAndRunsOfOneKindJoin()
    {
        CXPN_CADCanvasCachingVectoriser vectoriser = new CXPN_CADCanvasCachingVectoriser();
        Style style = new Style { Colour = new Colour(), LineType = new LineType(-1, 2, 1, -0.5), LineWidth = 0.5 };
        vectoriser.DrawLineSegment(new Shape { DrawStyle = style, StartPoint = P(0, 0), EndPoint = P(1, 0) });
        // The runs are dash 0, gap 1, dashes 2 and 1 joined into 3, then gap 0.5. The expected
        // values are these doubled, with a line width of 0.5.
        Assert.Equal(new float[] { 0, 2, 6, 1 }, Replay(vectoriser)[0].DashPattern);
    }

    [Fact]
    public void AnObjectWithoutColourOrLineTypeIsNotDrawn()
    {
        CXPN_CADCanvasCachingVectoriser vectoriser = new CXPN_CADCanvasCachingVectoriser();
        // The default Style has no colour, and the second has a colour but a null line type;
        // neither produces an item.
        vectoriser.DrawCircle(new Shape { DrawStyle = new Style(), Centre = P(0, 0), Radius = 1 });
        vectoriser.DrawCircle(new Shape { DrawStyle = new Style { Colour = new Colour(), LineType = null }, Centre = P(0, 0), Radius = 1 });
        Assert.Empty(Replay(vectoriser));
    }

    private class Image : IRasterImage
    {
        public string SourceFileName { get; set; }
        /// <summary>
        /// The image spans 20 units in x and 10 in y from (100, 200), over 2 by 2 pixels.
        /// </summary>
        public Point3D Origin => P(100, 200);
        public Vector3D WidthVector => new Vector3D(20, 0, 0);
        public Vector3D HeightVector => new Vector3D(0, 10, 0);
        public int PixelWidth => 2;
        public int PixelHeight => 2;
    }

    [Fact]
    public void ARasterImageIsDrawnAsShadedTrianglesBetweenItsPixelCentresAndAMissingFileIsNotDrawn()
    {
        string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
        using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(2, 2))
        {
            bitmap.SetPixel(0, 1, System.Drawing.Color.Red);
            bitmap.Save(file);
        }
        CXPN_CADCanvasCachingVectoriser vectoriser = new CXPN_CADCanvasCachingVectoriser();
        vectoriser.DrawRasterImage(new Image { SourceFileName = file });
        vectoriser.DrawRasterImage(new Image { SourceFileName = file + ".missing" });

        // The missing file leaves no item, so exactly one remains. Its 2 by 2 grid of vertices
        // forms one cell of two triangles, whose corners follow the origin, width and height
        // vectors.
        CXG_DrawnItem triangles = Replay(vectoriser).Single();
        Assert.Equal("2 triangles", triangles.Text);
        Assert.Equal(new double[] { 100, 200, 120, 200, 100, 210, 120, 210 }, triangles.Geometry);
        System.IO.File.Delete(file);
    }

    [Fact]
    public void TheDirectVectoriserDrawsAClockwiseArcFromItsEndAngle()
    {
        CXG_Canvas* canvas = CXG_Canvas.Create();
        // Draws straight onto the given canvas; the items are read after the using block disposes
        // the vectoriser.
        using (CXPN_CADCanvasVectoriser vectoriser = new CXPN_CADCanvasVectoriser(canvas))
        {
            vectoriser.DrawCircularArc(new Shape { DrawStyle = Red, Centre = P(0, 0), Radius = 1, StartAngle = Math.PI / 2, EndAngle = 0, Direction = IArc.ArcDirection.Clockwise });
        }
        CXG_DrawnItem arc = CXG_Canvas.GetDrawnItems(canvas).Single();
        // Clockwise from 90° to 0° covers the same quarter as counterclockwise from 0° to 90°, so
        // it replays with those angles.
        Assert.Equal(new double[] { 0, 0, 1, 0, 90 }, arc.Geometry);
        Assert.Equal(new float[] { 1, 0, 0, 1 }, arc.StrokeColour);
    }

    [Fact]
    public void AClockwiseEllipticalArcWithItsNormalDownKeepsItsSweep()
    {
        // Clockwise from 0 to 90 degrees is three quarters of the ellipse (55 points, one per 5 degrees), whichever way its normal points.
        Shape arc = new Shape { DrawStyle = Red, Centre = P(0, 0), MajorAxis = new Vector3D(1, 0, 0), MajorRadius = 2, MinorRadius = 1, StartAngle = 0, EndAngle = Math.PI / 2, Direction = IArc.ArcDirection.Clockwise, Normal = new Vector3D(0, 0, -1) };
        CXG_Canvas* canvas = CXG_Canvas.Create();
        using (CXPN_CADCanvasVectoriser vectoriser = new CXPN_CADCanvasVectoriser(canvas))
        {
            vectoriser.DrawEllipticalArc(arc);
        }
        CXPN_CADCanvasCachingVectoriser caching = new CXPN_CADCanvasCachingVectoriser();
        caching.DrawEllipticalArc(arc);
        // Half the geometry length is the point count, and both vectorisers must give 55.
        Assert.Equal(new[] { 55, 55 }, CXG_Canvas.GetDrawnItems(canvas).Concat(Replay(caching)).Select(i => i.Geometry.Length / 2));
    }

    [Fact]
    public void TheExtremaOfAnEllipseWithAVerticalMajorAxisLieAroundItsCentre()
    {
        double xAngle1, xAngle2, yAngle1, yAngle2, x1, x2, y1, y2;
        Module1.ComputeEllipseExtrema(2, 1, 0, 1, 10, 20, &xAngle1, &xAngle2, &yAngle1, &yAngle2, &x1, &x2, &y1, &y2);
        // The vertical-axis branch gives x = 10 ∓ 1 and y = 20 ± 2 for radii 2 and 1.
        Assert.Equal(new double[] { 9, 11, 22, 18 }, new[] { x1, x2, y1, y2 });
    }
}
