// Stand-in for the ODA Teigha toolkit natives (and the few C runtime ones) that CADConnect's mixed-mode DLL called
// as Module1.*: only the functions the built files call, working on the in-memory stand-in database
// (OdStandInDatabase.cs).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CADConnect;

internal unsafe partial class Module1
{
    //==================================================================================================================
    // Memory (operator new/delete).
    internal static void* @new(ulong size) { return (void*)Marshal.AllocHGlobal((IntPtr)(long)size); }
    internal static void delete(void* p, ulong size) { if (p != null) Marshal.FreeHGlobal((IntPtr)p); }
    internal static void FreeGeEntity(void* p) { delete(p, 0); }

    [DllImport("ole32.dll")]
    internal static extern int OleInitialize(void* pvReserved);

    //==================================================================================================================
    // Toolkit start-up: the system services object and odInitialize/odUninitialize.
    static bool initialised;
    /// <summary>
    /// The empty body sets nothing up in the block, unlike the toolkit's constructor, which builds
    /// the system services object there.
    /// </summary>
    internal static void ConstructSystemServices(CadHandleB* services) { }
    internal static void DeleteSystemServices(CadHandleA* services, uint flags) { if ((flags & 1) != 0) delete(services, 488); }
    /// <summary>
    /// Only a flag is set here, whereas the toolkit's odInitialize also loads its modules and
    /// registers its object classes.
    /// </summary>
    internal static void odInitialize(OdRxSystemServices* services) { initialised = true; }
    internal static void odUninitialize() { initialised = false; }

    static void CheckInitialised()
    {
        if (!initialised)
            throw new InvalidOperationException("The toolkit is not initialised (odInitialize).");
    }

    //==================================================================================================================
    // Smart pointers.
    internal static bool IsObjectPtrNull(OdBaseObjectPtr* p) { return p->p == null; }
    internal static OdDbObjectPtr* ConstructObjectPtr(OdDbObjectPtr* block, OdDbObjectPtr* other) { block->p = other == null ? null : other->p; return block; }
    internal static OdDbObjectPtr* ConstructObjectPtr(OdDbObjectPtr* block, OdDbObject* o) { block->p = o; return block; }
    /// <summary>
    /// Clearing the pointer releases no reference, unlike an OdSmartPtr, whose destruction releases
    /// the object it holds; the constructors above likewise add no reference.
    /// </summary>
    internal static void DestroyObjectPtr(OdDbObjectPtr* block) { block->p = null; }
    internal static OdDbObject* GetObject(OdDbObjectPtr* block) { return block->p; }
    internal static void DestroyDatabasePtr(OdDbDatabasePtr* block) { block->p = null; }
    internal static OdDbDatabase* GetDatabase(OdDbDatabasePtr* block) { return block->p; }

    //==================================================================================================================
    // Database.
    internal static OdDbDatabasePtr* CreateDatabase(OdDbDatabasePtr* block, bool metric)
    {
        CheckInitialised();
        block->p = OdStandInDatabase.Create(metric).Native;
        return block;
    }
    internal static OdDbDatabasePtr* ReadFile(OdDbDatabasePtr* block, string fileName)
    {
        CheckInitialised();
        block->p = OdStandInDatabase.Read(fileName).Native;
        return block;
    }
    internal static void WriteFile(OdDbDatabase* db, string fileName, int fileType, int version)
    {
        Db(db).Save(fileName, fileType, version);
    }
    internal static int GetOriginalFileVersion(OdDbDatabase* db, void* auditInfo) { return int.Parse(Db(db).Header["version"]); }
    internal static bool GetLineWeightDisplay(OdDbDatabase* db) { return Db(db).Header["lwdisplay"] == "1"; }
    internal static OdDb.LineWeight GetDefaultLineWeight(OdDbDatabase* db) { return (OdDb.LineWeight)int.Parse(Db(db).Header["lwdefault"]); }
    internal static double GetLinetypeScale(OdDbDatabase* db) { return double.Parse(Db(db).Header["ltscale"], System.Globalization.CultureInfo.InvariantCulture); }
    internal static void GetLinetypeByBlockId(OdDbDatabase* db, OdDbObjectId* id) { HeaderId(db, "ByBlock", id); }
    internal static void GetLinetypeByLayerId(OdDbDatabase* db, OdDbObjectId* id) { HeaderId(db, "ByLayer", id); }
    internal static void GetLinetypeContinuousId(OdDbDatabase* db, OdDbObjectId* id) { HeaderId(db, "Continuous", id); }
    internal static void GetModelSpaceId(OdDbDatabase* db, OdDbObjectId* id) { HeaderId(db, "modelSpace", id); }
    internal static void GetLayerTableId(OdDbDatabase* db, OdDbObjectId* id) { HeaderId(db, "AcDbLayerTable", id); }
    internal static void GetTextStyleTableId(OdDbDatabase* db, OdDbObjectId* id) { HeaderId(db, "AcDbTextStyleTable", id); }
    internal static void GetLinetypeTableId(OdDbDatabase* db, OdDbObjectId* id) { HeaderId(db, "AcDbLinetypeTable", id); }

