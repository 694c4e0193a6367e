// Cachable graphics action subclasses.
public class CXPN_SetDrawStyleAction : CXPN_CachedGraphicsAction, System.IDisposable
{
    /// <summary>
    /// Colour components as floats. A foreground colour arrives here as 0, 0, 0, 1.
    /// </summary>
    public float r;
    public float g;
    public float b;
    public float alpha;
    /// <summary>
    /// Native dash lengths owned by this action and released by ReleaseResources. Only the first
    /// numSegments entries are read.
    /// </summary>
    public unsafe float* dashArray;
    /// <summary>
    /// Number of dash entries in use. It is 0 for a continuous line, and anything up to 1 draws
    /// solid.
    /// </summary>
    public int numSegments;
    /// <summary>
    /// Multiplies each dash length in Perform.
    /// </summary>
    public double lineTypeScale;
    /// <summary>
    /// Divides each dash length in Perform. Zero or negative is treated as 1.
    /// </summary>
    public double lineWidth;
    public double lineWeight;
    
    /// <summary>
    /// Starting dashArray at null lets ReleaseResources skip the free for continuous line types.
    /// </summary>
    public unsafe CXPN_SetDrawStyleAction()
    {
        this.dashArray = null;
    }
    
    /// <summary>
    /// Finalization frees the dash buffer through the same routine as Dispose.
    /// </summary>
    private void finalize()
    {
        this.ReleaseResources();
    }
    
    // Clean up our member variable.
    private unsafe void ReleaseResources()
    {
        // Setting the pointer back to null makes a second call do nothing.
        if (this.dashArray != null)
        {
            Module1.delete((void*)this.dashArray, 4ul);
            this.dashArray = null;
        }
        System.GC.KeepAlive(this);
    }
    
