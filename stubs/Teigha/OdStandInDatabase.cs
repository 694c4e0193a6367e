// Stand-in for the ODA Teigha drawing database (OdDbDatabase with its symbol tables, block records and entities).
// The database lives in memory: each object is a class name, an owner, ordered children and a bag of properties.
// Save writes it to a plain text file of the stand-in's own and Read reads such a file back; real DWG/DXF/DGN files
// cannot be read or written.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

internal sealed unsafe class OdStandInDatabase
{
    const string FileTag = "CADConnect stand-in drawing 1";
    static readonly List<OdStandInDatabase> databases = new List<OdStandInDatabase>();

    internal readonly int Index;
    internal readonly OdDbDatabase* Native;
    internal readonly Dictionary<long, OdStandInObject> Objects = new Dictionary<long, OdStandInObject>();
    internal readonly Dictionary<string, string> Header = new Dictionary<string, string>();
    long nextHandle = 1;

    OdStandInDatabase()
    {
        lock (databases)
        {
            databases.Add(this);
            Index = databases.Count;
        }
        Native = (OdDbDatabase*)Marshal.AllocHGlobal(sizeof(OdDbDatabase));
        Native->index = Index;
    }

    internal static OdStandInDatabase Of(int index) { return databases[index - 1]; }

    internal long Id(long handle) { return ((long)Index << 32) | handle; }

    internal OdStandInObject Add(string className, long owner)
    {
        var o = new OdStandInObject(this, nextHandle++, className, owner);
        Objects.Add(o.Handle, o);
        if (owner != 0)
            Objects[owner].Children.Add(o.Handle);
        return o;
    }

    internal OdStandInObject Table(string key) { return Objects[long.Parse(Header[key], CultureInfo.InvariantCulture)]; }

    // A new drawing: the tables, layer "0", the line types ByBlock/ByLayer/Continuous, text style "Standard", model space.
    internal static OdStandInDatabase Create(bool metric)
    {
        // The new drawing gets only these four tables and model space; a new Teigha database also
        // has paper space, dimension styles and other tables.
        var db = new OdStandInDatabase();
        db.Header["measurement"] = metric ? "1" : "0";
        db.Header["lwdisplay"] = "1";
        db.Header["lwdefault"] = "25";
        db.Header["ltscale"] = "1";
        db.Header["version"] = "33";
        foreach (var table in new[] { "AcDbLayerTable", "AcDbLinetypeTable", "AcDbTextStyleTable", "AcDbBlockTable" })
            db.Header[table] = db.Add(table, 0).Handle.ToString(CultureInfo.InvariantCulture);
        foreach (var name in new[] { "ByBlock", "ByLayer", "Continuous" })
            db.Header[name] = db.Add("AcDbLinetypeTableRecord", db.Table("AcDbLinetypeTable").Handle).Set("name", name).Handle.ToString(CultureInfo.InvariantCulture);
        db.Add("AcDbLayerTableRecord", db.Table("AcDbLayerTable").Handle).Set("name", "0").Set("colour", "195,7,255,255,255")
            .Set("linetype", db.Header["Continuous"]).Set("lineWeight", "-3");
        db.Add("AcDbTextStyleTableRecord", db.Table("AcDbTextStyleTable").Handle).Set("name", "Standard").Set("font", "txt.shx")
            .Set("xscale", "1");
        db.Header["modelSpace"] = db.Add("AcDbBlockTableRecord", db.Table("AcDbBlockTable").Handle).Set("name", "*Model_Space").Handle.ToString(CultureInfo.InvariantCulture);
        return db;
    }

    internal void Save(string fileName, int fileType, int version)
    {
        Header["version"] = version.ToString(CultureInfo.InvariantCulture);
        Header["fileType"] = fileType.ToString(CultureInfo.InvariantCulture);
        using (var w = new StreamWriter(fileName, false, new UTF8Encoding(false)))
        {
            w.WriteLine(FileTag);
            w.WriteLine("HEADER " + Pack(Header));
            foreach (var o in Objects.Values.Where(o => !o.B("transient")))
                w.WriteLine(string.Join(" ", o.Handle.ToString(CultureInfo.InvariantCulture), o.ClassName, o.Owner.ToString(CultureInfo.InvariantCulture),
                    Pack(o.Properties)));
        }
    }