    static OdStandInDatabase Db(OdDbDatabase* db) { return OdStandInDatabase.Of(db->index); }
    static void HeaderId(OdDbDatabase* db, string key, OdDbObjectId* id) { id->id = Db(db).Id(long.Parse(Db(db).Header[key])); }

    //==================================================================================================================
    // Object ids and handles.
    internal static bool IsObjectIdNull(OdDbObjectId* id) { return id == null || id->id == 0; }
    internal static bool IsObjectIdEqual(OdDbObjectId* a, OdDbObjectId* b) { return (a == null ? 0 : a->id) == (b == null ? 0 : b->id); }
    internal static OdDbHandle* GetObjectIdHandle(OdDbObjectId* id) { return OdStandInObject.Of(id->id).NativeHandle; }
    internal static OdDbHandle* AssignDbHandle(OdDbHandle* target, OdDbHandle* source) { target->value = source->value; return target; }
    internal static ulong GetHandleValue(OdDbHandle* handle) { return handle->value; }
    internal static bool IsHandleEqual(OdDbHandle* handle, ulong value) { return handle->value == value; }

    //==================================================================================================================
    // Objects: open, kind, open state, names, new objects.
    internal static OdDbObject* OpenObject(OdDbObjectId* id) { return OdStandInObject.Of(id->id).Native; }
    internal static string GetObjectClassName(OdDbObject* o) { return OdStandInObject.Of(o).ClassName; }
    internal static bool IsEntityObject(OdDbObject* o) { return OdStandInObject.Of(o).IsEntity; }
    internal static string GetSymbolName(OdDbObject* o) { return OdStandInObject.Of(o).S("name"); }
    internal static void UpgradeOpen(OdDbObject* o) { OdStandInObject.Of(o).WriteEnabled = true; }
    internal static void DowngradeOpen(OdDbObject* o) { OdStandInObject.Of(o).WriteEnabled = false; }
    internal static bool IsWriteEnabled(OdDbObject* o) { return OdStandInObject.Of(o).WriteEnabled; }

    internal static OdDbObjectId* AddObject(OdDbObjectId* owner, string className, OdDbObjectId* newId)
    {
        var ownerObject = OdStandInObject.Of(owner->id);
        newId->id = ownerObject.Database.Add(className, ownerObject.Handle).Id;
        return newId;
    }

    //==================================================================================================================
    // Iterators over the records of a symbol table and the objects of a block (or the vertices of a polyline).
    internal static NativeObjectPointer* NewSymbolTableIterator(NativeObjectPointer* block, OdDbObject* table)
    {
        block->p = (OdDbSymbolTableIterator*)@new((ulong)sizeof(OdDbSymbolTableIterator));
        block->p->ownerId = table->id;
        block->p->index = 0;
        return block;
    }
    internal static OdDbSymbolTableIterator* GetSymbolTableIterator(NativeObjectPointer* p) { return p->p; }
    internal static void ReleaseSymbolTableIterator(NativeObjectPointer* p) { delete(p->p, 0); p->p = null; }
    internal static void IteratorStart(OdDbSymbolTableIterator* it) { it->index = 0; }
    internal static void IteratorStep(OdDbSymbolTableIterator* it) { it->index++; }
    internal static bool IteratorDone(OdDbSymbolTableIterator* it) { return it->index >= OdStandInObject.Of(it->ownerId).Children.Count; }
    internal static void IteratorGetRecordId(OdDbSymbolTableIterator* it, OdDbObjectId* id) { id->id = ChildId(it->ownerId, it->index); }