    // Dash lengths are kept in drawing units; the canvas takes them scaled, in pen widths.
    public override unsafe void Perform(CXPN_GraphicsContext context)
    {
        // Stroke and fill both get the style colour, so later filled shapes use it too.
        CXU_DrawStyle* drawStyle = (CXU_DrawStyle*)context.c_material;
        Module1.SetStrokeColour(drawStyle, this.r, this.g, this.b, this.alpha);
        Module1.SetFillColour(drawStyle, this.r, this.g, this.b, this.alpha);
        if (this.numSegments > 1)
        {
            // The scaled dashes go into a fresh stack buffer on each replay, so the stored
            // dashArray stays in drawing units and can be replayed again.
            float* dashes = stackalloc float[this.numSegments];
            double penWidth = this.lineWidth > 0 ? this.lineWidth : 1;
            for (int i = 0; i < this.numSegments; i++)
            {
                // For example, a dash of 2.0 with scale 0.5 and line width 0.25 becomes 2.0 × 0.5
                // / 0.25 = 4.
                dashes[i] = (float)(this.dashArray[i] * this.lineTypeScale / penWidth);
            }
            Module1.SetDashPattern(drawStyle, dashes, this.numSegments);
        }
        else
        {
            Module1.SetDashStyle(drawStyle, 0);
        }
        System.GC.KeepAlive(this);
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override unsafe bool GetExtents(CXU_DRect* extents)
    {
        // A style change covers no area, so it reports no extents.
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
/// <summary>
/// Line end points, in drawing units, X and Y only.
/// </summary>
public class CXPN_DrawLineSegmentAction : CXPN_CachedGraphicsAction
{
    public double x1;
    public double y1;
    public double x2;
    public double y2;
    
    public CXPN_DrawLineSegmentAction()
    {
    }
    
    public override unsafe void Perform(CXPN_GraphicsContext context)
    {
        CXU_DPoint start;
        CXU_DPoint end;
        start.x = this.x1;
        start.y = this.y1;
        end.x = this.x2;
        end.y = this.y2;
        // The line uses whatever style the preceding style action set.
        Module1.DrawLine(context.c_handler, &start, &end);
    }
}
public partial class CXPN_DrawPolylineAction : CXPN_CachedGraphicsAction, System.IDisposable
{
    /// <summary>
    /// Native polyline drawn by Perform.
    /// </summary>
    public unsafe CXU_DPolyLine* polyline;
    
    public override unsafe void Perform(CXPN_GraphicsContext context)
    {
        Module1.DrawPolyLine(context.c_handler, this.polyline, false);
        System.GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Unlike most actions, the non-disposing branch goes through finalize instead of
    /// ReleaseResources.
    /// </summary>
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
    /// <summary>
    /// Native polygon drawn by Perform.
    /// </summary>
    public unsafe CXU_DPolygon* polygon;
    
    public override unsafe void Perform(CXPN_GraphicsContext context)
    {
        Module1.DrawPolygon(context.c_handler, this.polygon, false);
        System.GC.KeepAlive(this);
    }
    
    /// <summary>
    /// As with the polyline action, the non-disposing branch calls finalize.
    /// </summary>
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
    
    // A point is drawn as a line of no length.
    public override unsafe void Perform(CXPN_GraphicsContext context)
    {
        CXU_DPoint point;
        point.x = this.x;
        point.y = this.y;
        // Both end points share one address, so start and end are always equal.
        Module1.DrawLine(context.c_handler, &point, &point);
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
    
    public override unsafe void Perform(CXPN_GraphicsContext context)
    {
        // A start of 0 and a sweep of 360 degrees draw the whole circle.
        Module1.DrawArc(context.c_handler, this.x, this.y, this.radius, 0, 360, false);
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
    
    public override unsafe void Perform(CXPN_GraphicsContext context)
    {
        // Draws the whole ellipse as a 0 to 360 degree span. majorAxisZ is not passed on.
        CXPN_CachedGraphicsAction.DrawEllipsePolyLine(context.c_handler, this.centreX, this.centreY, this.majorRadius, this.minorRadius, this.majorAxisX, this.majorAxisY, 0, 360);
    }
}
public class CXPN_DrawCircularArcAction : CXPN_CachedGraphicsAction
{
    public double x;
    public double y;
    public double radius;
    /// <summary>
    /// In degrees, below 360 once the vectoriser has normalised it.
    /// </summary>
    public double startAngle;
    /// <summary>
    /// Zero or more, because the vectoriser raises the end by 360 whenever it falls below the
    /// start.
    /// </summary>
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
    /// <summary>
    /// In degrees, after the vectoriser's reflection and normalisation into 0 up to 360.
    /// </summary>
    public double startAngle;
    /// <summary>
    /// End minus start, zero or more.
    /// </summary>
    public double sweepAngle;
    public double majorAxisX;
    public double majorAxisY;
    public double majorAxisZ;
    
    public CXPN_DrawEllipticalArcAction()
    {
    }
    
    public override unsafe void Perform(CXPN_GraphicsContext context)
    {
        CXPN_CachedGraphicsAction.DrawEllipsePolyLine(context.c_handler, this.centreX, this.centreY, this.majorRadius, this.minorRadius, this.majorAxisX, this.majorAxisY, this.startAngle, this.sweepAngle);
    }
}
/// <summary>
/// Perform uses only the position, angle, character height and text. The text is anchored at its
/// bottom-left corner.
/// </summary>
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
    
    public override unsafe void Perform(CXPN_GraphicsContext context)
    {
        // fixed pins the string, so the native call gets a stable pointer to its characters. That
        // pointer is valid only inside this block.
        fixed (char* text = this.text)
        {
            Module1.DrawAnchoredText(context.c_handler, this.x, this.y, text, (float)this.textCharacterHeight, (float)this.angle, CXG_Library.XG_TextAnchorPosition.XG_TEXT_ANCHOR_BOTTOM_LEFT);
        }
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
	
	/// <summary>
	/// Native buffers of NumVertices vertices and NumTriangles triangles. They are allocated on the
	/// first successful Perform and freed by ReleaseResources.
	/// </summary>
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
    
    /// <summary>
    /// Bitmap dimensions, kept so UpdateDeviceVertices can place each vertex again on every draw.
    /// </summary>
    private int gridWidth;
    private int gridHeight;
    
    /// <summary>
    /// Leaves the buffers unallocated until the first Perform.
    /// </summary>
    public CXPN_DrawImageAction()
    {
        this.FileName = null;
        this.Initialised = false;
        this.Drawable = false;
    }
    
    // The first time, makes one vertex per pixel centre (coloured as the pixel) and two triangles per square of four
    // pixel centres; the canvas shades the triangles between their vertices' colours. Each draw places the vertices
    // at the pixel centres' current device positions.
    public override unsafe void Perform(CXPN_GraphicsContext context)
    {
        // Initialised is set before loading, so a file that fails to load is tried only once.
        // Drawable then stays false.
        if (!this.Initialised)
        {
            this.Initialised = true;
            System.Drawing.Bitmap bitmap = null;
            try
            {
                // Any failure to open or decode the file is swallowed, which leaves bitmap null.
                bitmap = new System.Drawing.Bitmap(this.FileName);
            }
            catch (System.Exception)
            {
            }
            if (bitmap != null)
            {
                int width = bitmap.Width;
                int height = bitmap.Height;
                this.gridWidth = width;
                this.gridHeight = height;
                this.NumVertices = width * height;
                // A 3 × 2 image gives 6 vertices and (3 − 1) × (2 − 1) × 2 = 4 triangles. An image
                // one pixel wide or tall gives none.
                this.NumTriangles = (width - 1) * (height - 1) * 2;
                // The byte sizes are multiplied as ulong, so large images do not overflow int
                // arithmetic.
                this.Vertices = (_TRIVERTEX*)Module1.AllocateHeap((ulong)this.NumVertices * (ulong)sizeof(_TRIVERTEX));
                this.Triangles = (_GRADIENT_TRIANGLE*)Module1.AllocateHeap((ulong)this.NumTriangles * (ulong)sizeof(_GRADIENT_TRIANGLE));
                int triangle = 0;
                for (int row = 0; row < height; row++)
                {
                    for (int column = 0; column < width; column++)
                    {
                        // Rows are read bottom-up, so row 0 is the bitmap's last row. That row
                        // sits at the origin once UpdateDeviceVertices maps rows along V.
                        System.Drawing.Color colour = bitmap.GetPixel(column, height - 1 - row);
                        _TRIVERTEX* vertex = &this.Vertices[row * width + column];
                        // Each 8-bit channel moves into the high byte of a 16-bit value, so 255
                        // becomes 65280.
                        vertex->Red = (ushort)(colour.R << 8);
                        vertex->Green = (ushort)(colour.G << 8);
                        vertex->Blue = (ushort)(colour.B << 8);
                        vertex->Alpha = (ushort)(colour.A << 8);
                        // Each vertex past the first row and column closes the square it forms
                        // with its left, lower and lower-left neighbours, split along the
                        // diagonal. With width 3, row 1 and column 1 give corner 4 and the
                        // triangles (0, 1, 4) and (0, 4, 3).
                        if (row > 0 && column > 0)
                        {
                            uint corner = (uint)(row * width + column);
                            this.Triangles[triangle].Vertex1 = corner - (uint)width - 1;
                            this.Triangles[triangle].Vertex2 = corner - (uint)width;
                            this.Triangles[triangle].Vertex3 = corner;
                            this.Triangles[triangle + 1].Vertex1 = corner - (uint)width - 1;
                            this.Triangles[triangle + 1].Vertex2 = corner;
                            this.Triangles[triangle + 1].Vertex3 = corner - 1;
                            triangle += 2;
                        }
                    }
                }
                bitmap.Dispose();
                // Drawable is true only when the image produced at least one triangle.
                this.Drawable = this.NumTriangles > 0;
            }
        }
        if (this.Drawable)
        {
            this.UpdateDeviceVertices(context);
            Module1.DrawGradientTriangles(context.c_handler, this.Vertices, (uint)this.NumVertices, this.Triangles, (uint)this.NumTriangles, 2);
        }
        System.GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Places each pixel centre at origin + u·U + v·V, where u and v run from 0 to 1, so the last
    /// column lands at origin + U. With width 3, u is 0, 0.5 and 1. The handler's transform is read
    /// on every call, so each draw uses the current view. Z components are ignored.
    /// </summary>
    private unsafe void UpdateDeviceVertices(CXPN_GraphicsContext context)
    {
        CXU_TransformationMatrix* transform = Module1.GetHandlerTransform(context.c_handler);
        for (int row = 0; row < this.gridHeight; row++)
        {
            for (int column = 0; column < this.gridWidth; column++)
            {
                double u = this.gridWidth > 1 ? (double)column / (this.gridWidth - 1) : 0;
                double v = this.gridHeight > 1 ? (double)row / (this.gridHeight - 1) : 0;
                CXU_DPoint point;
                point.x = this.OriginX + u * this.UX + v * this.VX;
                point.y = this.OriginY + u * this.UY + v * this.VY;
                CPoint device;
                Module1.TransformPointToDevice(transform, &point, &device);
                _TRIVERTEX* vertex = &this.Vertices[row * this.gridWidth + column];
                vertex->x = device.x;
                vertex->y = device.y;
            }
        }
    }
    
    /// <summary>
    /// Frees both vertex buffers and sets them to null, so a second call does nothing.
    /// </summary>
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
    
    /// <summary>
    /// Both branches run ReleaseResources.
    /// </summary>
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
    
    /// <summary>
    /// Suppressing finalization stops finalize from freeing the buffers again.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
