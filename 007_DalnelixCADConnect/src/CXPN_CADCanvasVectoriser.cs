public partial class CXPN_CADCanvasVectoriser : CADConnect.ICADEntityVectoriser, System.IDisposable
{
    protected unsafe CXG_Library.CXG_FontPkt* c_oldFont;
    /// <summary>
    /// Native objects the drawing calls write through; c_material is cast to a CXU_DrawStyle
    /// pointer for stroke colour and dash settings, and c_handler receives the arc calls.
    /// </summary>
    protected unsafe CXG_Library.CXG_Canvas* c_canvas;
    protected unsafe CXG_Library.CXG_Handler* c_handler;
    protected unsafe CXG_Library.CXG_Material* c_material;
    
    // Private helper methods.
    private unsafe void SetColour(CADConnect.ICADColour colour)
    {
        // A foreground colour is drawn as opaque black (0, 0, 0, 1) and ignores the colour's own
        // channel values; any other colour passes its channels through as floats.
        if (colour.IsForeground)
        {
            Module1.SetStrokeColour((CXU_DrawStyle*)this.c_material, 0, 0, 0, 1);
        }
        else
        {
            Module1.SetStrokeColour((CXU_DrawStyle*)this.c_material, (float)colour.Red, (float)colour.Green, (float)colour.Blue, (float)colour.Alpha);
        }
        // Keeps this object reachable until the native call returns, so finalization cannot
        // release c_material while it is still in use.
        System.GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Continuous line types and patterns that yield one segment or fewer both fall back to dash
    /// style 0; longer patterns set a dash array built from the line type, scale and pen width.
    /// </summary>
    private unsafe void SetPenLineType(CADConnect.ICADLineType lineType, double scale, double penWidth)
    {
        if (lineType.IsContinuous)
        {
            Module1.SetDashStyle((CXU_DrawStyle*)this.c_material, 0);
            System.GC.KeepAlive(this);
        }
        else
        {
            int numSegments; float* dashArray;
            // Allocates room for one float per segment plus one extra.
            ulong count = (ulong)(((System.Collections.Generic.ICollection<CADConnect.LineTypeSegment>)lineType).Count + 1);
            ulong size;
            // 4611686018427387903 is ulong.MaxValue / 4, so multiplying by 4 cannot wrap; larger
            // counts saturate to ulong.MaxValue instead.
            if (count <= 4611686018427387903ul)
            {
                size = count * 4ul;
            }
            else
            {
                size = ulong.MaxValue;
            }
            dashArray = (float*)Module1.AllocateHeap(size);
            // The returned count, not the allocated size, decides how many entries are passed as
            // the dash pattern.
            numSegments = this.ConvertLineTypeToDashArray(lineType, scale, penWidth, dashArray);
            if (numSegments > 1)
            {
                Module1.SetDashPattern((CXU_DrawStyle*)this.c_material, dashArray, numSegments);
            }
            else
            {
                Module1.SetDashStyle((CXU_DrawStyle*)this.c_material, 0);
            }
            // The buffer is freed after SetDashPattern is called.
            Module1.delete((void*)dashArray, 4ul);
            System.GC.KeepAlive(this);
        }
    }
    
    /// <summary>
    /// Releases the native resources through the same routine that Dispose uses.
    /// </summary>
    private void finalize()
    {
        this.ReleaseResources();
    }
    
    public virtual CADConnect.ICADEntityVectoriser.EntityVectorisationCapabilities GetCapabilities()
    {
        return (CADConnect.ICADEntityVectoriser.EntityVectorisationCapabilities)511;
    }
    
    public virtual void BeginVectorisation(CADConnect.ICADEntity entity)
    {
    }
    
    public virtual void EndVectorisation(CADConnect.ICADEntity entity)
    {
    }
    
    public virtual void DrawPolygon(CADConnect.GraphicalObjects.IPolygon polygon)
    {
        // A polygon draws only its perimeter as a polyline, and nothing at all if SetDrawStyle
        // returns false.
        if (this.SetDrawStyle(polygon.DrawStyle))
        {
            this.DrawPolyline(polygon.Perimeter);
        }
    }
    
    public virtual unsafe void DrawCircularArc(CADConnect.GraphicalObjects.ICircularArc circularArc)
    {
        double startAngle; double endAngle; double secondAngle; double firstAngle; bool swapAngles; int swap;
        double radius = circularArc.Circle.Radius;
        double centreX = circularArc.Circle.Centre.X;
        double centreY = circularArc.Circle.Centre.Y;
        // Start and end are swapped when the arc runs clockwise or its normal points down (Z < 0),
        // so the angles are always consumed in one direction.
        if (circularArc.Direction != CADConnect.GraphicalObjects.IArc.ArcDirection.Clockwise && !(circularArc.Circle.Normal.Z < 0))
        {
            swap = 0;
        }
        else
        {
            swap = 1;
        }
        swapAngles = swap != 0;
        if (swapAngles)
        {
            firstAngle = circularArc.EndAngle;
        }
        else
        {
            firstAngle = circularArc.StartAngle;
        }
        startAngle = firstAngle;
        if (swapAngles)
        {
            secondAngle = circularArc.StartAngle;
        }
        else
        {
            secondAngle = circularArc.EndAngle;
        }
        endAngle = secondAngle;
        // A downward normal mirrors the angles as π − θ and wraps negatives into [0, 2π); for
        // example θ = 3π/2 gives −π/2, then 3π/2.
        if (circularArc.Circle.Normal.Z < 0)
        {
            startAngle = 3.141592653589793 - firstAngle;
            if (startAngle < 0)
            {
                startAngle = startAngle + 6.283185307179586;
            }
            endAngle = 3.141592653589793 - secondAngle;
            if (endAngle < 0)
            {
                endAngle = endAngle + 6.283185307179586;
            }
        }
        startAngle = startAngle * 57.29577951308232;
        endAngle = endAngle * 57.29577951308232;
        // The end is lifted past the start so the sweep stays positive; for example, 300° to 30°
        // becomes 300° to 390°, a 90° sweep.
        if (endAngle < startAngle)
        {
            endAngle = endAngle + 360;
        }
        // Brings the start back below 360 while keeping the sweep unchanged, since both angles
        // move together.
        if (startAngle >= 360)
        {
            do
            {
                startAngle = startAngle - 360;
                endAngle = endAngle - 360;
            } while (startAngle >= 360);
        }
        if (this.SetDrawStyle(circularArc.DrawStyle))
        {
            // The fifth argument is the sweep (end minus start) in degrees, not the end angle.
            Module1.DrawArc(this.c_handler, centreX, centreY, radius, startAngle, endAngle - startAngle, false);
        }
        System.GC.KeepAlive(this);
    }
    
    public virtual void DrawNURBSCurve(CADConnect.GraphicalObjects.INURBSCurve nurbsCurve)
    {
    }
    
    public virtual void DrawMesh(CADConnect.GraphicalObjects.IMesh mesh)
    {
    }
    
    public virtual void DrawShell(CADConnect.GraphicalObjects.IShell shell)
    {
    }
    
    public virtual void DrawRasterImage(CADConnect.GraphicalObjects.IRasterImage rasterImage)
    {
    }
    
    public virtual void DrawMetafile(CADConnect.GraphicalObjects.IMetafile metafile)
    {
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Both explicit disposal and finalization release the native resources in the same way.
        if (disposing)
        {
            this.ReleaseResources();
        }
        else
        {
            this.ReleaseResources();
        }
    }
    
    public void Dispose()
    {
        this.Dispose(true);
        // Suppresses finalization so the resources are not released a second time by finalize.
        System.GC.SuppressFinalize(this);
    }
}
