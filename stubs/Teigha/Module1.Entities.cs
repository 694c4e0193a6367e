// Stand-in for the ODA Teigha toolkit natives on entity geometry (polyline segments, arcs, text fragments, block
// references, new entities), called as Module1.* by CADConnect's DWG wrappers; works on the in-memory stand-in database.
using System;
using System.Linq;
using CADConnect;

internal unsafe partial class Module1
{
    //==================================================================================================================
    // Lightweight polyline (AcDbPolyline): vertices in "points", bulges in "bulges", "closed", constant "width".
    internal static double GetPolylineWidth(OdDbPolyline* p) { return OdStandInObject.Of(p).D("width"); }
    internal static int GetPolylineVertexCount(OdDbPolyline* p) { return OdStandInObject.Of(p).A("points").Length / 3; }
    internal static bool IsClosed(OdDbEntity* e) { return OdStandInObject.Of(e).B("closed"); }
    internal static void GetPolylinePointAt(OdDbPolyline* p, int index, OdGePoint3d* point) { *point = OdStandInObject.Of(p).P("points", index); }
    internal static double GetPolylineBulgeAt(OdDbPolyline* p, int index)
    {
        var bulges = OdStandInObject.Of(p).A("bulges");
        return index < bulges.Length ? bulges[index] : 0.0;
    }

    // The arc of the segment starting at vertex index: angles from the X axis, counter-clockwise from start to end
    // for a positive bulge (a negative bulge runs clockwise from start to end).
    internal static OdGeCircArc3d* GetPolylineArcSegAt(OdDbPolyline* p, int index, OdGeCircArc3d* arc)
    {
        int count = GetPolylineVertexCount(p);
        var a = OdStandInObject.Of(p).P("points", index);
        var b = OdStandInObject.Of(p).P("points", (index + 1) % count);
        double bulge = GetPolylineBulgeAt(p, index);
        double chord = Math.Sqrt((b.x - a.x) * (b.x - a.x) + (b.y - a.y) * (b.y - a.y));
        double sagitta = bulge * chord / 2;
        double radius = (chord * chord / 4 + sagitta * sagitta) / (2 * Math.Abs(sagitta));
        double mx = (a.x + b.x) / 2, my = (a.y + b.y) / 2;
        double offset = (radius - Math.Abs(sagitta)) * Math.Sign(bulge);
        arc->centre = new OdGePoint3d { x = mx - (b.y - a.y) / chord * offset, y = my + (b.x - a.x) / chord * offset, z = a.z };
        // The normal is always +Z and the centre's elevation is the start vertex's z, whereas the
        // toolkit's arc segment follows the polyline's own normal and elevation.
        arc->normal = new OdGeVector3d { z = 1 };
        arc->radius = radius;
        arc->startAng = Math.Atan2(a.y - arc->centre.y, a.x - arc->centre.x);
        arc->endAng = Math.Atan2(b.y - arc->centre.y, b.x - arc->centre.x);
        return arc;
    }
    internal static double GetCircArcRadius(OdGeCircArc3d* arc) { return arc->radius; }
    internal static double GetCircArcStartAngle(OdGeCircArc3d* arc) { return arc->startAng; }
    internal static double GetCircArcEndAngle(OdGeCircArc3d* arc) { return arc->endAng; }
    internal static OdGePoint3d GetArcCentre(OdGeCircArc3d* arc) { return arc->centre; }
    internal static OdGeVector3d GetArcNormal(OdGeCircArc3d* arc) { return arc->normal; }
    /// <summary>
    /// The empty body frees nothing, unlike the toolkit, where this call destroys the geometry
    /// object.
    /// </summary>
    internal static void DestroyGeEntity(OdGeEntity3d* entity) { }

    //==================================================================================================================
    // New entities in a block: geometry setters.
    internal static void SetPoints(OdDbEntity* e, string key, params double[] values) { OdStandInObject.Of(e).Set(key, values); }
    internal static void SetValue(OdDbEntity* e, string key, double value) { OdStandInObject.Of(e).Set(key, value); }
    internal static void SetString(OdDbEntity* e, string key, string value) { OdStandInObject.Of(e).Set(key, value); }
    internal static void AppendVertex(OdDbEntity* e, double x, double y, double z)
    {
        var o = OdStandInObject.Of(e);
        o.Set("points", o.A("points").Concat(new[] { x, y, z }).ToArray());
    }
    internal static void AppendLoop(OdDbEntity* e, double[] xyz)
    {
        var o = OdStandInObject.Of(e);
        int count = (int)o.D("loopCount");
        o.Set("loop" + count, xyz).Set("loopCount", count + 1);
    }