    internal static OdDbObjectIteratorPtr* NewObjectIterator(OdDbObjectIteratorPtr* block, OdDbObject* owner)
    {
        block->p = (OdDbObjectIterator*)@new((ulong)sizeof(OdDbObjectIterator));
        block->p->ownerId = owner->id;
        block->p->index = 0;
        block->p->refs = 1;
        return block;
    }
    internal static OdDbObjectIteratorPtr* CopyObjectIterator(OdDbObjectIteratorPtr* block, OdDbObjectIteratorPtr* other) { block->p = other->p; if (block->p != null) block->p->refs++; return block; }
    internal static void ReleaseObjectIterator(OdDbObjectIteratorPtr* block) { if (block->p != null && --block->p->refs == 0) delete(block->p, 0); block->p = null; }
    internal static OdDbObjectIterator* GetObjectIterator(OdDbObjectIteratorPtr* block) { return block->p; }
    internal static void IteratorStart(OdDbObjectIterator* it) { it->index = 0; }
    internal static void IteratorStep(OdDbObjectIterator* it) { it->index++; }
    internal static bool IteratorDone(OdDbObjectIterator* it) { return it->index >= OdStandInObject.Of(it->ownerId).Children.Count; }
    internal static void IteratorGetObjectId(OdDbObjectIterator* it, OdDbObjectId* id) { id->id = ChildId(it->ownerId, it->index); }

    static long ChildId(long ownerId, int index)
    {
        var owner = OdStandInObject.Of(ownerId);
        return owner.Database.Id(owner.Children[index]);
    }

    //==================================================================================================================
    // Entities.
    internal static int GetEntityVisibility(OdDbEntity* e) { return (int)GetEntityVisibilityState(e); }
    internal static OdDb.Visibility GetEntityVisibilityState(OdDbEntity* e) { return OdStandInObject.Of(e).B("invisible") ? OdDb.Visibility.kInvisible : OdDb.Visibility.kVisible; }
    internal static double GetEntityLinetypeScale(OdDbEntity* e) { return OdStandInObject.Of(e).D("ltscale", 1.0); }
    internal static OdDb.LineWeight GetEntityLineWeight(OdDbEntity* e) { return (OdDb.LineWeight)(int)OdStandInObject.Of(e).D("lineWeight", -1); }
    internal static void GetEntityLayerId(OdDbEntity* e, OdDbObjectId* id) { id->id = OdStandInObject.Of(e).Ref("layer"); }
    internal static void GetEntityLinetypeId(OdDbEntity* e, OdDbObjectId* id) { id->id = OdStandInObject.Of(e).Ref("linetype"); }
    internal static OdCmEntityColor* GetEntityColor(OdDbEntity* e) { return NewColour(OdStandInObject.Of(e).S("colour", "192,256,0,0,0")); }
    internal static OdCmTransparency* GetEntityTransparency(OdDbEntity* e)
    {
        var o = OdStandInObject.Of(e);
        // With no alpha stored, this gives null, whereas the toolkit always gives an entity a
        // transparency, ByLayer unless one is set.
        if (!o.Properties.ContainsKey("alpha"))
            return null;
        var t = (OdCmTransparency*)@new((ulong)sizeof(OdCmTransparency));
        t->alpha = (byte)o.D("alpha");
        return t;
    }
    internal static void SetEntityLayer(OdDbEntity* e, OdDbObjectId* layerId) { OdStandInObject.Of(e).Set("layer", (layerId->id & 0xFFFFFFFFL).ToString()); }
    internal static void SetEntityLinetype(OdDbEntity* e, OdDbObjectId* linetypeId) { OdStandInObject.Of(e).Set("linetype", (linetypeId->id & 0xFFFFFFFFL).ToString()); }
    internal static void SetEntityColor(OdDbEntity* e, byte red, byte green, byte blue) { OdStandInObject.Of(e).Set("colour", "194,0," + red + "," + green + "," + blue); }
    internal static void SetEntityTransparency(OdDbEntity* e, byte alpha) { OdStandInObject.Of(e).Set("alpha", alpha); }

