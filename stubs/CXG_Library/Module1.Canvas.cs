// Stand-in for the host canvas library's functions (CXG_Library / CXU_*) and the heap calls that 007's C++/CLI Module1
// imported from the host: only those the built 007 files call. Memory comes from the process heap (zeroed); drawing
// calls add a CXG_DrawnItem to the handler's canvas instead of drawing. The handler transform is the identity.
using System.Collections.Generic;
using CXG_Library;

unsafe internal partial class Module1
{
    private static CXU_TransformationMatrix s_identity;

    // Heap.
    internal static void* AllocateHeap(ulong p0)
    {
        void* block = (void*)System.Runtime.InteropServices.Marshal.AllocHGlobal((System.IntPtr)(long)p0);
        for (ulong i = 0; i < p0; i++)
        {
            ((byte*)block)[i] = 0;
        }
        return block;
    }

    internal static void FreeBlock(void* p0)
    {
        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)p0);
    }

    internal static void delete(void* p0, ulong p1)
    {
        Module1.FreeBlock(p0);
    }

    // Handlers and materials.
    internal static CXG_Handler* CreateHandler(CXG_Canvas* p0)
    {
        CXG_Handler* handler = (CXG_Handler*)Module1.AllocateHeap((ulong)sizeof(CXG_Handler));
        handler->c_canvas = p0;
        return handler;
    }

    internal static void FreeHandler(CXG_Handler* p0)
    {
        Module1.FreeBlock(p0);
    }

    internal static CXG_Material* CreateMaterial()
    {
        CXG_Material* material = (CXG_Material*)Module1.AllocateHeap((ulong)sizeof(CXG_Material));
        material->c_style.c_stroke[3] = 1f;
        material->c_style.c_fill[3] = 1f;
        return material;
    }

    internal static CXG_Material* FreeMaterial(CXG_Material* p0)
    {
        Module1.SetDashStyle((CXU_DrawStyle*)p0, 0);
        Module1.FreeBlock(p0);
        return null;
    }

    internal static void SetHandlerMaterial(CXG_Handler* p0, CXG_Material* p1)
    {
        p0->c_material = p1;
    }

    internal static CXU_TransformationMatrix* GetHandlerTransform(CXG_Handler* p0)
    {
        fixed (CXU_TransformationMatrix* identity = &Module1.s_identity)
        {
            return identity;
        }
    }

    internal static void TransformPointToDevice(CXU_TransformationMatrix* p0, CXU_DPoint* p1, CPoint* p2)
    {
        p2->x = (int)System.Math.Round(p1->x);
        p2->y = (int)System.Math.Round(p1->y);
    }

    // Draw styles.
    internal static void SetStrokeColour(CXU_DrawStyle* p0, float p1, float p2, float p3, float p4)
    {
        p0->c_stroke[0] = p1;
        p0->c_stroke[1] = p2;
        p0->c_stroke[2] = p3;
        p0->c_stroke[3] = p4;
    }

    internal static void SetFillColour(CXU_DrawStyle* p0, float p1, float p2, float p3, float p4)
    {
        p0->c_fill[0] = p1;
        p0->c_fill[1] = p2;
        p0->c_fill[2] = p3;
        p0->c_fill[3] = p4;
    }

    // Style 0 is a solid line.
    internal static void SetDashStyle(CXU_DrawStyle* p0, int p1)
    {
        if (p0->c_dashes != null)
        {
            Module1.FreeBlock(p0->c_dashes);
            p0->c_dashes = null;
        }
        p0->c_dashCount = 0;
    }

    // Copies the dash lengths (in pen widths).
    internal static void SetDashPattern(CXU_DrawStyle* p0, float* p1, int p2)
    {
        Module1.SetDashStyle(p0, 0);
        p0->c_dashes = (float*)Module1.AllocateHeap((ulong)p2 * 4ul);
        for (int i = 0; i < p2; i++)
        {
            p0->c_dashes[i] = p1[i];
        }
        p0->c_dashCount = p2;
    }

    // Polylines and polygons.
    internal static void SetPolyLineCount(CXU_DPolyLine* p0, int p1)
    {
        CXU_DPoint* points = (CXU_DPoint*)Module1.AllocateHeap((ulong)p1 * (ulong)sizeof(CXU_DPoint));
        for (int i = 0; i < p1 && i < p0->c_count; i++)
        {
            points[i] = p0->c_points[i];
        }
        Module1.FreePolyLine(p0);
        p0->c_points = points;
        p0->c_count = p1;
    }

    internal static int GetPolyLineCount(CXU_DPolyLine* p0)
    {
        return p0->c_count;
    }

    internal static CXU_DPoint* GetPolyLinePoint(CXU_DPolyLine* p0, int p1)
    {
        return &p0->c_points[p1];
    }

    // Frees the points (the destructor); the polyline's own block is freed by its owner.
    internal static void FreePolyLine(CXU_DPolyLine* p0)
    {
        if (p0->c_points != null)
        {
            Module1.FreeBlock(p0->c_points);
            p0->c_points = null;
        }
        p0->c_count = 0;
    }

    internal static void AddPolygonPoint(CXU_DPolygon* p0, CXU_DPoint* p1)
    {
        Module1.SetPolyLineCount((CXU_DPolyLine*)p0, p0->c_count + 1);
        p0->c_points[p0->c_count - 1] = *p1;
    }

    internal static void ClearPolygon(CXU_DPolygon* p0)
    {
        Module1.FreePolyLine((CXU_DPolyLine*)p0);
    }

    // Drawing.
    internal static void DrawLine(CXG_Handler* p0, CXU_DPoint* p1, CXU_DPoint* p2)
    {
        Module1.Record(p0, "Line", null, p1->x, p1->y, p2->x, p2->y);
    }

    internal static void DrawArc(CXG_Handler* p0, double p1, double p2, double p3, double p4, double p5, bool p6)
    {
        Module1.Record(p0, "Arc", null, p1, p2, p3, p4, p5);
    }

    internal static void DrawPolyLine(CXG_Handler* p0, CXU_DPolyLine* p1, bool p2)
    {
        Module1.Record(p0, "PolyLine", null, Module1.GetCoordinates(p1->c_points, p1->c_count));
    }

    internal static void DrawPolygon(CXG_Handler* p0, CXU_DPolygon* p1, bool p2)
    {
        Module1.Record(p0, "Polygon", null, Module1.GetCoordinates(p1->c_points, p1->c_count));
    }

    internal static void DrawAnchoredText(CXG_Handler* p0, double p1, double p2, char* p3, float p4, float p5, XG_TextAnchorPosition p6)
    {
        Module1.Record(p0, "Text", new string(p3), p1, p2, p4, p5);
    }

    internal static void DrawGradientTriangles(CXG_Handler* p0, _TRIVERTEX* p1, uint p2, _GRADIENT_TRIANGLE* p3, uint p4, uint p5)
    {
        double[] geometry = new double[p2 * 2];
        for (uint i = 0; i < p2; i++)
        {
            geometry[i * 2] = p1[i].x;
            geometry[i * 2 + 1] = p1[i].y;
        }
        Module1.Record(p0, "GradientTriangles", p4 + " triangles", geometry);
    }

    private static double[] GetCoordinates(CXU_DPoint* points, int count)
    {
        double[] coordinates = new double[count * 2];
        for (int i = 0; i < count; i++)
        {
            coordinates[i * 2] = points[i].x;
            coordinates[i * 2 + 1] = points[i].y;
        }
        return coordinates;
    }

    private static void Record(CXG_Handler* handler, string kind, string text, params double[] geometry)
    {
        CXU_DrawStyle* style = (CXU_DrawStyle*)handler->c_material;
        CXG_DrawnItem item = new CXG_DrawnItem();
        item.Kind = kind;
        item.Text = text;
        item.Geometry = geometry;
        item.StrokeColour = new float[] { style->c_stroke[0], style->c_stroke[1], style->c_stroke[2], style->c_stroke[3] };
        item.FillColour = new float[] { style->c_fill[0], style->c_fill[1], style->c_fill[2], style->c_fill[3] };
        if (style->c_dashCount > 0)
        {
            item.DashPattern = new float[style->c_dashCount];
            for (int i = 0; i < style->c_dashCount; i++)
            {
                item.DashPattern[i] = style->c_dashes[i];
            }
        }
        List<CXG_DrawnItem> drawnItems = CXG_Canvas.GetDrawnItems(handler->c_canvas);
        lock (drawnItems)
        {
            drawnItems.Add(item);
        }
    }
}
