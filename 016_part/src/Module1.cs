/*
 * Bridges native C++ and managed .NET code for a LandXML wrapper. It declares native entry points
 * for CRT, ATL and MFC helpers, boundary-mesh iterators and point accessors, alongside managed
 * helpers. Those helpers read LandXML through a shared LandXmlDocument, show an open-file dialog,
 * load assemblies and start a solve-manager client. Native structures reach managed objects
 * through 64-bit slots that hold GCHandle values, read and written by small get, set and free
 * helpers. The rest runs module lifetime: a reference-counted scope around a stored object,
 * 256-byte exit-callback lists kept in encoded form, and load and unload paths that count loads in
 * jo. On failure those paths raise module-load exceptions whose text sits in a GC handle, so
 * CreateManagedReference must run before any message is set or read.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using CLILandXmlWrapper;

internal partial class Module1
{
    /// <summary>
    /// Encoded pointer to the current end of the app-domain exit list; _initatexit_app_domain sets
    /// it equal to the start pointer, which marks the list as empty.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Raw GCHandle value that GetStoredHandleObject rebuilds into a handle; null means no handle,
    /// and StoreHandleObject zeroes it before calling ns.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* gcHandlePointer;

    /// <summary>
    /// Nesting count kept by EnterScope and ExitScope; EnterScope resets it to 0 when it has to
    /// store a fresh object, and nu() runs when ExitScope brings it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int scopeDepth;

    /// <summary>
    /// Capacity of the app-domain exit list in entries: a 256-byte block of 8-byte function
    /// pointers gives the initial 32.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Encoded pointer to the start of the app-domain exit list, produced by EncodePointer over a
    /// 256-byte AllocHGlobal block, so it must pass through DecodePointer before it can be
    /// dereferenced.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Set to 1 atomically by OnDomainUnload so its body runs at most once, until ResetExitFlag
    /// puts it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int exitCallbackRunning;

    /// <summary>
    /// One of four b.Progress fields; each one is put back to b.Progress.NotStarted by its own
    /// Reset method further down.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress progressCallbackA;

    [FixedAddressValueType]
    internal static b.Progress progressCallbackB;

    /// <summary>
    /// OnDomainUnload returns at once while this is 0; ResetUnloadRegistration sets it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int unloadEventRegistered;

    [FixedAddressValueType]
    internal static bool pendingUnloadFlag;

    [FixedAddressValueType]
    internal static b.Progress progressCallbackC;

    [FixedAddressValueType]
    internal static b.Progress progressCallbackD;

    /// <summary>
    /// Windows pointer-encoding pair; both exit-list initializers store their HGlobal block only in
    /// encoded form.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer"),
        ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success),
        SecurityCritical,
        SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* DecodePointer([In] void* _Ptr);

    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer"),
        ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success),
        SecurityCritical,
        SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* EncodePointer([In] void* _Ptr);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe ATL.CAtlComModule* ConstructComModule(ATL.CAtlComModule* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void LockComModule(ATL.CAtlComModule* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void UnlockComModule(ATL.CAtlComModule* p0);

    [DllImport("", EntryPoint = "\u007f?one@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@2V123@B", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe NativeHandle* AssignString(NativeHandle* p0, char* p1);

    [DllImport("", EntryPoint = "??Y?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QEAAAEAV01@PEBD@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe NativeHandle* AssignString(NativeHandle* p0, NativeHandle* p1);

    [DllImport("", EntryPoint = "??1?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QEAA@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void DestroyString(NativeHandle* p0);

    [DllImport("", EntryPoint = "?c_str@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QEBAPEBDXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe NativeHandle* CopyString(NativeHandle* p0, sbyte* p1);

    [DllImport("", EntryPoint = "?c_str@?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QEBA?B?<auto>@@AEBV23@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe NativeHandle* CopyString(NativeHandle* p0);

    [DllImport("", EntryPoint = "?ReleaseBuffer@CStringT@ATL@@QEAAXH@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void ReleaseBuffer(ATL.z* p0, int p1);

    [DllImport("", EntryPoint = "?GetBuffer@CStringT@ATL@@QEAAPEADXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe sbyte* GetBuffer(ATL.z* p0);

    [DllImport("", EntryPoint = "?Empty@CStringT@ATL@@QEAAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void EmptyString(ATL.z* p0);

    /// <summary>
    /// Builds an ATL string in place at p0 using the string manager p1, such as the one returned by
    /// AfxGetStringManager.
    /// </summary>
    [DllImport("", EntryPoint = "??0CStringT@ATL@@QEAA@PEBDPEAVIAtlStringMgr@1@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe ATL.z* ConstructAtlString(ATL.z* p0, ATL.IAtlStringMgr* p1);

    [DllImport("", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void free(void* p0);

    [DllImport("", EntryPoint = "__CxxQueryExceptionSize", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static int __CxxQueryExceptionSize();

    [DllImport("", EntryPoint = "__CxxDetectRethrow", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int __CxxDetectRethrow(void* p0);

    [DllImport("", EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("", EntryPoint = "__CxxExceptionFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void delete(void* p0, ulong p1);

    [DllImport("", EntryPoint = "?AfxGetStringManager@ATL@@YAPEAVIAtlStringMgr@1@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe ATL.IAtlStringMgr* AfxGetStringManager();

    [DllImport("", EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void ReleaseMemory(void* p0, ulong p1);

    [DllImport("", EntryPoint = "\u007f??0?$CXU_DVector@N@@QEAA@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void ConstructPoint(CXU_DPoint* p0);

    [DllImport("", EntryPoint = "\u007f?x@CXU_DVector@@QEBANXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe double GetPointX(CXU_DPoint* p0);

    [DllImport("", EntryPoint = "\u007f?y@CXU_DVector@@QEBANXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe double GetPointY(CXU_DPoint* p0);

    [DllImport("", EntryPoint = "\u007f?z@CXU_DVector@@QEBANXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe double GetPointZ(CXU_DPoint* p0);

    [DllImport("XPSerializeCmnCLR/CLILandXmlWrapper1/1AFB7F349-1057-41AE-908B-B5175AA7D574/main.asm", EntryPoint = "??Y?$basic_string@DU?$char_traits@D@std@@V?$allocator@D@2@@std@@QEAAAEAV01@AEBV01@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe NativeHandle* CopyString(NativeHandle* p0, NativeHandle* p1);

    /// <summary>
    /// The native function returns a one-byte bool, hence the U1 return marshalling; the other
    /// bool-returning imports below use the same attribute.
    /// </summary>
    [DllImport("", EntryPoint = "\u007f?IsEmpty@CStringT@ATL@@QEBAHXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal extern static unsafe bool IsStringEmpty(ATL.z* p0);

    [DllImport("", EntryPoint = "?GetString@CStringT@ATL@@QEBAPEBDXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe sbyte* GetString(ATL.z* p0);

    [DllImport("", EntryPoint = "?MyCopyXPolygon@@YAPEAU_s_GUID@@PEAU1@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe CXU_DPolygon* CopyPolygon(CXU_DPolygon* p0);

    [DllImport("PXLib/CLILandXmlWrapper1/1AFB7F349-1057-41AE-908B-B5175AA7D574/XBoundaryMesh.cpp", EntryPoint = "?MyClearXPolygon@@YAXPEAU_s_GUID@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void ClearPolygon(CXU_DPolygon* p0);

    [DllImport("", EntryPoint = "\u007f?Reset@CXU_DBoundaryMesh_ElementIDIterator@@QEAAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe void ResetElementIdIterator(CXU_DBoundaryMesh_ElementIDIterator* p0);

    [DllImport("", EntryPoint = "?IsEnd@CXU_DBoundaryMesh_ElementIDIterator@@QEBA_NXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal extern static unsafe bool IsElementIdIteratorEnd(CXU_DBoundaryMesh_ElementIDIterator* p0);

    [DllImport("", EntryPoint = "\u007f?GetNext@CXU_DBoundaryMesh_ElementIDIterator@@QEAA?AW4XU_RESULT@@PEAH@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe int NextElementId(CXU_DBoundaryMesh_ElementIDIterator* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static void AfxThrowInvalidArgException();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void delete(void* p0);

    [DllImport("XPQFuncs/CLILandXmlWrapper1/1AFB7F349-1057-41AE-908B-B5175AA7D574/CoPolyMesh.cpp", EntryPoint = "\u007f?iscw@std@@YA_ND@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe double ConvertValue(double p0, NativeHandle* p1, NativeHandle* p2);

    [DllImport("", EntryPoint = "\u007f??0CStringArray@@QEAA@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe CStringArray* ConstructStringArray(CStringArray* p0);

    [DllImport("", EntryPoint = "\u007f?InsertAt@CStringArray@@QEAAXJPEBVCString@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe void InsertStringAt(CStringArray* p0, long p1, NativeHandle* p2);

    [DllImport("", EntryPoint = "\u007f??1CStringArray@@QEAA@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void DestroyStringArray(CStringArray* p0);

    [DllImport("", EntryPoint = "\u007f?__std_exception_copy@@YAXPEAU__std_exception_data@@01@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe void __std_exception_copy([Out] __std_exception_data* p0, [In] __std_exception_data* p1);

    [DllImport("", EntryPoint = "??0CXU_DBoundaryMesh_ElementSetIDIterator@@QEAA@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void ConstructElementSetIdIterator(CXU_DBoundaryMesh_ElementSetIDIterator* p0);

    [DllImport("", EntryPoint = "\u007f?IsEnd@CXU_DBoundaryMesh_ElementSetIDIterator@@QEBA_NXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal extern static unsafe bool IsElementSetIdIteratorEnd(CXU_DBoundaryMesh_ElementSetIDIterator* p0);

    [DllImport("", EntryPoint = "\u007f?GetNext@CXU_DBoundaryMesh_ElementSetIDIterator@@QEAA?AW4XU_RESULT@@PEAH@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe int NextElementSetId(CXU_DBoundaryMesh_ElementSetIDIterator* p0);

    [DllImport("", EntryPoint = "?elementIDIterator@CXU_DBoundaryMesh@@QEBAPEAU_s_XU_DBoundaryMesh_ElementIDIterator@@PEAU2@HH@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe CXU_DBoundaryMesh_ElementIDIterator* GetElementIdIterator(CXU_DBoundaryMesh* p0, CXU_DBoundaryMesh_ElementIDIterator* p1, int p2, int p3);

    [DllImport("", EntryPoint = "?elementSetIDIterator@CXU_DBoundaryMesh@@QEBAPEAU_s_XU_DBoundaryMesh_ElementSetIDIterator@@PEAU2@H@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe CXU_DBoundaryMesh_ElementSetIDIterator* GetElementSetIdIterator(CXU_DBoundaryMesh* p0, CXU_DBoundaryMesh_ElementSetIDIterator* p1, int p2);

    [DllImport("/CLILandXmlWrapper1/1AFB7F349-1057-41AE-908B-B5175AA7D574/XBoundaryMesh.cpp", EntryPoint = "?getDescription@CXU_DBoundaryMesh@@QEBAPEBDH@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe sbyte* GetMeshDescription(CXU_DBoundaryMesh* p0, int p1);

    [DllImport("PXLib/CLILandXmlWrapper1/1AFB7F349-1057-41AE-908B-B5175AA7D574/XBoundaryMesh.cpp", EntryPoint = "?getXPolygon@CXU_DBoundaryMesh@@QEBAXHPEAU_s_XPolygon@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void GetMeshPolygon(CXU_DBoundaryMesh* p0, int p1, CXU_DPolygon* p2);

    [DllImport("PXLib/CLILandXmlWrapper1/1AFB7F349-1057-41AE-908B-B5175AA7D574/XBoundaryMesh.cpp", EntryPoint = "\u007f?__std_exception_destroy@@YAXPEAU__std_exception_data@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe void __std_exception_destroy([In][Out] __std_exception_data* p0);

    [DllImport("PXLib/CLILandXmlWrapper1/1AFB7F349-1057-41AE-908B-B5175AA7D574/XPoint.cpp", EntryPoint = "?NumPoints@CXU_DPolyLine@@QEBAHXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe int GetPolyLinePointCount(CXU_DPolyLine* p0);

    [DllImport("PXLib/CLILandXmlWrapper1/1AFB7F349-1057-41AE-908B-B5175AA7D574/XPoint.cpp", EntryPoint = "?point@CXU_DPolyLine@@QEBA?AU_s_XPoint@@H@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe CXU_DPoint* GetPolyLinePoint(CXU_DPolyLine* p0, int p1);

    [DllImport("", EntryPoint = "\u007f?SetString@CStringT@ATL@@QEAAXPEBD@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void SetString(ATL.z* p0, sbyte* p1);

    [DllImport("", EntryPoint = "?_invalid_parameter_noinfo_noreturn@@YAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static void _invalid_parameter_noinfo_noreturn();

    [DllImport("", EntryPoint = "?WideCharToMultiByte@@YAHIIPEB_WHPEADH0PEAH@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

    [DllImport("/dlls/msvcp140.dll", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("", EntryPoint = "?malloc@@YAPEAX_K@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void* AllocateMemory(ulong p0);

    [DllImport("", EntryPoint = "\u007f?__scrt_uninitialize_crt@@YAX_N@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void UninitializeCrt(sbyte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void* @new(ulong p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void ReleaseMemory(void* p0);

    [DllImport("", EntryPoint = "\u007f?atof@@YANPEBD@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe double atof(sbyte* p0);

    [DllImport("", EntryPoint = "?atoi@@YAHPEBD@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int atoi(sbyte* p0);

    [DllImport("", EntryPoint = "?lstrcpyA@@YAPEADPEAD0@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe sbyte* lstrcpyA(sbyte* p0, sbyte* p1);

    [DllImport("", EntryPoint = "fclose", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int fclose(_iobuf* p0);

    [DllImport("", EntryPoint = "fopen", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe _iobuf* fopen(sbyte* p0, sbyte* p1);

    [DllImport("", EntryPoint = "\u007f??0CObList@@QEAA@H@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe CObList* ConstructObjectList(CObList* p0, long p1);

    [DllImport("", EntryPoint = "\u007f?AddTail@CObList@@QEAAPEAU__POSITION@@PEAVCObject@@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe __POSITION* AddObjectListTail(CObList* p0, CObject* p1);

    [DllImport("", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("", EntryPoint = "__current_exception_context", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe void** __current_exception_context();

    [DllImport("", EntryPoint = "terminate", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static void terminate();

    [DllImport("", EntryPoint = "?__current_exception@@YAPEAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
    internal extern static unsafe void** __current_exception();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void* _getFiberPtrId();

    [DllImport("/dll/CLILandXmlWrapper1/1AFB7F349-1057-41AE-908B-B5175AA7D574/exit.cpp", EntryPoint = "_cexit", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static void _cexit();

    [DllImport("api-ms-win-core-synch-l1-1-0.dll", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static void Sleep(uint p0);

    [DllImport("", EntryPoint = "abort", SetLastError = true, CallingConvention = CallingConvention.Cdecl), MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity]
    internal extern static void abort();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    internal extern static void __security_init_cookie();

    /// <summary>
    /// Passes the static function kk by address to _atexit_m; the delegate*&lt;void&gt; cast means
    /// kk must be a static method with no parameters and no return value.
    /// </summary>
    internal static unsafe void RegisterExitCallback()
    {
        _atexit_m((delegate*<void>)&kk);
    }

    /// <summary>
    /// Reads a string property named Output from instance by reflection, saves it to a new
    /// temporary file and returns that file's path.
    /// </summary>
    internal static string WriteXpxContentsToTempFile(Type stormGeneratorType, object instance)
    {
        // GetProperty returns null when the type has no public Output property, and the cast
        // throws if the value is not a string, so stormGeneratorType must expose a string Output.
        string xpxContents = (string)stormGeneratorType.GetProperty("Output").GetValue(instance);
        // GetTempFileName creates an empty uniquely named file, which WriteAllText then
        // overwrites; nothing here deletes it, so the file outlives this call.
        string text = System.IO.Path.GetTempFileName();
        System.IO.File.WriteAllText(text, xpxContents);
        return text;
    }

    /// <summary>
    /// Does nothing: the pointer, the placement address and the tag are all ignored.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place, c.__clr_placement_new_t placement)
    {
    }

    /// <summary>
    /// Like the other CObject hooks just below it, this takes its arguments and does nothing with
    /// them.
    /// </summary>
    internal static unsafe void DestroyObject(
      CObject* p)
    {
    }

    internal static unsafe void SerializeObject(
      CObject* p,
      CArchive* ar)
    {
    }

    /// <summary>
    /// Forwards to the single-argument native delete.
    /// </summary>
    internal static unsafe void DeleteBlock(void* p) => delete(p);

    internal static unsafe void AssertObjectValid(
      CObject* p)
    {
    }

    internal static unsafe void DumpObject(
      CObject* p,
      CDumpContext* dc)
    {
    }

    /// <summary>
    /// Writes the network through WriteLandXmlEx with its final flag fixed to true and returns that
    /// call's result unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WriteLandXml(
      IModelService* model,
      IAppGlobalData* global_data,
      CXPN_Network* network,
      IXD_DBManager* DB,
      sbyte* fileName)
    {
        return WriteLandXmlEx(model, global_data, network, DB, fileName, true);
    }

    /// <summary>
    /// Parses a LandXML file into the shared document, then calls ReadNetworksLandXml with
    /// fileNameXPX; true only when the parse reports no errors and that call returns non-zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReadLandXml(
      sbyte* filePath,
      sbyte* fileNameXPX,
      IProgressBarController* controller)
    {
        // The document is one shared instance, so its reader, callback and counters keep their
        // state between calls.
        LandXmlDocument landXmlInstance = LandXmlDocument.LandXmlInstance;
        // The native progress controller is wrapped so the managed reader can report to it; the
        // callback has to be in place before ReadLandXml starts.
        landXmlInstance.landXmlReader.SetProgressBarCallback((LandXmlLib.IProgressBarCallback)new LandXmlProgressBarCallback(controller));
        // new string(sbyte*) reads up to the first null byte, so filePath must be null-terminated.
        landXmlInstance.landXmlReader.ReadLandXml(new string(filePath));
        // Any error message at all counts as failure; networks are read only after a parse with no
        // errors.
        if (landXmlInstance.landXmlReader.ErrorMessages.Length == 0)
        {
            // Both modified-name counters start from 0 for this network read.
            landXmlInstance.nodeNamesModified = 0;
            landXmlInstance.linkNamesModified = 0;
            // A non-zero result from ReadNetworksLandXml is success; 0 falls through to the reset
            // below.
            if (landXmlInstance.ReadNetworksLandXml(fileNameXPX) != 0)
                return true;
        }
        // Reached on parse errors or a failed network read; Reset runs on the shared document
        // before false is returned.
        landXmlInstance.Reset();
        return false;
    }

    /// <summary>
    /// Only runs the LandXML reader on the file; the result is 1 whatever the reader reports, and
    /// any errors are left in ErrorMessages.
    /// </summary>
    internal static unsafe int ExportXPXLandXML(sbyte* fileName)
    {
        LandXmlDocument.LandXmlInstance.landXmlReader.ReadLandXml(new string(fileName));
        return 1;
    }

    /// <summary>
    /// Fills a Microsoft.Win32 open-file dialog from five native ATL strings, shows it modally and
    /// copies the dialog's FileName back into filename.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OpenFileDialog(
      NativeHandle* filename,
      NativeHandle* ext,
      NativeHandle* title,
      NativeHandle* initDirectory,
      NativeHandle* filter)
    {
        Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
        // GetString exposes each ATL string's buffer and new string copies it, so the dialog holds
        // no reference to native memory.
        openFileDialog.DefaultExt = new string(GetString((ATL.z*)ext));
        openFileDialog.Title = new string(GetString((ATL.z*)title));
        openFileDialog.InitialDirectory = new string(GetString((ATL.z*)initDirectory));
        openFileDialog.Filter = new string(GetString((ATL.z*)filter));
        openFileDialog.FileName = new string(GetString((ATL.z*)filename));
        // ShowDialog yields null, false or true; only true is reported as a selection at the end.
        bool? nullable = openFileDialog.ShowDialog();
        // filename is overwritten with the dialog's FileName whatever the dialog result was,
        // before that result is checked.
        sbyte* ansiFileName = (sbyte*)Marshal.StringToHGlobalAnsi(openFileDialog.FileName).ToPointer();
        SetString((ATL.z*)filename, ansiFileName);
        // SetString has already copied the characters into the ATL string, so the HGlobal copy can
        // be freed right away.
        Marshal.FreeHGlobal((IntPtr)(void*)ansiFileName);
        return nullable.HasValue && nullable.Value;
    }

    /// <summary>
    /// Returns p unchanged and ignores other, so this assignment changes neither writer.
    /// </summary>
    internal static unsafe IDatFileXMLListWriter* AssignListWriter(
      IDatFileXMLListWriter* p,
      IDatFileXMLListWriter* other)
    {
        return p;
    }

    internal static unsafe void ReleaseContainer(std.ay* p) => mk(p);

    /// <summary>
    /// The first 8 bytes at p hold a pointer; that stored pointer, not p itself, goes to
    /// ReleaseMemory.
    /// </summary>
    internal static unsafe void ReleaseMarshalBuffer(msclr.interop.details.ax* p) => ReleaseMemory((void*)*(long*)p);

    /// <summary>
    /// Moves the managed writer from _right to p: _right's handle stays allocated but its target
    /// becomes null, and p's slot is overwritten with a newly allocated GCHandle to the writer.
    /// </summary>
    [SpecialName]
    internal static unsafe msclr.az* MoveManagedHandle(msclr.az* p, msclr.az* _right)
    {
        DatFileXMLListWriter ptr = GetGcHandleTarget((bb*)_right);
        // Clearing the source target before p gets its handle leaves p as the only slot that
        // refers to the writer.
        SetGcHandleTarget((bb*)_right, (DatFileXMLListWriter)null);
        *(long*)p = ((IntPtr)GCHandle.Alloc(ptr)).ToInt64();
        return p;
    }

    internal static unsafe void DestroyAllocator(std.an* p)
    {
    }

    /// <summary>
    /// Slot layout shared by the bb helpers: 8 bytes holding a GCHandle's IntPtr. A null target
    /// gives null, and a target that is not a DatFileXMLListWriter makes the cast throw.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe DatFileXMLListWriter GetGcHandleTarget(bb* p) => (DatFileXMLListWriter)((GCHandle)new IntPtr(*(long*)p)).Target;

    /// <summary>
    /// Frees the handle and zeroes the slot so a stale handle value is not left behind in it.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandleSlot(bb* p)
    {
        ((GCHandle)new IntPtr(*(long*)p)).Free();
        *(long*)p = 0L;
    }

    internal static unsafe void DestroyStringBuffer(std.ao._Bxty* p)
    {
    }

    /// <summary>
    /// Changes the target of the existing handle in place; no handle is allocated, so the value
    /// stored in the slot does not change.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe bb* SetGcHandleTarget(bb* p, DatFileXMLListWriter t)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr(*(long*)p);
        gcHandle.Target = (object)t;
        return p;
    }

    /// <summary>
    /// Installs _new_ptr in the handle at p, disposing the writer it replaces.
    /// </summary>
    internal static unsafe void ReplaceManagedObject(msclr.az* p, DatFileXMLListWriter _new_ptr)
    {
        // When the same object is already installed, return early so the writer being installed is
        // never disposed.
        if ((object)GetGcHandleTarget((bb*)p) == (object)_new_ptr)
            return;
        // The old writer is disposed before SetGcHandleTarget overwrites its reference, after
        // which this code could no longer reach it.
        if (GetGcHandleTarget((bb*)p) != null)
            ((IDisposable)GetGcHandleTarget((bb*)p))?.Dispose();
        SetGcHandleTarget((bb*)p, _new_ptr);
    }

    /// <summary>
    /// Returns long.MaxValue whatever p is.
    /// </summary>
    internal static unsafe ulong GetMaxArraySize(std.am* p) => (ulong)long.MaxValue;

    /// <summary>
    /// Allocates raw storage for _Count elements of 32 bytes each and returns it without
    /// constructing anything in it.
    /// </summary>
    internal static unsafe std.am* AllocateArray(std.ba* p, ulong _Count)
    {
        // 576460752303423487 is 2^59 - 1, the largest count whose size at 32 bytes fits in a ulong
        // (18446744073709551584); larger counts go to li() before the multiplication.
        if (_Count > 576460752303423487UL)
            li();
        ulong uint64 = _Count * 32UL;
        void* voidPtr;
        // Sizes of 4096 bytes or more go to nh, zero gives null with no allocation, and anything
        // in between uses @new. For example, 100 elements need 3200 bytes and use @new, while 128
        // elements need exactly 4096 bytes and use nh.
        if (uint64 >= 4096UL)
            voidPtr = nh(uint64);
        else
            voidPtr = uint64 == 0UL ? (void*)null : @new(uint64);
        return (std.am*)voidPtr;
    }

    /// <summary>
    /// Loads an assembly from the path formed by joining a main directory and a DLL path, both held
    /// in ATL strings.
    /// </summary>
    internal static unsafe Assembly GetAssembly(NativeHandle* sMainDirectory, NativeHandle* sAssemblyDllPath)
    {
        // GetBuffer exposes each string's writable buffer, and it stays exposed until the matching
        // ReleaseBuffer calls below.
        string path1 = new string(GetBuffer((ATL.z*)sMainDirectory));
        string path2 = new string(GetBuffer((ATL.z*)sAssemblyDllPath));
        // Path.Combine returns the second path alone when it is rooted, so an absolute
        // sAssemblyDllPath makes sMainDirectory irrelevant.
        Assembly from = Assembly.LoadFrom(System.IO.Path.Combine(path1, path2));
        // -1 tells ReleaseBuffer to take the length from the terminating null; nothing was
        // written, so both strings keep their contents.
        ReleaseBuffer((ATL.z*)sMainDirectory, -1);
        ReleaseBuffer((ATL.z*)sAssemblyDllPath, -1);
        return from;
    }

    /// <summary>
    /// Nothing is released here; the pointer is ignored, as in DestroyRaindrop below.
    /// </summary>
    internal static unsafe void DestroyRainfallData(RainfallDataObject* p)
    {
    }

    internal static unsafe void DestroyRaindrop(RaindropObject* p)
    {
    }

    /// <summary>
    /// Wraps the native state handler in a managed one and gives it to a new SolveManagerClient;
    /// the client is not kept by this method, and the result is 0 in every case.
    /// </summary>
    internal static unsafe int StartSolveManager(NativeHandle* sMainDirectory, NativeHandle* xmlFileName, SolveManagerBridge.IUnmanagedSolveManagerStateHandler* nativeHandler)
    {
        new SolveManagerBridge.SolveManagerClient((SolveManagerBridge.ISolveManagerStateHandler)new SolveManagerBridge.ManagedSolveManagerStateHandler(nativeHandler));
        return 0;
    }

    /// <summary>
    /// Boxes a GCHandle rebuilt from gcHandlePointer, or returns null when that pointer is null;
    /// callers unbox it to reach the object.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ValueType GetStoredHandleObject() => gcHandlePointer == null ? (ValueType)null : (ValueType)GCHandle.FromIntPtr(new IntPtr(gcHandlePointer));

    /// <summary>
    /// Zeroes gcHandlePointer first and then hands value to ns, so GetStoredHandleObject returns
    /// null at least until ns returns.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void StoreHandleObject(object value)
    {
        gcHandlePointer = (void*)0L;
        ns(value);
    }

    /// <summary>
    /// True when nt() returns a non-null object; EnterScope and both Try monitor methods use it as
    /// their guard.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasStoredHandle() => nt() != null;

    /// <summary>
    /// Opens a scope: with nothing stored yet, a fresh object is stored and the depth restarts at 0
    /// before it is raised. Two calls made from that empty state leave scopeDepth at 2.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnterScope()
    {
        if (!HasStoredHandle())
        {
            StoreHandleObject(new object());
            scopeDepth = 0;
        }
        ++scopeDepth;
    }

    /// <summary>
    /// Closes one scope, and nu() runs only when the depth falls from 1 to 0. With depth 2, the
    /// first call lowers it to 1 and the second runs nu(). Each call has to pair with one
    /// EnterScope.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitScope()
    {
        --scopeDepth;
        if (scopeDepth != 0)
            return;
        nu();
    }

    /// <summary>
    /// Locks on the object nt() returns; TryEnterMonitor checks HasStoredHandle before it calls
    /// this.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterMonitor() => Monitor.Enter(nt());

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitMonitor() => Monitor.Exit(nt());

    /// <summary>
    /// Enters the monitor only when an object is stored and reports whether it did, so the caller
    /// knows whether a matching exit is owed.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterMonitor()
    {
        bool flag = false;
        if (HasStoredHandle())
        {
            EnterMonitor();
            flag = true;
        }
        return flag;
    }

    /// <summary>
    /// Mirrors TryEnterMonitor: exits only when an object is stored and reports whether it did.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitMonitor()
    {
        bool flag = false;
        if (HasStoredHandle())
        {
            ExitMonitor();
            flag = true;
        }
        return flag;
    }

    /// <summary>
    /// Opens a scope through EnterScope, then reports whether an object is stored; both exit-list
    /// initializers treat true as the go-ahead.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool BeginScopeCheck()
    {
        EnterScope();
        return HasStoredHandle();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EndScope() => ExitScope();

    /// <summary>
    /// Assigns an encoded 256-byte HGlobal block, room for 32 eight-byte function pointers, to both
    /// jb and jf and sets jc to 32; equal start and end mean the list begins empty.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
        // Returns 1 after the set-up, or 0 when BeginScopeCheck reports no stored object, in which
        // case jb, jf and jc are left as they were.
        bool flag = true;
        if (BeginScopeCheck() == flag)
        {
            jb = (delegate*<void>*)EncodePointer(Marshal.AllocHGlobal(256).ToPointer());
            jf = jb;
            jc = 32UL;
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Same set-up for the app-domain list fields, except the result is 1 even when BeginScopeCheck
    /// fails and nothing is allocated.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_app_domain()
    {
        if (BeginScopeCheck() == true)
        {
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(Marshal.AllocHGlobal(256).ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32UL;
        }
        return 1;
    }

    /// <summary>
    /// Keeps both exceptions: innerException is the load failure and nestedException is the one
    /// raised while cleaning up after it.
    /// </summary>
    internal static void ThrowNestedException(Exception innerException, Exception nestedException) => throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);

    internal static void ThrowModuleLoadException(string errorMessage) => throw new b.ModuleLoadException(errorMessage);

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException) => throw new b.ModuleLoadException(errorMessage, innerException);

    /// <summary>
    /// Adds handler to the list held by b.ModuleUninitializer; OnUnloadRegistrationFailed uses this
    /// to register OnDomainUnload.
    /// </summary>
    internal static void RegisterUnloadHandler(EventHandler handler) => b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);

    /// <summary>
    /// Windows passes 0 for process detach and 1 for process attach to DllMain; the result is false
    /// while either is the recorded reason and true for any other value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code() => __scrt_native_dllmain_reason != 0U && __scrt_native_dllmain_reason != 1U;

    /// <summary>
    /// Keeps a boxed int alive, ignores cookie and returns 0.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe int KeepModuleAlive(void* cookie)
    {
        GC.KeepAlive((object)int.MaxValue);
        return 0;
    }

    /// <summary>
    /// Either branch is enough; the second also needs native startup to be uninitialized, the state
    /// OnProcessExit sets after calling _cexit.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldRunShutdown()
    {
        return om() && !jn ||
               oo() && !jt && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLoaderLocked() => jl;

    /// <summary>
    /// These reset helpers put each flag back to its idle value (0, false or
    /// b.Progress.NotStarted); ResetExitFlag in particular lets OnDomainUnload run its body again.
    /// </summary>
    internal static void ResetUnloadRegistration() => unloadEventRegistered = 0;

    internal static void ResetExitFlag() => exitCallbackRunning = 0;

    internal static void ResetPendingFlag() => pendingUnloadFlag = false;

    internal static void ResetProgressCallbackC() => progressCallbackC = b.Progress.NotStarted;

    internal static void ResetProgressCallbackA() => progressCallbackA = b.Progress.NotStarted;

    internal static void ResetProgressCallbackD() => progressCallbackD = b.Progress.NotStarted;

    internal static void ResetProgressCallbackB() => progressCallbackB = b.Progress.NotStarted;

    /// <summary>
    /// Replaces the text in p's message handle, so GetErrorMessage on p returns the
    /// default-appdomain message afterwards, and then calls os().
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe void OnDefaultDomainInitFailed(b.LanguageSupport* p)
    {
        SetErrorMessage((bd*)p, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        os();
    }

    /// <summary>
    /// Records the unload-registration failure text, then still registers OnDomainUnload through
    /// RegisterUnloadHandler.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void OnUnloadRegistrationFailed(b.LanguageSupport* p)
    {
        SetErrorMessage((bd*)p, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUnloadHandler(new EventHandler(OnDomainUnload));
    }

    [SecurityCritical]
    internal static void RunAppExitCallback() => _app_exit_callback();

    /// <summary>
    /// Runs _exit_callback and clears jn. Only when jq is set does it call _cexit, mark native
    /// startup uninitialized and clear jq, in that order, before clearing jt and returning 0.
    /// Because the state is marked only after _cexit, ShouldRunShutdown's second branch can become
    /// true only once _cexit has run.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int OnProcessExit(void* cookie)
    {
        _exit_callback();
        jn = false;
        if (jq)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            jq = false;
        }
        jt = false;
        return 0;
    }

    /// <summary>
    /// Unload handler that RegisterUnloadHandler adds when unload registration fails.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    [SecurityCritical]
    internal static void OnDomainUnload(object sender, EventArgs e)
    {
        // Nothing happens unless unloadEventRegistered is non-zero. Interlocked.Exchange lets only
        // the first caller that finds exitCallbackRunning at 0 continue, so a repeated event does
        // not rerun the callbacks.
        if (unloadEventRegistered == 0 || Interlocked.Exchange(ref exitCallbackRunning, 1) != 0)
            return;
        // The decrement happens before the callbacks, but its result is acted on after them. With
        // jo at 1 it reaches 0 and pj() runs once RunAppExitCallback returns; with jo at 2 it
        // becomes 1 and pj() is skipped.
        bool flag = Interlocked.Decrement(ref jo) == 0;
        RunAppExitCallback();
        if (!flag)
            return;
        pj();
    }

    /// <summary>
    /// Undoes the jo increment made by LoadModuleSafely after a failed load, running the app exit
    /// callback and, when the count reaches 0, pj().
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ReleaseAndNotify(b.LanguageSupport* p, Exception innerException)
    {
        try
        {
            bool flag = Interlocked.Decrement(ref jo) == 0;
            RunAppExitCallback();
            if (!flag)
                return;
            pj();
        }
        catch (Exception ex)
        {
            ThrowNestedException(innerException, ex);
        }
        catch
        {
            ThrowNestedException(innerException, (Exception)null);
        }
    }

    /// <summary>
    /// Allocates a GCHandle with a null target into p's first 8 bytes so SetErrorMessage and
    /// GetErrorMessage have a handle to use; it must run before either of them, and
    /// ReleaseManagedReference frees it.
    /// </summary>
    [SecurityCritical]
    internal static unsafe b.LanguageSupport* CreateManagedReference(b.LanguageSupport* p)
    {
        AllocGcHandle((bd*)p);
        return p;
    }

    [SecurityCritical]
    internal static unsafe void ReleaseManagedReference(b.LanguageSupport* p) => FreeGcHandle((bd*)p);

    /// <summary>
    /// Counts the load in jo, runs pg(p), and turns any failure into a ModuleLoadException that
    /// carries the message stored in p.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void LoadModuleSafely(b.LanguageSupport* p)
    {
        bool flag1 = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // A generic message is stored first so a failure anywhere below has text to report;
            // later code may replace it with a more specific one.
            SetErrorMessage((bd*)p, "The C++ module failed to load.\n");
            // The empty try with its work in finally follows the constrained-region pattern: a
            // finally block is not interrupted by a thread abort, so the increment and flag1 =
            // true happen together or not at all.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref jo);
                flag1 = true;
            }
            pg(p);
        }
        catch (Exception ex)
        {
            // flag1 records whether jo was raised; only then does ReleaseAndNotify lower it again,
            // so a failure before the increment leaves the count alone.
            if (flag1)
                ReleaseAndNotify(p, ex);
            // GetErrorMessage reads whatever text is current here, either the one set at the start
            // or a later replacement.
            ThrowModuleLoadException(GetErrorMessage((bd*)p), ex);
        }
        catch
        {
            // Same handling for thrown values that are not Exception objects, with no inner
            // exception passed on.
            if (flag1)
                ReleaseAndNotify(p, (Exception)null);
            ThrowModuleLoadException(GetErrorMessage((bd*)p), (Exception)null);
        }
    }

    /// <summary>
    /// Reads the message from the GCHandle in p's first 8 bytes; a null target gives null, and a
    /// target that is not a string makes the cast throw.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string GetErrorMessage(bd* p) => (string)((GCHandle)new IntPtr(*(long*)p)).Target;

    /// <summary>
    /// Changes the handle's target in place, so no handle is allocated and the slot keeps its
    /// value.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe bd* SetErrorMessage(bd* p, string t)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr(*(long*)p);
        gcHandle.Target = (object)t;
        return p;
    }

    /// <summary>
    /// Frees the handle made by AllocGcHandle and zeroes the slot; GetErrorMessage and
    /// SetErrorMessage must not be used on p after this.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(bd* p)
    {
        ((GCHandle)new IntPtr(*(long*)p)).Free();
        *(long*)p = 0L;
    }

    /// <summary>
    /// GCHandle.Alloc with null creates a normal handle that has no target yet; its IntPtr is
    /// stored in p as a 64-bit value.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe bd* AllocGcHandle(bd* p)
    {
        *(long*)p = ((IntPtr)GCHandle.Alloc((object)null)).ToInt64();
        return p;
    }

    /// <summary>
    /// Handle of the module that defines b.ThisModule; ResolveMethodPointer resolves tokens against
    /// it.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetModuleHandleToken() => typeof(b.ThisModule).Module.ModuleHandle;

    /// <summary>
    /// The argument's value is treated as a method token. The int cast keeps its low 32 bits, the
    /// token is resolved in this module, and the method's native entry point from
    /// GetFunctionPointer is returned as a function pointer.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        RuntimeMethodHandle methodHandle = GetModuleHandleToken().ResolveMethodHandle((int)(long)methodToken);
        return (delegate*<void*>)((IntPtr)methodHandle.GetFunctionPointer()).ToPointer();
    }
}