    internal static OdStandInDatabase Read(string fileName)
    {
        var lines = File.ReadAllLines(fileName, Encoding.UTF8);
        if (lines.Length < 2 || lines[0] != FileTag || !lines[1].StartsWith("HEADER "))
            throw new InvalidDataException("eBadDwgHeader: '" + fileName + "' is not a drawing file of the toolkit stand-in.");
        var db = new OdStandInDatabase();
        Unpack(lines[1].Substring(7), db.Header);
        foreach (var line in lines.Skip(2).Where(l => l.Length > 0))
        {
            var parts = line.Split(new[] { ' ' }, 4);
            var o = new OdStandInObject(db, long.Parse(parts[0], CultureInfo.InvariantCulture), parts[1], long.Parse(parts[2], CultureInfo.InvariantCulture));
            Unpack(parts.Length > 3 ? parts[3] : "", o.Properties);
            db.Objects.Add(o.Handle, o);
            db.nextHandle = Math.Max(db.nextHandle, o.Handle + 1);
        }
        foreach (var o in db.Objects.Values.Where(o => o.Owner != 0))
            db.Objects[o.Owner].Children.Add(o.Handle);
        return db;
    }

    static string Pack(Dictionary<string, string> values)
    {
        return string.Join("&", values.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value)));
    }

    static void Unpack(string text, Dictionary<string, string> values)
    {
        foreach (var pair in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
        {
            int eq = pair.IndexOf('=');
            values[pair.Substring(0, eq)] = Uri.UnescapeDataString(pair.Substring(eq + 1));
        }
    }
}

internal sealed unsafe class OdStandInObject
{
    internal readonly OdStandInDatabase Database;
    internal readonly long Handle;
    internal readonly string ClassName;
    internal readonly long Owner;
    internal readonly List<long> Children = new List<long>();
    internal readonly Dictionary<string, string> Properties = new Dictionary<string, string>();
    internal bool WriteEnabled;
    OdDbObject* native;
    OdDbHandle* nativeHandle;

    internal OdStandInObject(OdStandInDatabase database, long handle, string className, long owner)
    {
        Database = database;
        Handle = handle;
        ClassName = className;
        Owner = owner;
    }

    internal long Id { get { return Database.Id(Handle); } }

    internal bool IsEntity { get { return Properties.ContainsKey("layer"); } }

    internal OdDbObject* Native
    {
        get
        {
            if (native == null)
            {
                native = (OdDbObject*)Marshal.AllocHGlobal(sizeof(OdDbObject));
                native->id = Id;
            }
            return native;
        }
    }

    internal OdDbHandle* NativeHandle
    {
        get
        {
            if (nativeHandle == null)
            {
                nativeHandle = (OdDbHandle*)Marshal.AllocHGlobal(sizeof(OdDbHandle));
                nativeHandle->value = (ulong)Handle;
            }
            return nativeHandle;
        }
    }

    internal static OdStandInObject Of(long id)
    {
        OdStandInObject o;
        if (id == 0 || !OdStandInDatabase.Of((int)(id >> 32)).Objects.TryGetValue(id & 0xFFFFFFFFL, out o))
            throw new InvalidOperationException("eNullObjectId");
        return o;
    }
    internal static OdStandInObject Of(void* p) { return Of(((OdDbObject*)p)->id); }

    internal OdStandInObject Set(string key, string value) { Properties[key] = value; return this; }
    internal OdStandInObject Set(string key, double value) { return Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
    internal OdStandInObject Set(string key, bool value) { return Set(key, value ? "1" : "0"); }
    internal OdStandInObject Set(string key, params double[] values)
    {
        return Set(key, string.Join(",", values.Select(v => v.ToString("R", CultureInfo.InvariantCulture))));
    }

    internal string S(string key, string fallback = "") { string v; return Properties.TryGetValue(key, out v) ? v : fallback; }
    internal double D(string key, double fallback = 0) { string v; return Properties.TryGetValue(key, out v) ? double.Parse(v, CultureInfo.InvariantCulture) : fallback; }
    internal bool B(string key) { return S(key) == "1"; }
    internal long Ref(string key) { string v; return Properties.TryGetValue(key, out v) && v.Length > 0 ? Database.Id(long.Parse(v, CultureInfo.InvariantCulture)) : 0; }
    internal double[] A(string key)
    {
        var v = S(key);
        return v.Length == 0 ? new double[0] : v.Split(',').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
    }
    internal OdGePoint3d P(string key, int index = 0)
    {
        var a = A(key);
        return new OdGePoint3d { x = a[3 * index], y = a[3 * index + 1], z = a[3 * index + 2] };
    }
}
