// Cachable graphics action subclasses.
public class CXPN_SetDrawStyleAction : CXPN_CachedGraphicsAction, System.IDisposable
{
    public float r;
    public float g;
    public float b;
    public float alpha;
    public unsafe float* dashArray;
    public int numSegments;
    public double lineTypeScale;
    public double lineWidth;
    public double lineWeight;
    
    public unsafe CXPN_SetDrawStyleAction()
    {
        this.dashArray = null;
    }
    
    private void finalize()
    {
        this.ReleaseResources();
    }
    
    // Clean up our member variable.
    private unsafe void ReleaseResources()
    {
        if (this.dashArray != null)
        {
            Module1.delete((void*)this.dashArray, 4ul);
            this.dashArray = null;
        }
        System.GC.KeepAlive(this);
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override unsafe bool GetExtents(CXU_DRect* extents)
    {
        return false;
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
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
        System.GC.SuppressFinalize(this);
    }
}
public class CXPN_DrawLineSegmentAction : CXPN_CachedGraphicsAction
{
    public double x1;
    public double y1;
    public double x2;
    public double y2;
    
    public CXPN_DrawLineSegmentAction()
    {
    }
}
public partial class CXPN_DrawPolylineAction : CXPN_CachedGraphicsAction, System.IDisposable
{
    public unsafe CXU_DPolyLine* polyline;
    
    public override unsafe void Perform(CXPN_GraphicsContext context)
    {
        Module1.DrawPolyLine(context.c_handler, this.polyline, false);
        System.GC.KeepAlive(this);
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseResources();
        }
        else
        {
            this.finalize();
        }
    }
    
    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
public partial class CXPN_DrawFilledPolygonAction : CXPN_CachedGraphicsAction, System.IDisposable
{
    public unsafe CXU_DPolygon* polygon;
    
    public override unsafe void Perform(CXPN_GraphicsContext context)
    {
        Module1.DrawPolygon(context.c_handler, this.polygon, false);
        System.GC.KeepAlive(this);
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseResources();
        }
        else
        {
            this.finalize();
        }
    }
    
    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
public class CXPN_DrawPointAction : CXPN_CachedGraphicsAction
{
    public double x;
    public double y;
    
    public CXPN_DrawPointAction()
    {
    }
}
public class CXPN_DrawCircleAction : CXPN_CachedGraphicsAction
{
    public double x;
    public double y;
    public double radius;
    
    public CXPN_DrawCircleAction()
    {
    }
}
public class CXPN_DrawEllipseAction : CXPN_CachedGraphicsAction
{
    public double centreX;
    public double centreY;
    public double majorRadius;
    public double minorRadius;
    public double majorAxisX;
    public double majorAxisY;
    public double majorAxisZ;
    
    public CXPN_DrawEllipseAction()
    {
    }
}
public class CXPN_DrawCircularArcAction : CXPN_CachedGraphicsAction
{
    public double x;
    public double y;
    public double radius;
    public double startAngle;
    public double sweepAngle;
    
    public override unsafe void Perform(CXPN_GraphicsContext context)
    {
        Module1.DrawArc(context.c_handler, this.x, this.y, this.radius, this.startAngle, this.sweepAngle, false);
    }
    
    public CXPN_DrawCircularArcAction()
    {
    }
}
public class CXPN_DrawEllipticalArcAction : CXPN_CachedGraphicsAction
{
    public double centreX;
    public double centreY;
    public double majorRadius;
    public double minorRadius;
    public double startAngle;
    public double sweepAngle;
    public double majorAxisX;
    public double majorAxisY;
    public double majorAxisZ;
    
    public CXPN_DrawEllipticalArcAction()
    {
    }
}
public class CXPN_DrawTextAction : CXPN_CachedGraphicsAction
{
    public double x;
    public double y;
    public double angle;
    public double textEmHeight;
    public double textCharacterHeight;
    public double aabbLeft;
    public double aabbTop;
    public double aabbRight;
    public double aabbBottom;
    public string text;
    public string typeface;
    public bool bold;
    public bool italic;
    
    public CXPN_DrawTextAction()
    {
    }
}
public class CXPN_DrawImageAction : CXPN_CachedGraphicsAction, System.IDisposable
{
    // Origin of base of image.
	public double OriginX;
    public double OriginY;
    public double OriginZ;
    
	// Unit vector from first pixel column to last pixel column.
	public double UX;
    public double UY;
    public double UZ;
    
	// Unit vector from first pixel row to last pixel row.
	public double VX;
    public double VY;
    public double VZ;
    
    // Name of file to import.
    public string FileName;
    
    // Number of pixel columns in source image (width in pixels).
    public int PixelWidth;
    
    // Number of pixel rows in source image (height in pixels).
    public int PixelHeight;
	
	public unsafe _TRIVERTEX*  Vertices;
	public unsafe _GRADIENT_TRIANGLE*  Triangles;
    
    public int NumVertices;
    public int NumTriangles;
	// True if imported file triangles have been generated.
	// Note that this flag will be true even if a zero triangle raster image
	// was generated (i.e. for non-existant image files).
    public bool Initialised;
    
	// True if we managed to find an image that could be drawn.
	public bool Drawable;
    
    public CXPN_DrawImageAction()
    {
        this.FileName = null;
        this.Initialised = false;
        this.Drawable = false;
    }
    
    private unsafe void ReleaseResources()
    {
        _TRIVERTEX* vertices = this.Vertices;
        if (vertices != null)
        {
            Module1.FreeBlock((void*)vertices);
            this.Vertices = null;
        }
        _GRADIENT_TRIANGLE* triangles = this.Triangles;
        if (triangles != null)
        {
            Module1.FreeBlock((void*)triangles);
            this.Triangles = null;
        }
        System.GC.KeepAlive(this);
    }
    
    private void finalize()
    {
        this.ReleaseResources();
    }
    
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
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
        System.GC.SuppressFinalize(this);
    }
}
