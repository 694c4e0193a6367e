// Stand-in for the native types of the ODA Teigha (Drawings SDK) toolkit that CADConnect's mixed-mode DLL used
// through pointers: each native object here is a small block naming a record of the in-memory stand-in database
// (OdStandInDatabase.cs). They have none of the toolkit's real layout.
using System.Runtime.InteropServices;

// The toolkit's .NET namespaces, imported by some wrapper files but not used by them.
namespace Teigha.TD { }
namespace OpenDesign.DatabaseServices { }

internal static class OdDb
{
    // Line weights in 1/100 mm; negative values are the "by" values.
    internal enum LineWeight { kLnWtByLwDefault = -3, kLnWtByBlock = -2, kLnWtByLayer = -1, kLnWt000 = 0 }

    internal enum Visibility { kVisible = 0, kInvisible = 1 }
}

// An object id: the database index in the high 32 bits, the object's handle in the low 32 bits.
internal struct OdDbObjectId { internal long id; }
internal struct OdDbHandle { internal ulong value; }
internal struct OdDbDatabase { internal int index; }

// Pointers to database objects: every kind is the same block, holding the object id.
internal struct OdDbObject { internal long id; }
internal struct OdDbEntity { internal long id; }
internal struct OdDbLayerTableRecord { internal long id; }
internal struct OdDbTextStyleTableRecord { internal long id; }
internal struct OdDbLinetypeTableRecord { internal long id; }
internal struct OdDbPolyline { internal long id; }

internal struct OdDbText
{
    internal long id;

    internal double get_oblique() { return OdStandInObject.Of(id).D("oblique"); }
    internal bool get_isBackwards() { return OdStandInObject.Of(id).B("backwards"); }
    internal bool get_isUpsideDown() { return OdStandInObject.Of(id).B("upsideDown"); }
    internal double get_widthFactor() { return OdStandInObject.Of(id).D("widthFactor", 1.0); }
    internal double get_height() { return OdStandInObject.Of(id).D("height"); }
    internal double get_rotation() { return OdStandInObject.Of(id).D("rotation"); }
}

internal struct OdDbMText
{
    internal long id;

    internal double rotation() { return OdStandInObject.Of(id).D("rotation"); }
}

// One text fragment of an exploded MText (here: the whole text).
internal struct OdDbMTextFragment
{
    internal long id;
    internal double height;
    internal double widthFactor;
    internal double obliqueAngle;
    internal OdString text;
}

// A toolkit string: its characters in native memory.
internal unsafe struct OdString
{
    internal char* buffer;

    internal char* c_str() { return buffer; }
}

// Smart pointers (OdDbObjectPtr, OdDbDatabasePtr, iterator pointers): a block holding the pointer.
internal unsafe struct OdBaseObjectPtr { internal void* p; }
internal unsafe struct OdDbObjectPtr { internal OdDbObject* p; }
internal unsafe struct OdDbDatabasePtr { internal OdDbDatabase* p; }
internal unsafe struct OdDbObjectIteratorPtr { internal OdDbObjectIterator* p; }
internal unsafe struct NativeObjectPointer { internal OdDbSymbolTableIterator* p; }

// Iterators over the children of a table or block; counted references.
internal struct OdDbObjectIterator { internal long ownerId; internal int index; internal int refs; }
internal struct OdDbSymbolTableIterator { internal long ownerId; internal int index; }

// Colours: the colour method and the colour index or RGB value.
internal struct OdCmEntityColor { internal byte method; internal ushort index; internal byte red, green, blue; }
internal struct OdCmColor { internal OdCmEntityColor colour; }
internal struct OdCmTransparency { internal byte alpha; }

// Geometry.
internal struct OdGePoint2d { internal double x, y; }
internal struct OdGePoint3d { internal double x, y, z; }
internal struct OdGeVector3d { internal double x, y, z; }
internal struct OdGeEntity3d { }
internal struct OdGeCircArc3d { internal OdGePoint3d centre; internal OdGeVector3d normal; internal double radius, startAng, endAng; }
// Row-major 4x4 matrix (public: Matrix_DWG exposes it).
public unsafe struct OdGeMatrix3d { internal fixed double entry[16]; }

// System services handed to odInitialize; CadHandleA is the 488-byte services object CADManager allocates.
internal struct OdRxSystemServices { }
namespace CADConnect
{
    internal struct CadHandleA { }
    internal struct CadHandleB { }
}
