// Stand-in for the host application's native 2-D canvas library (CXG_Library and the CXU_* geometry/style types, with the
// Win32 gradient types it takes), which is not in the repo and cannot be had. 007's vectorisers draw on it through the
// Module1 functions in Module1.Canvas.cs. This canvas draws nothing: it records each drawing call made on it, with the
// handler's stroke colour, fill colour and dash pattern at that moment, so that a caller can read back what was drawn.
using System.Collections.Generic;
using System.Linq;

namespace CXG_Library
{
    // A canvas the host draws on. The host part (a test, an example) makes one with Create and reads GetDrawnItems.
    public unsafe struct CXG_Canvas
    {
        internal int c_id;

        private static readonly List<List<CXG_DrawnItem>> s_drawnItems = new List<List<CXG_DrawnItem>>();

        public static CXG_Canvas* Create()
        {
            CXG_Canvas* canvas = (CXG_Canvas*)Module1.AllocateHeap((ulong)sizeof(CXG_Canvas));
            lock (s_drawnItems)
            {
                canvas->c_id = s_drawnItems.Count;
                s_drawnItems.Add(new List<CXG_DrawnItem>());
            }
            return canvas;
        }

        public static List<CXG_DrawnItem> GetDrawnItems(CXG_Canvas* canvas)
        {
            lock (s_drawnItems)
            {
                return s_drawnItems[canvas->c_id];
            }
        }
    }

    // Draws on a canvas with the material set on it.
    public unsafe struct CXG_Handler
    {
        internal CXG_Canvas* c_canvas;
        internal CXG_Material* c_material;
    }

    // A material is a draw style (the native class derives from CXU_DrawStyle).
    public struct CXG_Material
    {
        internal CXU_DrawStyle c_style;
    }

    public struct CXG_FontPkt
    {
        internal int c_id;
    }

    public enum XG_TextAnchorPosition
    {
        XG_TEXT_ANCHOR_BOTTOM_LEFT = 0
    }

    // One drawing call that reached a canvas.
    public class CXG_DrawnItem
    {
        public string Kind;
        public double[] Geometry;
        public float[] StrokeColour;
        public float[] FillColour;
        public float[] DashPattern;
        public string Text;

        // For printing: the kind, text, geometry (the first eight numbers of a long one), colours and dash pattern.
        public override string ToString()
        {
            string text = this.Text == null ? "" : " \"" + this.Text + "\"";
            string geometry = CXG_DrawnItem.Join(this.Geometry.Length > 10 ? this.Geometry.Take(8) : this.Geometry, ", ")
                + (this.Geometry.Length > 10 ? ", … " + this.Geometry.Length / 2 + " points" : "");
            string dash = this.DashPattern == null ? "solid" : "dash [" + CXG_DrawnItem.Join(this.DashPattern.Select(v => (double)v), " ") + "]";
            string fill = this.Kind == "Polygon" ? " fill [" + CXG_DrawnItem.Join(this.FillColour.Select(v => (double)v), " ") + "]" : "";
            return this.Kind + text + " (" + geometry + ") stroke [" + CXG_DrawnItem.Join(this.StrokeColour.Select(v => (double)v), " ") + "] " + dash + fill;
        }

        private static string Join(IEnumerable<double> values, string separator)
        {
            return string.Join(separator, values.Select(v => v.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture)));
        }
    }
}

public unsafe struct CXU_DrawStyle
{
    internal fixed float c_stroke[4];
    internal fixed float c_fill[4];
    internal int c_dashCount;
    internal float* c_dashes;
}

public struct CXU_DPoint
{
    public double x;
    public double y;
}

public unsafe struct CXU_DPolyLine
{
    internal int c_count;
    internal CXU_DPoint* c_points;
}

public unsafe struct CXU_DPolygon
{
    internal int c_count;
    internal CXU_DPoint* c_points;
}

public struct CXU_DRect
{
    public double left;
    public double top;
    public double right;
    public double bottom;
}

public struct CXU_TransformationMatrix
{
    internal int c_id;
}

public struct CPoint
{
    public int x;
    public int y;
}

public struct _TRIVERTEX
{
    public int x;
    public int y;
    public ushort Red;
    public ushort Green;
    public ushort Blue;
    public ushort Alpha;
}

public struct _GRADIENT_TRIANGLE
{
    public uint Vertex1;
    public uint Vertex2;
    public uint Vertex3;
}
