// The lost half of CXPN_CADCanvasCachingVectoriser: line-type dashes, releasing the cache, and the Draw… methods.
public partial class CXPN_CADCanvasCachingVectoriser
{
    // Dash lengths in drawing units; CXPN_SetDrawStyleAction.Perform scales them.
    private unsafe int ConvertLineTypeToDashArray(CADConnect.ICADLineType lineType, float* dashArray)
    {
        // The shared FillDashArray of CXPN_CADCanvasVectoriser is called with 1 for both of its
        // middle arguments.
        return CXPN_CADCanvasVectoriser.FillDashArray(lineType, 1, 1, dashArray);
    }

    private unsafe void ReleaseResources()
    {
        System.Collections.Generic.LinkedList<CXPN_CachedGraphicsAction> actions = this.cachedActions;
        if (actions != null)
        {
            foreach (CXPN_CachedGraphicsAction action in actions)
            {
                // Only actions that implement IDisposable are disposed; the others are simply
                // dropped when the list is cleared.
                System.IDisposable disposable = action as System.IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            // After the list is cleared, a replay has nothing to draw.
            actions.Clear();
        }
        // KeepAlive keeps this object reachable until the cleanup is finished.
        System.GC.KeepAlive(this);
    }

    // A filled polygon is recorded filled; its outline is drawn if it is outlined.
    public virtual unsafe void DrawPolygon(CADConnect.GraphicalObjects.IPolygon polygon)
    {
        // When SetDrawStyle fails, only the fill is skipped; the outline still goes through
        // DrawPolyline with the perimeter's own DrawStyle.
        if (polygon.Filled && this.SetDrawStyle(polygon.DrawStyle))
        {
            // The perimeter's points are copied into a new native polygon, which the action owns
            // and frees in its ReleaseResources. The converted polyline is freed here.
            CXU_DPolyLine* perimeter = CXPN_CADCanvasVectoriser.ConvertPolyline(polygon.Perimeter);
            CXPN_DrawFilledPolygonAction action = new CXPN_DrawFilledPolygonAction();
            action.polygon = (CXU_DPolygon*)Module1.AllocateHeap((ulong)sizeof(CXU_DPolygon));
            for (int i = 0; i < Module1.GetPolyLineCount(perimeter); i++)
            {
                Module1.AddPolygonPoint(action.polygon, Module1.GetPolyLinePoint(perimeter, i));
            }
            Module1.FreePolyLine(perimeter);
            Module1.FreeBlock(perimeter);
            this.cachedActions.AddLast(action);
        }
        if (polygon.Outlined)
        {
            // The outline uses the perimeter's own draw style, not the polygon's.
            this.DrawPolyline(polygon.Perimeter);
        }
    }

    public virtual unsafe void DrawPolyline(CADConnect.GraphicalObjects.IPolyline polyline)
    {
        if (this.SetDrawStyle(polyline.DrawStyle))
        {
            CXPN_DrawPolylineAction action = new CXPN_DrawPolylineAction();
            // The action owns the converted native polyline and frees it in its ReleaseResources.
            action.polyline = CXPN_CADCanvasVectoriser.ConvertPolyline(polyline);
            this.cachedActions.AddLast(action);
        }
    }

    public virtual void DrawText(CADConnect.GraphicalObjects.IText text)
    {
        if (this.SetDrawStyle(text.DrawStyle))
        {
            CADConnect.GraphicalObjects.ITextStyle textStyle = text.TextStyle;
            CADConnect.Geometry.AxisAlignedBox2D extents = text.Extents2D;
            CXPN_DrawTextAction action = new CXPN_DrawTextAction();
            action.x = text.Position.X;
            action.y = text.Position.Y;
            // Radians are converted to degrees here.
            action.angle = textStyle.Angle * 57.29577951308232;
            action.textEmHeight = textStyle.Height;
            action.textCharacterHeight = textStyle.Height;
            // With extents (0,0)-(10,2), the box is left 0, top 2, right 10 and bottom 0; top
            // comes from the larger Y.
            action.aabbLeft = extents.MinPoint.X;
            action.aabbTop = extents.MaxPoint.Y;
            action.aabbRight = extents.MaxPoint.X;
            action.aabbBottom = extents.MinPoint.Y;
            action.text = text.Text;
            // Only the Windows font name is passed on; the shape and big font file names are not.
            action.typeface = textStyle.WindowsFontName;
            action.bold = textStyle.IsBold;
            action.italic = textStyle.IsItalic;
            this.cachedActions.AddLast(action);
        }
    }
}