    //==================================================================================================================
    // Layers.
    internal static bool IsLayerOff(OdDbLayerTableRecord* l) { return OdStandInObject.Of(l).B("off"); }
    internal static bool IsLayerFrozen(OdDbLayerTableRecord* l) { return OdStandInObject.Of(l).B("frozen"); }
    internal static void SetLayerOff(OdDbLayerTableRecord* l, bool value) { OdStandInObject.Of(l).Set("off", value); }
    internal static void SetLayerFrozen(OdDbLayerTableRecord* l, bool value) { OdStandInObject.Of(l).Set("frozen", value); }
    internal static bool IsLayerLocked(OdDbLayerTableRecord* l) { return OdStandInObject.Of(l).B("locked"); }
    internal static void SetLayerLocked(OdDbLayerTableRecord* l, bool value) { OdStandInObject.Of(l).Set("locked", value); }
    internal static OdDb.LineWeight GetLayerLineWeight(OdDbLayerTableRecord* l) { return (OdDb.LineWeight)(int)OdStandInObject.Of(l).D("lineWeight", -3); }
    internal static OdCmEntityColor* GetLayerColor(OdDbLayerTableRecord* l) { return NewColour(OdStandInObject.Of(l).S("colour", "195,7,255,255,255")); }
    internal static void GetLayerLinetypeId(OdDbLayerTableRecord* l, OdDbObjectId* id) { id->id = OdStandInObject.Of(l).Ref("linetype"); }

    //==================================================================================================================
    // Colours: method 0xC0 by layer, 0xC1 by block, 0xC2 by RGB, 0xC3 by colour index, 0xC5 foreground.
    static OdCmEntityColor* NewColour(string text)
    {
        var v = text.Split(',');
        var c = (OdCmEntityColor*)@new((ulong)sizeof(OdCmEntityColor));
        c->method = byte.Parse(v[0]);
        c->index = ushort.Parse(v[1]);
        c->red = byte.Parse(v[2]);
        c->green = byte.Parse(v[3]);
        c->blue = byte.Parse(v[4]);
        return c;
    }
    internal static void AssignEntityColor(OdCmEntityColor* target, OdCmEntityColor* source) { *target = *source; }
    internal static void FreeEntityColor(OdCmEntityColor* c) { delete(c, 0); }
    internal static short GetColorIndex(OdCmEntityColor* c) { return (short)c->index; }
    internal static byte GetColorRed(OdCmEntityColor* c) { return c->red; }
    internal static byte GetColorGreen(OdCmEntityColor* c) { return c->green; }
    internal static byte GetColorBlue(OdCmEntityColor* c) { return c->blue; }
    internal static bool IsColorByColor(OdCmEntityColor* c) { return c->method == 0xC2; }
    internal static bool IsColorByACI(OdCmEntityColor* c) { return c->method == 0xC3; }
    internal static bool IsColorForeground(OdCmEntityColor* c) { return c->method == 0xC5 || (c->method == 0xC3 && c->index == 7); }
    internal static bool IsColorByLayer(OdCmEntityColor* c) { return c->method == 0xC0; }
    internal static bool IsColorByBlock(OdCmEntityColor* c) { return c->method == 0xC1; }
    internal static void DestroyTransparency(OdCmTransparency* t) { }
    internal static void FreeTransparency(OdCmTransparency* t) { delete(t, 0); }
    internal static byte GetTransparencyAlpha(OdCmTransparency* t) { return t->alpha; }

    // Colour index to RGB: the seven standard colours; other indices give grey.
    static readonly uint[] aciColours = { 0x000000, 0xFF0000, 0xFFFF00, 0x00FF00, 0x00FFFF, 0x0000FF, 0xFF00FF, 0xFFFFFF };
    /// <summary>
    /// Unlike the toolkit's colour lookup, which maps all 256 indices, every index of 8 and above
    /// gives 0x808080 here.
    /// </summary>
    internal static uint GetAciRgb(byte aci) { return aci < aciColours.Length ? aciColours[aci] : 0x808080; }
}
