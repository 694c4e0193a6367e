public partial class CXPN_CADCanvasCachingVectoriser : CADConnect.ICADEntityVectoriser, System.IDisposable
{
    /// <summary>
    /// Pointer to a native rectangle. The constructor sets it to null and no method here assigns
    /// it.
    /// </summary>
    protected unsafe CXU_DRect* cachedExtents;
    /// <summary>
    /// Ordered record of drawing steps that DrawCache replays. Each shape method first appends a
    /// CXPN_SetDrawStyleAction and then the shape action, so every shape runs after the style it
    /// needs. Moving or dropping entries would draw shapes with the wrong style.
    /// </summary>
    protected System.Collections.Generic.LinkedList<CXPN_CachedGraphicsAction> cachedActions;
    
    // Adds an action to the cache list.
    private void CacheAction(CXPN_CachedGraphicsAction action)
    {
        this.cachedActions.AddLast(action);
    }
    
    /// <summary>
    /// Returns false, and appends nothing, when the style, its colour or its line type is null.
    /// Every caller then skips its shape. Otherwise it appends one style action for each shape,
    /// even when the style is the same as the last one.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    private unsafe bool SetDrawStyle(CADConnect.GraphicalObjects.IDrawStyle drawStyle)
    {
        if (drawStyle == null)
        {
            return false;
        }
        CADConnect.ICADColour colour = drawStyle.Colour;
        CADConnect.ICADLineType lineType = drawStyle.LineType;
        if (colour != null && lineType != null)
        {
            CXPN_SetDrawStyleAction action = new CXPN_SetDrawStyleAction();
            // A foreground colour is stored as opaque black (0, 0, 0, 1) instead of the colour's
            // own components.
            if (colour.IsForeground)
            {
                action.r = 0f;
                action.g = 0f;
                action.b = 0f;
                action.alpha = 1f;
            }
            else
            {
                action.r = (float)colour.Red;
                action.g = (float)colour.Green;
                action.b = (float)colour.Blue;
                action.alpha = (float)colour.Alpha;
            }
            action.lineTypeScale = drawStyle.LineTypeScale;
            action.lineWidth = drawStyle.LineWidth;
            action.lineWeight = drawStyle.LineWeight;
            if (lineType.IsContinuous)
            {
                // A continuous line type keeps dashArray null and numSegments 0, so Perform sets a
                // solid dash style.
                action.numSegments = 0;
            }
            else
            {
                // The buffer gets one float more than the line type has segments, at 4 bytes each.
                // For example, 3 segments give count 4 and 16 bytes. The limit is ulong.MaxValue /
                // 4 rounded down, so any larger count saturates to ulong.MaxValue instead of
                // wrapping the multiplication.
                ulong count = (ulong)(((System.Collections.Generic.ICollection<CADConnect.LineTypeSegment>)lineType).Count + 1);
                ulong size;
                if (count <= 4611686018427387903ul)
                {
                    size = count * 4ul;
                }
                else
                {
                    size = ulong.MaxValue;
                }
                // The action keeps this pointer, and its ReleaseResources releases it when the
                // action is disposed or finalized.
                void* buffer = Module1.AllocateHeap(size);
                action.dashArray = (float*)buffer;
                // Perform uses the dash pattern only when this returned count is above 1.
                // Otherwise it draws solid.
                action.numSegments = this.ConvertLineTypeToDashArray(lineType, (float*)buffer);
            }
            this.cachedActions.AddLast(action);
            // Keeps this object reachable until after the native allocation and conversion above,
            // so the finalizer cannot run ReleaseResources while they are still working.
            System.GC.KeepAlive(this);
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Starts with an empty action list. Nothing is drawn until shapes are cached and DrawCache is
    /// called.
    /// </summary>
    public unsafe CXPN_CADCanvasCachingVectoriser()
    {
        this.cachedExtents = null;
        this.cachedActions = new System.Collections.Generic.LinkedList<CXPN_CachedGraphicsAction>();
    }
    
    /// <summary>
    /// Sends finalization to ReleaseResources, the same routine both Dispose branches use.
    /// </summary>
    private void finalize()
    {
        this.ReleaseResources();
    }
    
    public virtual CADConnect.ICADEntityVectoriser.EntityVectorisationCapabilities GetCapabilities()
    {
        // Returns the same fixed flag value whatever the object's state, the same value
        // CXPN_CADCanvasVectoriser returns.
        return (CADConnect.ICADEntityVectoriser.EntityVectorisationCapabilities)511;
    }
    
    /// <summary>
    /// Does nothing. In particular it does not clear cachedActions, so each entity's actions are
    /// added after those of earlier entities.
    /// </summary>
    public virtual void BeginVectorisation(CADConnect.ICADEntity entity)
    {
    }
    
    public virtual void EndVectorisation(CADConnect.ICADEntity entity)
    {
    }
    
    /// <summary>
    /// Only X and Y of the end points are kept, so Z is dropped. Nothing is cached when
    /// SetDrawStyle returns false.
    /// </summary>
    public virtual void DrawLineSegment(CADConnect.GraphicalObjects.ILineSegment lineSegment)
    {
        if (this.SetDrawStyle(lineSegment.DrawStyle))
        {
            CXPN_DrawLineSegmentAction action = new CXPN_DrawLineSegmentAction();
            action.x1 = lineSegment.StartPoint.X;
            action.y1 = lineSegment.StartPoint.Y;
            action.x2 = lineSegment.EndPoint.X;
            action.y2 = lineSegment.EndPoint.Y;
            this.cachedActions.AddLast(action);
        }
    }
    
    public virtual void DrawPoint(CADConnect.GraphicalObjects.IPoint point)
    {
        if (this.SetDrawStyle(point.DrawStyle))
        {
            CXPN_DrawPointAction action = new CXPN_DrawPointAction();
            action.x = point.Position.X;
            action.y = point.Position.Y;
            this.cachedActions.AddLast(action);
        }
    }
    
    /// <summary>
    /// Stores centre and radius only. The action replays it as a full 360-degree arc.
    /// </summary>
    public virtual void DrawCircle(CADConnect.GraphicalObjects.ICircle circle)
    {
        if (this.SetDrawStyle(circle.DrawStyle))
        {
            CXPN_DrawCircleAction action = new CXPN_DrawCircleAction();
            action.radius = circle.Radius;
            action.x = circle.Centre.X;
            action.y = circle.Centre.Y;
            this.cachedActions.AddLast(action);
        }
    }
    
    /// <summary>
    /// The major axis is stored as a unit vector. Perform passes only its X and Y on.
    /// </summary>
    public virtual void DrawEllipse(CADConnect.GraphicalObjects.IEllipse ellipse)
    {
        if (this.SetDrawStyle(ellipse.DrawStyle))
        {
            CXPN_DrawEllipseAction action = new CXPN_DrawEllipseAction();
            action.centreX = ellipse.Centre.X;
            action.centreY = ellipse.Centre.Y;
            action.majorRadius = ellipse.MajorRadius;
            action.minorRadius = ellipse.MinorRadius;
            CADConnect.Geometry.Vector3D majorAxis = ellipse.MajorAxis.Normalise() as CADConnect.Geometry.Vector3D;
            action.majorAxisX = majorAxis.X;
            action.majorAxisY = majorAxis.Y;
            action.majorAxisZ = majorAxis.Z;
            this.cachedActions.AddLast(action);
        }
    }
    
    /// <summary>
    /// Stores the arc counter-clockwise in degrees. Start and end are swapped when the arc is
    /// clockwise or the circle's normal has negative Z. For negative Z, each angle θ becomes π − θ,
    /// moved up by 2π if negative. For example, a clockwise arc from 0 to π/2 with Z &gt; 0 swaps
    /// to 90° and 0°. The end is raised to 360°, giving start 90° and sweep 270°. A
    /// counter-clockwise arc from 0 to π/2 with Z &lt; 0 swaps and mirrors to 90° and 180°, giving
    /// sweep 90°.
    /// </summary>
    public virtual void DrawCircularArc(CADConnect.GraphicalObjects.ICircularArc circularArc)
    {
        if (this.SetDrawStyle(circularArc.DrawStyle))
        {
            double startAngle; double endAngle; double secondAngle; double firstAngle; bool swapAngles; int swap; double centreY; double centreX;
            double radius = circularArc.Circle.Radius;
            centreX = circularArc.Circle.Centre.X;
            centreY = circularArc.Circle.Centre.Y;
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
            // Raising the end by 360 keeps the sweep at zero or more.
            if (endAngle < startAngle)
            {
                endAngle = endAngle + 360;
            }
            // Brings the start below 360 by shifting both angles together, so the sweep does not
            // change. This only happens when an input angle is 2π or more.
            if (startAngle >= 360)
            {
                do
                {
                    startAngle = startAngle - 360;
                    endAngle = endAngle - 360;
                } while (startAngle >= 360);
            }
            CXPN_DrawCircularArcAction action = new CXPN_DrawCircularArcAction();
            action.x = centreX;
            action.y = centreY;
            action.radius = radius;
            action.startAngle = startAngle;
            action.sweepAngle = endAngle - startAngle;
            this.cachedActions.AddLast(action);
        }
    }
    
    /// <summary>
    /// Unlike the circular version, start and end swap only when exactly one of "clockwise" and
    /// "normal Z &lt; 0" holds. After the same mirroring and conversion to degrees, each angle is
    /// reflected to 360 minus the other. For example, counter-clockwise 0 to π/2 with Z &gt; 0
    /// gives 0° and 90°, then start 270° and end 360°, so the sweep is 90°.
    /// </summary>
    public virtual void DrawEllipticalArc(CADConnect.GraphicalObjects.IEllipticalArc ellipticalArc)
    {
        if (this.SetDrawStyle(ellipticalArc.DrawStyle))
        {
            double startAngle; double endAngle;
            CXPN_DrawEllipticalArcAction action = new CXPN_DrawEllipticalArcAction();
            CADConnect.GraphicalObjects.IEllipse ellipse = ellipticalArc.Ellipse;
            CADConnect.Geometry.Vector3D majorAxis;
            double secondAngle; double firstAngle; bool swapAngles; int swap;
            if ((ellipticalArc.Direction == CADConnect.GraphicalObjects.IArc.ArcDirection.Clockwise) == (ellipse.Normal.Z < 0))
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
                firstAngle = ellipticalArc.EndAngle;
            }
            else
            {
                firstAngle = ellipticalArc.StartAngle;
            }
            startAngle = firstAngle;
            if (swapAngles)
            {
                secondAngle = ellipticalArc.StartAngle;
            }
            else
            {
                secondAngle = ellipticalArc.EndAngle;
            }
            endAngle = secondAngle;
            if (ellipse.Normal.Z < 0)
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
            double endDegrees = endAngle * 57.29577951308232;
            endAngle = 360 - startAngle;
            startAngle = 360 - endDegrees;
            // Makes the sweep zero or more when the reflected end falls below the reflected start.
            if (endAngle < startAngle)
            {
                endAngle = endAngle + 360;
            }
            // Steps both angles down by 360 while the start, and with it the end, stays at or
            // above 360.
            if (startAngle >= 360)
            {
                while (endAngle >= 360)
                {
                    startAngle = startAngle - 360;
                    endAngle = endAngle - 360;
                    if (!(startAngle >= 360))
                    {
                        break;
                    }
                }
            }
            // An input end above 2π makes 360 minus its degrees negative. Both angles are raised
            // together until the start is zero or more.
            if (startAngle < 0)
            {
                do
                {
                    startAngle = startAngle + 360;
                    endAngle = endAngle + 360;
                } while (startAngle < 0);
            }
            action.centreX = ellipse.Centre.X;
            action.centreY = ellipse.Centre.Y;
            action.majorRadius = ellipse.MajorRadius;
            action.minorRadius = ellipse.MinorRadius;
            majorAxis = ellipse.MajorAxis.Normalise() as CADConnect.Geometry.Vector3D;
            action.majorAxisX = majorAxis.X;
            action.majorAxisY = majorAxis.Y;
            action.majorAxisZ = majorAxis.Z;
            action.startAngle = startAngle;
            action.sweepAngle = endAngle - startAngle;
            this.cachedActions.AddLast(action);
        }
    }
    
    /// <summary>
    /// Caches nothing, so NURBS curves, meshes, shells and metafiles give no output from DrawCache.
    /// </summary>
    public virtual void DrawNURBSCurve(CADConnect.GraphicalObjects.INURBSCurve nurbsCurve)
    {
    }
    
    public virtual void DrawMesh(CADConnect.GraphicalObjects.IMesh mesh)
    {
    }
    
    public virtual void DrawShell(CADConnect.GraphicalObjects.IShell shell)
    {
    }
    
    /// <summary>
    /// No style action is appended before the image. Only the file name is stored here, and the
    /// bitmap is loaded on the first replay. The Z components are stored, but Perform works in X
    /// and Y only.
    /// </summary>
    public virtual void DrawRasterImage(CADConnect.GraphicalObjects.IRasterImage rasterImage)
    {
        CXPN_DrawImageAction action = new CXPN_DrawImageAction();
        action.OriginX = rasterImage.Origin.X;
        action.OriginY = rasterImage.Origin.Y;
        action.OriginZ = rasterImage.Origin.Z;
        action.UX = rasterImage.WidthVector.X;
        action.UY = rasterImage.WidthVector.Y;
        action.UZ = rasterImage.WidthVector.Z;
        action.VX = rasterImage.HeightVector.X;
        action.VY = rasterImage.HeightVector.Y;
        action.VZ = rasterImage.HeightVector.Z;
        action.FileName = rasterImage.SourceFileName;
        action.PixelWidth = rasterImage.PixelWidth;
        action.PixelHeight = rasterImage.PixelHeight;
        this.cachedActions.AddLast(action);
    }
    
    public virtual void DrawMetafile(CADConnect.GraphicalObjects.IMetafile metafile)
    {
    }
    
    /// <summary>
    /// Replays every cached action, in the order added, against a context built on the given
    /// canvas. The list is not cleared, so each call redraws the same content, and an empty list
    /// draws nothing.
    /// </summary>
    public virtual unsafe void DrawCache(CXG_Library.CXG_Canvas* p_pCanvas)
    {
        CXPN_GraphicsContext context = new CXPN_GraphicsContext(p_pCanvas);
        System.Collections.Generic.LinkedList<CXPN_CachedGraphicsAction>.Enumerator enumerator = this.cachedActions.GetEnumerator();
        if (enumerator.MoveNext())
        {
            do
            {
                enumerator.Current.Perform(context);
            } while (enumerator.MoveNext());
        }
    }
    
    /// <summary>
    /// Both branches call ReleaseResources, so explicit disposal and finalization release the same
    /// things.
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
    /// Suppressing finalization stops finalize from running ReleaseResources again after an
    /// explicit Dispose.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
