// Base of the actions that CXPN_CADCanvasCachingVectoriser records and replays on a canvas (its own half was lost),
// and the lost halves of the partial action classes.
public abstract class CXPN_CachedGraphicsAction
{
    // Draws the action with the context's handler and material.
    public virtual void Perform(CXPN_GraphicsContext context)
    {
    }

    // Gives the action's extents, if it has any.
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public virtual unsafe bool GetExtents(CXU_DRect* extents)
    {
        return false;
    }

    // Draws an ellipse, or the part of it from startAngle over sweepAngle (canvas degrees, which run the other way
    // round from the drawing's parameter angles), as a polyline of points at most 5 degrees apart.
    internal static unsafe void DrawEllipsePolyLine(CXG_Library.CXG_Handler* handler, double centreX, double centreY, double majorRadius, double minorRadius, double majorAxisX, double majorAxisY, double startAngle, double sweepAngle)
    {
        int numPoints = (int)System.Math.Ceiling(System.Math.Abs(sweepAngle) / 5) + 1;
        CXU_DPolyLine* polyline = (CXU_DPolyLine*)Module1.AllocateHeap((ulong)sizeof(CXU_DPolyLine));
        Module1.SetPolyLineCount(polyline, numPoints);
        for (int i = 0; i < numPoints; i++)
        {
            double angle = (startAngle + sweepAngle * i / (numPoints - 1)) * 0.017453292519943295;
            CXU_DPoint* point = Module1.GetPolyLinePoint(polyline, i);
            point->x = centreX + majorRadius * System.Math.Cos(angle) * majorAxisX + minorRadius * System.Math.Sin(angle) * majorAxisY;
            point->y = centreY + majorRadius * System.Math.Cos(angle) * majorAxisY - minorRadius * System.Math.Sin(angle) * majorAxisX;
        }
        Module1.DrawPolyLine(handler, polyline, false);
        Module1.FreePolyLine(polyline);
        Module1.FreeBlock(polyline);
    }
}
public partial class CXPN_DrawPolylineAction
{
    public unsafe CXPN_DrawPolylineAction()
    {
        this.polyline = null;
    }

    private void finalize()
    {
        this.ReleaseResources();
    }

    private unsafe void ReleaseResources()
    {
        if (this.polyline != null)
        {
            Module1.FreePolyLine(this.polyline);
            Module1.FreeBlock(this.polyline);
            this.polyline = null;
        }
        System.GC.KeepAlive(this);
    }
}
public partial class CXPN_DrawFilledPolygonAction
{
    public unsafe CXPN_DrawFilledPolygonAction()
    {
        this.polygon = null;
    }

    private void finalize()
    {
        this.ReleaseResources();
    }

    private unsafe void ReleaseResources()
    {
        if (this.polygon != null)
        {
            Module1.ClearPolygon(this.polygon);
            Module1.FreeBlock(this.polygon);
            this.polygon = null;
        }
        System.GC.KeepAlive(this);
    }
}
