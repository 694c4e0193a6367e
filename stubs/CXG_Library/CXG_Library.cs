// Stand-in for the host application's native 2-D canvas library (CXG_Library and the CXU_* geometry/style types, with the
// Win32 gradient types it takes), which is not in the repo and cannot be had. 007's vectorisers draw on it through the
// Module1 functions in Module1.Canvas.cs. This canvas draws nothing: it records each drawing call made on it, with the
// handler's stroke colour, fill colour and dash pattern at that moment, so that a caller can read back what was drawn.
using System.Collections.Generic;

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

        public override string ToString()
        {
            string text = this.Text == null ? "" : " \"" + this.Text + "\"";
            string dash = this.DashPattern == null ? "solid" : "dash [" + string.Join(" ", this.DashPattern) + "]";
            return this.Kind + text + " (" + string.Join(", ", System.Array.ConvertAll(this.Geometry, v => v.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture))) + ")"
                + " stroke [" + string.Join(" ", this.StrokeColour) + "] " + dash + (this.Kind == "Polygon" ? " fill [" + string.Join(" ", this.FillColour) + "]" : "");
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