    //==================================================================================================================
    // Extents of an entity: its points, centres +/- radii, and text boxes (height x 0.7 per character).
    internal static bool GetGeomExtents(OdDbEntity* e, OdGePoint3d* min, OdGePoint3d* max)
    {
        var o = OdStandInObject.Of(e);
        var xyz = new System.Collections.Generic.List<double>();
        foreach (var key in new[] { "points", "start", "end", "position" })
            xyz.AddRange(o.A(key));
        // Arcs and ellipses count as a full circle of the larger of the radius and the major axis
        // length, so these extents can be wider than the toolkit's, which bound only the drawn
        // curve.
        double r = Math.Max(o.D("radius"), Math.Sqrt(o.A("majorAxis").Sum(v => v * v)));
        if (o.Properties.ContainsKey("centre"))
        {
            var c = o.P("centre");
            xyz.AddRange(new[] { c.x - r, c.y - r, c.z, c.x + r, c.y + r, c.z });
        }
        if (o.Properties.ContainsKey("text"))
        {
            var p = o.P("position");
            double h = o.D("height");
            xyz.AddRange(new[] { p.x + o.S("text").Length * h * 0.7 * o.D("widthFactor", 1.0), p.y + h, p.z });
        }
        if (xyz.Count == 0)
            return false;
        *min = new OdGePoint3d { x = Enumerable.Range(0, xyz.Count / 3).Min(i => xyz[3 * i]), y = Enumerable.Range(0, xyz.Count / 3).Min(i => xyz[3 * i + 1]), z = Enumerable.Range(0, xyz.Count / 3).Min(i => xyz[3 * i + 2]) };
        *max = new OdGePoint3d { x = Enumerable.Range(0, xyz.Count / 3).Max(i => xyz[3 * i]), y = Enumerable.Range(0, xyz.Count / 3).Max(i => xyz[3 * i + 1]), z = Enumerable.Range(0, xyz.Count / 3).Max(i => xyz[3 * i + 2]) };
        return true;
    }

    //==================================================================================================================
    // Text.
    internal static void GetTextStyleId(OdDbEntity* e, OdDbObjectId* id)
    {
        var o = OdStandInObject.Of(e);
        id->id = o.Properties.ContainsKey("style") ? o.Ref("style")
            : o.Database.Id(o.Database.Table("AcDbTextStyleTable").Children[0]);
    }

    // MText: hands each fragment to the callback (the stand-in's MText is one fragment).
    internal static void ExplodeFragments(OdDbMText* mtext, Delegate callback, IntPtr parameter)
    {
        var o = OdStandInObject.Of(mtext);
        var fragment = (OdDbMTextFragment*)@new((ulong)sizeof(OdDbMTextFragment));
        fragment->text.buffer = (char*)System.Runtime.InteropServices.Marshal.StringToHGlobalUni(o.S("text"));
        try
        {
            fragment->id = mtext->id;
            fragment->height = o.D("height");
            fragment->widthFactor = o.D("widthFactor", 1.0);
            fragment->obliqueAngle = o.D("oblique");
            callback.DynamicInvoke((IntPtr)fragment, parameter);
        }
        finally
        {
            System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)fragment->text.buffer);
            delete(fragment, 0);
        }
    }

    //==================================================================================================================
    // Block references: the block, the block transform, transformed copies of the block's entities.
    internal static void GetBlockTableRecordId(OdDbEntity* e, OdDbObjectId* id) { id->id = OdStandInObject.Of(e).Ref("block"); }
    internal static void GetBlockTransform(OdDbEntity* e, OdGeMatrix3d* m)
    {
        var o = OdStandInObject.Of(e);
        var p = o.P("position");
        // This is one uniform scale and a rotation about Z followed by the move to the position,
        // unlike the toolkit's block transform, which also applies separate X, Y and Z scales, the
        // reference's normal and the block's base point.
        double s = o.D("scale", 1.0), r = o.D("rotation");
        for (int i = 0; i < 16; i++)
            m->entry[i] = 0;
        m->entry[0] = s * Math.Cos(r); m->entry[1] = -s * Math.Sin(r); m->entry[3] = p.x;
        m->entry[4] = s * Math.Sin(r); m->entry[5] = s * Math.Cos(r); m->entry[7] = p.y;
        m->entry[10] = s; m->entry[11] = p.z;
        m->entry[15] = 1;
    }

    // A copy of the entity, transformed; it belongs to no block and is not saved.
    internal static OdDbObject* GetTransformedCopy(OdDbEntity* e, OdGeMatrix3d* m)
    {
        var o = OdStandInObject.Of(e);
        var copy = o.Database.Add(o.ClassName, 0);
        foreach (var p in o.Properties)
            copy.Set(p.Key, p.Value);
        copy.Set("transient", true);
        double s = Math.Sqrt(m->entry[0] * m->entry[0] + m->entry[4] * m->entry[4]);
        double r = Math.Atan2(m->entry[4], m->entry[0]);
        foreach (var key in new[] { "points", "start", "end", "position", "centre" })
        {
            var a = o.A(key);
            for (int i = 0; i + 2 < a.Length; i += 3)
            {
                double x = a[i], y = a[i + 1], z = a[i + 2];
                a[i] = m->entry[0] * x + m->entry[1] * y + m->entry[2] * z + m->entry[3];
                a[i + 1] = m->entry[4] * x + m->entry[5] * y + m->entry[6] * z + m->entry[7];
                a[i + 2] = m->entry[8] * x + m->entry[9] * y + m->entry[10] * z + m->entry[11];
            }
            if (a.Length > 0)
                copy.Set(key, a);
        }
        var axis = o.A("majorAxis");
        if (axis.Length == 3)
            copy.Set("majorAxis", m->entry[0] * axis[0] + m->entry[1] * axis[1], m->entry[4] * axis[0] + m->entry[5] * axis[1], axis[2] * s);
        foreach (var key in new[] { "radius", "height" })
            if (o.Properties.ContainsKey(key))
                copy.Set(key, o.D(key) * s);
        foreach (var key in new[] { "rotation", "startAngle", "endAngle" })
            if (o.Properties.ContainsKey(key) && (key == "rotation" || o.ClassName == "AcDbArc"))
                copy.Set(key, o.D(key) + r);
        return copy.Native;
    }
}
