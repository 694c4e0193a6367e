// The lost half of CXPN_CADCanvasVectoriser: constructor, draw style, line-type dashes and the Draw… methods.
public partial class CXPN_CADCanvasVectoriser
{
    /// <summary>
    /// Creates a native handler on the given canvas and a native material, then sets that material
    /// on the handler so every later Draw call on the handler uses it. ReleaseResources frees these
    /// two, but not the canvas.
    /// </summary>
    public unsafe CXPN_CADCanvasVectoriser(CXG_Library.CXG_Canvas* p_pCanvas)
    {
        this.c_oldFont = null;
        this.c_canvas = p_pCanvas;
        this.c_handler = Module1.CreateHandler(p_pCanvas);
        this.c_material = Module1.CreateMaterial();
        Module1.SetHandlerMaterial(this.c_handler, this.c_material);
    }

    private unsafe void ReleaseResources()
    {
        // Frees the material before the handler and nulls each field, so a second call finds both
        // null and frees nothing twice.
        if (this.c_material != null)
        {
            Module1.FreeMaterial(this.c_material);
            this.c_material = null;
        }
        if (this.c_handler != null)
        {
            Module1.FreeHandler(this.c_handler);
            this.c_handler = null;
        }
        // Keeps this object reachable until the native frees above have returned.
        System.GC.KeepAlive(this);
    }

    // Sets the pen for an object; false if the object has nothing to draw with.
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    private bool SetDrawStyle(CADConnect.GraphicalObjects.IDrawStyle drawStyle)
    {
        // A null style draws nothing, because every Draw method below makes its native call only
        // when this returns true.
        if (drawStyle == null)
        {
            return false;
        }
        CADConnect.ICADColour colour = drawStyle.Colour;
        CADConnect.ICADLineType lineType = drawStyle.LineType;
        if (colour != null && lineType != null)
        {
            this.SetColour(colour);
            this.SetPenLineType(lineType, drawStyle.LineTypeScale, drawStyle.LineWidth);
            return true;
        }
        return false;
    }

    /// <summary>
    /// The caller's buffer must have room for one more float than the line type has segments.
    /// </summary>
    private unsafe int ConvertLineTypeToDashArray(CADConnect.ICADLineType lineType, double scale, double penWidth, float* dashArray)
    {
        return CXPN_CADCanvasVectoriser.FillDashArray(lineType, scale, penWidth, dashArray);
    }

    // Writes the line type's pen movements as alternating dash and gap lengths (a dash first, of no length if the line
    // type starts with a gap; consecutive movements of the same kind are joined), times scale, in pen widths.
    // Returns the number of lengths written: at most one more than the line type has segments.
    internal static unsafe int FillDashArray(CADConnect.ICADLineType lineType, double scale, double penWidth, float* dashArray)
    {
        // numSegments is both the count so far and the next slot, so even slots hold dash lengths
        // and odd slots hold gap lengths.
        int numSegments = 0;
        if (penWidth <= 0)
        {
            // A zero or negative pen width becomes 1, so the division below never divides by zero
            // or flips the sign.
            penWidth = 1;
        }
        int count = ((System.Collections.Generic.ICollection<CADConnect.LineTypeSegment>)lineType).Count;
        for (int i = 0; i < count; i++)
        {
            CADConnect.LineTypeSegment segment = lineType[i];
            // Only pen movements add lengths; every other segment type is passed over.
            if (segment.type != CADConnect.LineTypeSegment.SegmentType.PenMovement)
            {
                continue;
            }
            // The sign of the length is dropped; the pen position decides dash or gap. For
            // example, length -0.5, scale 2 and pen width 0.25 give 0.5 * 2 / 0.25 = 4.
            float length = (float)(System.Math.Abs(segment.length) * scale / penWidth);
            bool isDash = segment.position == CADConnect.LineTypeSegment.PenPosition.PenDown;
            // The movement is the kind the next slot expects, so it starts a new entry; a dash of
            // 4 then a gap of 2 give [4, 2].
            if (isDash == (numSegments % 2 == 0))
            {
                dashArray[numSegments++] = length;
            }
            else if (numSegments == 0)
            {
                // A line type that opens with a gap gets a zero-length dash first, so a gap of 3
                // gives [0, 3] and the slot parity still holds.
                dashArray[numSegments++] = 0;
                dashArray[numSegments++] = length;
            }
            else
            {
                // A movement of the same kind as the last entry is added to it, so a dash of 4
                // then a dash of 1 give [5].
                dashArray[numSegments - 1] += length;
            }
        }
        return numSegments;
    }

