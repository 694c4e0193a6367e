using System;
using System.Collections.Generic;
using System.Linq;
using CADConnect;
using CADConnect.Geometry;
using CADConnect.GraphicalObjects;
using CXG_Library;
using Xunit;

public unsafe class CanvasVectoriserTests
{
    // Small CADConnect objects, as a drawing's entities hand them to a vectoriser.
    private class Colour : ICADColour
    {
        public bool IsForeground { get; set; }
        public double Red { get; set; }
        public double Green { get; set; }
        public double Blue { get; set; }
        public double Alpha { get; set; } = 1;
    }

    private class LineType : List<LineTypeSegment>, ICADLineType
    {
        public string Name => "test";
        public bool IsContinuous => this.Count == 0;

        public LineType(params double[] lengths)
        {
            // Positive lengths are dashes, negative ones gaps.
            foreach (double length in lengths)
            {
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

    private class Shape : ILineSegment, IPoint, ICircle, ICircularArc, IEllipse, IEllipticalArc, IText, IPolygon, ITextStyle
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
        public string Text { get; set; }
        public ITextStyle TextStyle => this;
        public AxisAlignedBox2D Extents2D => new AxisAlignedBox2D(new Point2D(this.Position.X, this.Position.Y), new Point2D(this.Position.X + 10, this.Position.Y + this.Height));
        public string WindowsFontName => "Arial";
        public bool IsBold => false;
        public bool IsItalic => false;
        public double Height { get; set; }
        public double Angle { get; set; }
        public double WidthFactor => 1;
        public IPolyline Perimeter { get; set; }
        public bool Outlined { get; set; }
        public bool Filled { get; set; }
    }

    private class Polyline : List<Point3D>, IPolyline
    {
        public IDrawStyle DrawStyle { get; set; }
    }

    private static readonly Style Red = new Style { Colour = new Colour { Red = 1 } };
    private static readonly Style Foreground = new Style { Colour = new Colour { IsForeground = true, Red = 0.5 } };

    private static Point3D P(double x, double y) => new Point3D(x, y, 0);

    private static List<CXG_DrawnItem> Replay(CXPN_CADCanvasCachingVectoriser vectoriser)
    {
        CXG_Canvas* canvas = CXG_Canvas.Create();
        vectoriser.DrawCache(canvas);
        return CXG_Canvas.GetDrawnItems(canvas);
    }

    private static void AssertOnEllipse(CXG_DrawnItem item, double cx, double cy, double a, double b)
    {
        // The ellipse below has its major axis along Y.
        for (int i = 0; i < item.Geometry.Length; i += 2)
        {
            double u = (item.Geometry[i + 1] - cy) / a;
            double v = (item.Geometry[i] - cx) / b;
            Assert.Equal(1.0, u * u + v * v, 6);
        }
    }

    [Fact]
    public void ACachedDrawingReplaysOntoTheCanvasWithColourDashAndGeometry()
    {
        Style dashed = new Style { Colour = new Colour { Green = 1, Alpha = 0.5 }, LineType = new LineType(2, -1), LineTypeScale = 0.5 };
        CXPN_CADCanvasCachingVectoriser vectoriser = new CXPN_CADCanvasCachingVectoriser();
        vectoriser.DrawLineSegment(new Shape { DrawStyle = dashed, StartPoint = P(0, 0), EndPoint = P(10, 5) });
        vectoriser.DrawCircle(new Shape { DrawStyle = Foreground, Centre = P(3, 4), Radius = 2 });
        vectoriser.DrawCircularArc(new Shape { DrawStyle = Red, Centre = P(1, 1), Radius = 5, StartAngle = 0, EndAngle = Math.PI / 2 });
        vectoriser.DrawEllipse(new Shape { DrawStyle = Red, Centre = P(10, 20), MajorAxis = new Vector3D(0, 4, 0), MajorRadius = 4, MinorRadius = 2 });
        vectoriser.DrawEllipticalArc(new Shape { DrawStyle = Red, Centre = P(10, 20), MajorAxis = new Vector3D(0, 4, 0), MajorRadius = 4, MinorRadius = 2, StartAngle = 0, EndAngle = Math.PI / 2 });
        Polyline square = new Polyline { P(0, 0), P(1, 0), P(1, 1), P(0, 1) };
        square.DrawStyle = Red;
        vectoriser.DrawPolygon(new Shape { DrawStyle = Red, Perimeter = square, Filled = true, Outlined = true });
        vectoriser.DrawPoint(new Shape { DrawStyle = Red, Position = P(7, 8) });
        vectoriser.DrawText(new Shape { DrawStyle = Red, Position = P(2, 3), Text = "Weir", Height = 1.5, Angle = Math.PI / 2 });

        List<CXG_DrawnItem> items = Replay(vectoriser);
        Assert.Equal(new[] { "Line", "Arc", "Arc", "PolyLine", "PolyLine", "Polygon", "PolyLine", "Line", "Text" }, items.Select(i => i.Kind));
        Assert.Equal(new double[] { 0, 0, 10, 5 }, items[0].Geometry);
        Assert.Equal(new float[] { 0, 1, 0, 0.5f }, items[0].StrokeColour);
        Assert.Equal(new float[] { 1, 0.5f }, items[0].DashPattern);
        Assert.Equal(new double[] { 3, 4, 2, 0, 360 }, items[1].Geometry);
        Assert.Equal(new float[] { 0, 0, 0, 1 }, items[1].StrokeColour);
        Assert.Null(items[1].DashPattern);
        Assert.Equal(new double[] { 1, 1, 5, 0, 90 }, items[2].Geometry);
        Assert.Equal(new float[] { 1, 0, 0, 1 }, items[2].StrokeColour);
        AssertOnEllipse(items[3], 10, 20, 4, 2);
        AssertOnEllipse(items[4], 10, 20, 4, 2);
        // The arc is the quarter between the ends of the minor axis (8, 20) and of the major axis (10, 24).
        Assert.Equal(new[] { 8.0, 20 }, items[4].Geometry.Take(2).Select(v => Math.Round(v, 6)));
        Assert.Equal(new[] { 10.0, 24 }, items[4].Geometry.Skip(items[4].Geometry.Length - 2).Select(v => Math.Round(v, 6)));
        Assert.Equal(new double[] { 0, 0, 1, 0, 1, 1, 0, 1 }, items[5].Geometry);
        Assert.Equal(new float[] { 1, 0, 0, 1 }, items[5].FillColour);
        Assert.Equal(items[5].Geometry, items[6].Geometry);
        Assert.Equal(new double[] { 7, 8, 7, 8 }, items[7].Geometry);
        Assert.Equal("Weir", items[8].Text);
        Assert.Equal(new double[] { 2, 3, 1.5, 90 }, items[8].Geometry);

        // The cache can be painted again, with the same result.
        Assert.Equal(items.Select(i => i.ToString()), Replay(vectoriser).Select(i => i.ToString()));
    }

    [Fact]
    public void ALineTypeStartingWithAGapGetsADashOfNoLengthFirstAndRunsOfOneKindJoin()
    {
        CXPN_CADCanvasCachingVectoriser vectoriser = new CXPN_CADCanvasCachingVectoriser();
        Style style = new Style { Colour = new Colour(), LineType = new LineType(-1, 2, 1, -0.5), LineWidth = 0.5 };
        vectoriser.DrawLineSegment(new Shape { DrawStyle = style, StartPoint = P(0, 0), EndPoint = P(1, 0) });
        Assert.Equal(new float[] { 0, 2, 6, 1 }, Replay(vectoriser)[0].DashPattern);
    }

    [Fact]
    public void AnObjectWithoutColourOrLineTypeIsNotDrawn()
    {
        CXPN_CADCanvasCachingVectoriser vectoriser = new CXPN_CADCanvasCachingVectoriser();
        vectoriser.DrawCircle(new Shape { DrawStyle = new Style(), Centre = P(0, 0), Radius = 1 });
        vectoriser.DrawCircle(new Shape { DrawStyle = new Style { Colour = new Colour(), LineType = null }, Centre = P(0, 0), Radius = 1 });
        Assert.Empty(Replay(vectoriser));
    }

    [Fact]
    public void TheDirectVectoriserDrawsAClockwiseArcFromItsEndAngle()
    {
        CXG_Canvas* canvas = CXG_Canvas.Create();
        using (CXPN_CADCanvasVectoriser vectoriser = new CXPN_CADCanvasVectoriser(canvas))
        {
            vectoriser.DrawCircularArc(new Shape { DrawStyle = Red, Centre = P(0, 0), Radius = 1, StartAngle = Math.PI / 2, EndAngle = 0, Direction = IArc.ArcDirection.Clockwise });
        }
        CXG_DrawnItem arc = CXG_Canvas.GetDrawnItems(canvas).Single();
        Assert.Equal(new double[] { 0, 0, 1, 0, 90 }, arc.Geometry);
        Assert.Equal(new float[] { 1, 0, 0, 1 }, arc.StrokeColour);
    }
}