    public virtual unsafe void DrawLineSegment(CADConnect.GraphicalObjects.ILineSegment lineSegment)
    {
        if (this.SetDrawStyle(lineSegment.DrawStyle))
        {
            // Only X and Y reach the canvas; the Z of both points is dropped.
            CXU_DPoint start;
            CXU_DPoint end;
            start.x = lineSegment.StartPoint.X;
            start.y = lineSegment.StartPoint.Y;
            end.x = lineSegment.EndPoint.X;
            end.y = lineSegment.EndPoint.Y;
            Module1.DrawLine(this.c_handler, &start, &end);
        }
        System.GC.KeepAlive(this);
    }

    public virtual unsafe void DrawPoint(CADConnect.GraphicalObjects.IPoint point)
    {
        if (this.SetDrawStyle(point.DrawStyle))
        {
            CXU_DPoint position;
            position.x = point.Position.X;
            position.y = point.Position.Y;
            // A point is drawn as a line of zero length from its position to itself.
            Module1.DrawLine(this.c_handler, &position, &position);
        }
        System.GC.KeepAlive(this);
    }

    public virtual unsafe void DrawCircle(CADConnect.GraphicalObjects.ICircle circle)
    {
        if (this.SetDrawStyle(circle.DrawStyle))
        {
            Module1.DrawArc(this.c_handler, circle.Centre.X, circle.Centre.Y, circle.Radius, 0, 360, false);
        }
        System.GC.KeepAlive(this);
    }

    public virtual unsafe void DrawEllipse(CADConnect.GraphicalObjects.IEllipse ellipse)
    {
        if (this.SetDrawStyle(ellipse.DrawStyle))
        {
            // The unit major axis sets the ellipse's rotation on the canvas, from its X and Y
            // only; the sweep here is the full 0 to 360.
            CADConnect.Geometry.Vector3D majorAxis = ellipse.MajorAxis.Normalise() as CADConnect.Geometry.Vector3D;
            CXPN_CachedGraphicsAction.DrawEllipsePolyLine(this.c_handler, ellipse.Centre.X, ellipse.Centre.Y, ellipse.MajorRadius, ellipse.MinorRadius, majorAxis.X, majorAxis.Y, 0, 360);
        }
        System.GC.KeepAlive(this);
    }

    // The angles are worked out as CXPN_CADCanvasCachingVectoriser.DrawEllipticalArc does.
    public virtual unsafe void DrawEllipticalArc(CADConnect.GraphicalObjects.IEllipticalArc ellipticalArc)
    {
        if (this.SetDrawStyle(ellipticalArc.DrawStyle))
        {
            CADConnect.GraphicalObjects.IEllipse ellipse = ellipticalArc.Ellipse;
            // The angles swap when exactly one of clockwise and a negative normal Z holds, so a
            // clockwise arc whose normal Z is negative keeps its order because the two flips
            // cancel.
            bool swapAngles = (ellipticalArc.Direction == CADConnect.GraphicalObjects.IArc.ArcDirection.Clockwise) != (ellipse.Normal.Z < 0);
            double firstAngle = swapAngles ? ellipticalArc.EndAngle : ellipticalArc.StartAngle;
            double secondAngle = swapAngles ? ellipticalArc.StartAngle : ellipticalArc.EndAngle;
            double startAngle = firstAngle;
            double endAngle = secondAngle;
            // A negative normal Z mirrors each angle to pi minus it, adding 2 pi when the result
            // is negative; for example, 3 pi / 2 becomes -pi / 2 and then 3 pi / 2.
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
            // These lines convert radians to degrees and reverse the direction, so the canvas
            // start is 360 minus the end and the canvas end is 360 minus the start; 30 to 90
            // becomes 270 to 330.
            startAngle = startAngle * 57.29577951308232;
            double endDegrees = endAngle * 57.29577951308232;
            endAngle = 360 - startAngle;
            startAngle = 360 - endDegrees;
            // An arc across zero, such as 300 to 60, comes out as 60 to 300 here, and this turns
            // it into 300 to 420 with a sweep of 120.
            if (endAngle < startAngle)
            {
                endAngle = endAngle + 360;
            }
            // The next two loops shift both angles by whole turns, so the start falls in 0 to 360
            // and the sweep is unchanged.
            while (startAngle >= 360 && endAngle >= 360)
            {
                startAngle = startAngle - 360;
                endAngle = endAngle - 360;
            }
            while (startAngle < 0)
            {
                startAngle = startAngle + 360;
                endAngle = endAngle + 360;
            }
            CADConnect.Geometry.Vector3D majorAxis = ellipse.MajorAxis.Normalise() as CADConnect.Geometry.Vector3D;
            // The sweep passed here, endAngle minus startAngle, is never negative after the check
            // above.
            CXPN_CachedGraphicsAction.DrawEllipsePolyLine(this.c_handler, ellipse.Centre.X, ellipse.Centre.Y, ellipse.MajorRadius, ellipse.MinorRadius, majorAxis.X, majorAxis.Y, startAngle, endAngle - startAngle);
        }
        System.GC.KeepAlive(this);
    }

    public virtual unsafe void DrawPolyline(CADConnect.GraphicalObjects.IPolyline polyline)
    {
        if (this.SetDrawStyle(polyline.DrawStyle))
        {
            CXU_DPolyLine* nativePolyline = CXPN_CADCanvasVectoriser.ConvertPolyline(polyline);
            // The converted polyline lives only for this call; its points are freed before its
            // block, which ConvertPolyline allocated with AllocateHeap.
            Module1.DrawPolyLine(this.c_handler, nativePolyline, false);
            Module1.FreePolyLine(nativePolyline);
            Module1.FreeBlock(nativePolyline);
        }
        System.GC.KeepAlive(this);
    }

    // Copies the polyline's points into a canvas polyline, which the caller frees.
    internal static unsafe CXU_DPolyLine* ConvertPolyline(CADConnect.GraphicalObjects.IPolyline polyline)
    {
        int count = ((System.Collections.Generic.ICollection<CADConnect.Geometry.Point3D>)polyline).Count;
        // The count must be set on the new polyline before GetPolyLinePoint is called for any
        // index; only X and Y are copied.
        CXU_DPolyLine* nativePolyline = (CXU_DPolyLine*)Module1.AllocateHeap((ulong)sizeof(CXU_DPolyLine));
        Module1.SetPolyLineCount(nativePolyline, count);
        for (int i = 0; i < count; i++)
        {
            CADConnect.Geometry.Point3D point = polyline[i];
            CXU_DPoint* nativePoint = Module1.GetPolyLinePoint(nativePolyline, i);
            nativePoint->x = point.X;
            nativePoint->y = point.Y;
        }
        return nativePolyline;
    }

    public virtual unsafe void DrawText(CADConnect.GraphicalObjects.IText text)
    {
        if (this.SetDrawStyle(text.DrawStyle))
        {
            // The fixed statement pins the string while the native call reads it. The text is
            // anchored bottom-left at its position, and its angle is converted from radians to
            // degrees.
            fixed (char* characters = text.Text)
            {
                Module1.DrawAnchoredText(this.c_handler, text.Position.X, text.Position.Y, characters, (float)text.TextStyle.Height, (float)(text.TextStyle.Angle * 57.29577951308232), CXG_Library.XG_TextAnchorPosition.XG_TEXT_ANCHOR_BOTTOM_LEFT);
            }
        }
        System.GC.KeepAlive(this);
    }
}
