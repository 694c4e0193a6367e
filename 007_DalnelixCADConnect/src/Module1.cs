unsafe internal partial class Module1
{
    /// <summary>
    /// End pointer of the app-domain exit list. _initatexit_app_domain sets it equal to
    /// __onexitbegin_app_domain, so a newly set-up list holds no entries. FixedAddressValueType
    /// keeps this static at one address for the life of the runtime, so native code that holds a
    /// pointer to it keeps reaching the same storage.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Raw GCHandle value read by GetPendingValue. SetPendingValue sets it to null before
    /// StorePendingValue runs. While it is null, GetPendingValue returns null.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static void* PendingValueHandle;

    /// <summary>
    /// Nesting depth for EnterInitScope and ExitInitScope. It restarts at 0 when no init lock
    /// object exists, and each enter adds one. The exit that brings it back to 0 calls
    /// ReleaseInitLock. Example: two enters and two exits move it 1, 2, 1, 0, and only the second
    /// exit releases the lock.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int InitRefCount;

    /// <summary>
    /// Capacity of the app-domain exit list in entries. It is set to 32 when _initatexit_app_domain
    /// allocates its 256-byte block.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Start of the app-domain exit list. It holds the EncodePointer result rather than the raw
    /// block address, so it has to go through DecodePointer before anything is read or written
    /// through it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Becomes 1 in the first OnUnloadEvent that gets past its Interlocked.Exchange, so later
    /// events see 1 and skip the unload work. ResetUnloadSignal puts it back to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int UnloadSignalled;

    /// <summary>
    /// Restored to its default value by ResetProgressPrimary.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static c.Progress ProgressPrimary;

    /// <summary>
    /// Restored to its default value by ResetProgressTertiary.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static c.Progress ProgressSecondary;

    /// <summary>
    /// Gate for OnUnloadEvent: while it is 0 the handler does nothing. ResetInitCounter sets it to
    /// 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int UnloadPending;

    /// <summary>
    /// Set to false by ResetExitFlag.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool ExitInProgress;

    /// <summary>
    /// Restored to its default value by ResetProgressSecondary.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static c.Progress ProgressTertiary;

    /// <summary>
    /// Restored to its default value by ResetProgressQuaternary.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static c.Progress ProgressQuaternary;

    /// <summary>
    /// Reverses EncodePointer. The ReliabilityContract declares that the call will not corrupt
    /// state and will succeed, which lets it be called inside constrained regions such as unload
    /// and cleanup paths.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Security.SecurityCritical]
    public extern static void* DecodePointer([System.Runtime.InteropServices.In] void* _Ptr);

    /// <summary>
    /// _initatexit_m and _initatexit_app_domain use this to store each exit list's start in encoded
    /// form. Any reader of ExitListBegin or __onexitbegin_app_domain must decode the value before
    /// dereferencing it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
    public extern static void* EncodePointer([System.Runtime.InteropServices.In] void* _Ptr);

    /// <summary>
    /// Takes a critical-section pointer and two uints and returns an int. It is declared with
    /// PreserveSig, so the int comes back as is and is not turned into an exception.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static int TryEnterCriticalSection(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2);

    /// <summary>
    /// Like the other imports marked this way, this uses Cdecl and SetLastError. With SetLastError
    /// the runtime saves the native last-error value right after the call, so
    /// Marshal.GetLastWin32Error can still read it after other managed code has run. This one takes
    /// a point, three doubles and a uint, and returns a point pointer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static CXU_DPoint* SetArcPoints(CXU_DPoint* p0, double p1, double p2, double p3, uint p4);

    /// <summary>
    /// Takes the point by pointer only. Once it returns, the caller should not use p0 again.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void FreePoint(CXU_DPoint* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void FreeRect(CXU_DRect* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void FreeString(NativeHandle8* p0);

    /// <summary>
    /// Takes two string objects by pointer and returns a pointer of the same type. Both arguments
    /// must point at live NativeHandle8 storage for the whole call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static NativeHandle8* AssignString(NativeHandle8* p0, NativeHandle8* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static NativeHandle8* CopyString(NativeHandle8* p0);

    /// <summary>
    /// Passes the dash values as a raw float pointer plus an int. Managed callers must pin the
    /// array or place it in unmanaged memory for the duration of the call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void SetDashPattern(CXU_DrawStyle* p0, float* p1, int p2);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void SetDashStyle(CXU_DrawStyle* p0, int p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void SetLineWidth(CXU_DrawStyle* p0, float p1);

    /// <summary>
    /// The colour is four separate floats rather than a packed value. SetStrokeColour below has the
    /// same shape.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void SetFillColour(CXU_DrawStyle* p0, float p1, float p2, float p3, float p4);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void SetStrokeColour(CXU_DrawStyle* p0, float p1, float p2, float p3, float p4);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static CXU_DRect* CopyRect(CXU_DRect* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static CXU_DPolygon* CopyPolygon(CXU_DPolygon* p0);

    /// <summary>
    /// Argument order is matrix, then the double-precision point, then the integer device point.
    /// TransformDeviceToPoint lists the two points the other way round, so arguments must not be
    /// swapped between the two.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void TransformPointToDevice(CXU_TransformationMatrix* p0, CXU_DPoint* p1, CPoint* p2);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void TransformPointFromDevice(CXU_TransformationMatrix* p0, CXU_DPoint* p1, CPoint* p2);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void TransformPointScaled(CXU_TransformationMatrix* p0, CXU_DPoint* p1, CPoint* p2);

    /// <summary>
    /// DisposeUIntArray reaches this after casting its copyable array to CUIntArray.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void FreeUIntArray(CUIntArray* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void* GetProcessHeap();

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void FreeMemory(void* p0);

    /// <summary>
    /// Takes the pointer and returns an int status. A caller that needs to know whether the call
    /// worked has to test that int.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static int HeapDestroy(void* p0);

    /// <summary>
    /// Takes the size as a 64-bit unsigned count and returns an untyped pointer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void* AllocateHeap(ulong p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void* HeapAlloc(void* p0, uint p1, ulong p2);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void FreeColour(CXU_Colour* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void AfxThrowMemoryException();

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void* HeapReAlloc(void* p0, uint p1, void* p2, ulong p3);

    /// <summary>
    /// The name is a narrow sbyte string. Both bool flags cross as one byte each (U1) and not as
    /// the four-byte default, so the native side must expect one-byte values.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static CXG_Library.CXG_Font* LoadFont(CXG_Library.CXG_FontManager* p0, sbyte* p1, int p2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p3, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p4);

    /// <summary>
    /// Returns a material pointer as well as taking one. Callers decide whether to keep or drop the
    /// returned value.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static CXG_Library.CXG_Material* FreeMaterial(CXG_Library.CXG_Material* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static CXU_TransformationMatrix* GetHandlerTransform(CXG_Library.CXG_Handler* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static CXG_Library.CXG_FontPkt* GetHandlerFontPacket(CXG_Library.CXG_Handler* p0);

    /// <summary>
    /// The font packet pointer goes in as is. The caller keeps the packet valid for as long as the
    /// handler may use it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void SetHandlerFontPacket(CXG_Library.CXG_Handler* p0, CXG_Library.CXG_FontPkt* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void SetHandlerFont(CXG_Library.CXG_Handler* p0, CXG_Library.CXG_Font* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void SetHandlerMaterial(CXG_Library.CXG_Handler* p0, CXG_Library.CXG_Material* p1);

    /// <summary>
    /// Text is passed as a 16-bit char pointer here, unlike the sbyte strings used by LoadFont and
    /// the file helpers. Managed strings must be pinned before their address is passed.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void DrawAnchoredText(CXG_Library.CXG_Handler* p0, double p1, double p2, char* p3, float p4, float p5, CXG_Library.XG_TextAnchorPosition p6);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static int GetHandlerState(CXG_Library.CXG_Handler* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void ResetHandler(CXG_Library.CXG_Handler* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void SetHandlerPixel(CXG_Library.CXG_Handler* p0, int p1, int p2, int p3);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void SetHandlerScale(CXG_Library.CXG_Handler* p0, double p1);

    /// <summary>
    /// The trailing bool crosses as a single byte (U1), as in DrawPolyLine and DrawArc below.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void DrawPolygon(CXG_Library.CXG_Handler* p0, CXU_DPolygon* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void DrawLine(CXG_Library.CXG_Handler* p0, CXU_DPoint* p1, CXU_DPoint* p2);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void DrawPolyLine(CXG_Library.CXG_Handler* p0, CXU_DPolyLine* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

    /// <summary>
    /// Five doubles and a one-byte bool follow the handler pointer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void DrawArc(CXG_Library.CXG_Handler* p0, double p1, double p2, double p3, double p4, double p5, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p6);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void DrawRect(CXG_Library.CXG_Handler* p0, CXU_DRect* p1);

    /// <summary>
    /// Each of the two array pointers is followed by a uint, and one further uint ends the list.
    /// The arrays must stay fixed in memory until the call returns.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void DrawGradientTriangles(CXG_Library.CXG_Handler* p0, _TRIVERTEX* p1, uint p2, _GRADIENT_TRIANGLE* p3, uint p4, uint p5);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void DrawEllipse(CXG_Library.CXG_Handler* p0, int p1, int p2, int p3, int p4, double p5, double p6);

    /// <summary>
    /// Writes the current clip into the tagRECT the caller supplies. SetHandlerClipRect takes a
    /// rectangle the same way, plus a one-byte flag.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void GetHandlerClipRect(CXG_Library.CXG_Handler* p0, tagRECT* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void SetHandlerClipRect(CXG_Library.CXG_Handler* p0, tagRECT* p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void AfxThrowInvalidArgException();

    /// <summary>
    /// Declared with SetLastError like the other imports here. Calling it through this import
    /// returns a value read after marshalling has run.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static uint GetLastError();

    /// <summary>
    /// Sized delete. InitFile2DMHelper and FreeFile2DMHelper pass 128, the same size they pass to
    /// AllocateMemory, so size and block always match.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void delete(void* p0, ulong p1);

    /// <summary>
    /// Unsized delete. DeleteBlock forwards here when no size is at hand.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void delete(void* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static ulong HeapSize(void* p0, uint p1, void* p2);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

    /// <summary>
    /// DisposeFontFamily calls this with the handle it reads from the first field of a FontFamily
    /// wrapper.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static Gdiplus.Status GdipDeleteFontFamily(Gdiplus.GpFontFamily* p0);

    /// <summary>
    /// Text crosses as a 16-bit char pointer with an int, and the layout rectangle and string
    /// format go by pointer. The returned Status has to be checked by the caller.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static Gdiplus.Status GdipAddPathString(Gdiplus.GpPath* p0, char* p1, int p2, Gdiplus.GpFontFamily* p3, int p4, float p5, Gdiplus.RectF* p6, Gdiplus.GpStringFormat* p7);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static Gdiplus.Status GdipCreateFontFamilyFromName(char* p0, Gdiplus.GpFontCollection* p1, Gdiplus.GpFontFamily** p2);

    /// <summary>
    /// DisposeGraphicsPath calls this with the handle it reads from the first field of a
    /// GraphicsPath wrapper, and ignores the Status it returns.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static Gdiplus.Status GdipDeletePath(Gdiplus.GpPath* p0);

    /// <summary>
    /// The new path is written through the GpPath** argument, so the caller passes the address of a
    /// pointer-sized slot to fill.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static Gdiplus.Status GdipCreatePath(Gdiplus.FillMode p0, Gdiplus.GpPath** p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static Gdiplus.Status GdipResetPath(Gdiplus.GpPath* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static Gdiplus.Status GdipGetPathWorldBounds(Gdiplus.GpPath* p0, Gdiplus.RectF* p1, Gdiplus.Matrix* p2, Gdiplus.GpPen* p3);

    /// <summary>
    /// AllocateIntBuffer and AllocateDfBuffer use this for requests under 4096 bytes, and
    /// InitFile2DMHelper uses it for its 128-byte block. InitFile2DMHelper checks the result for
    /// null.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void* AllocateMemory(ulong p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static int HeapFree(void* p0, uint p1, void* p2);

    /// <summary>
    /// Same shape as the sized delete: a pointer plus its size in bytes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void FreeSized(void* p0, ulong p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void FreeBlock(void* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void __std_exception_destroy(__std_exception_data* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static CXU_DPolyLine* CopyPolyLine(CXU_DPolyLine* p0);

    /// <summary>
    /// Returns the count as an int. GetPolyLinePoint takes an int index, and SetPolyLineCount takes
    /// an int count.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static int GetPolyLineCount(CXU_DPolyLine* p0);

    /// <summary>
    /// Returns a pointer to a point for a given int index. The pointer refers into the polyline,
    /// not to a copy, only if the native side is written that way, so callers should not keep it
    /// past changes to the line.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static CXU_DPoint* GetPolyLinePoint(CXU_DPolyLine* p0, int p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static Gdiplus.Status GdipGetEmHeight(Gdiplus.GpFontFamily* p0, int p1, ushort* p2);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static Gdiplus.Status GdipGetCellDescent(Gdiplus.GpFontFamily* p0, int p1, ushort* p2);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static Gdiplus.Status GdipGetCellAscent(Gdiplus.GpFontFamily* p0, int p1, ushort* p2);

    /// <summary>
    /// Sets the point count of the polyline through an int.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void SetPolyLineCount(CXU_DPolyLine* p0, int p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static CXU_DPoint* CopyPoint(CXU_DPoint* p0);

    /// <summary>
    /// Device point in, double-precision point out. This is the reverse of the order used by the
    /// three TransformPoint imports above.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void TransformDeviceToPoint(CXU_TransformationMatrix* p0, CPoint* p1, CXU_DPoint* p2);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void FreePolyLine(CXU_DPolyLine* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static NativeHandle8* AssignCString(NativeHandle8* p0, sbyte* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static IProgressService* GetProgressService(App* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static IStatusBarService* GetStatusBarService(App* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static CXU_App* GetApp();

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static NativeHandle8* ConcatString(NativeHandle8* p0, NativeHandle8* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static sbyte* GetStringBuffer(ATL.StringBufferHandle* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static sbyte* GetStringData(ATL.StringBufferHandle* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static sbyte* GetStringPointer(ATL.StringBufferHandle* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void _invalid_parameter_noinfo_noreturn();

    /// <summary>
    /// Returns a one-byte bool. Two one-byte bool flags, a uint, two narrow strings, a parent
    /// window and a dialog provider are also passed. Every pointer argument must stay valid while
    /// the dialog is open.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    extern internal static bool ShowFileDialog(NativeHandle8* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2, uint p3, sbyte* p4, CWnd* p5, sbyte* p6, XU_FileUtils.CXU_FileDialogProvider* p7);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void SetFileName(sbyte* p0, NativeHandle8* p1);

    /// <summary>
    /// PeekMessageA, TranslateMessage and DispatchMessageA take the same tagMSG pointer, so one MSG
    /// buffer can be filled and then passed through the other two.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static long DispatchMessageA(tagMSG* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static int __CxxQueryExceptionSize();

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static int AfxMessageBox(sbyte* p0, uint p1, uint p2);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void AfxThrowArchiveException(int p0, sbyte* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static int __CxxDetectRethrow(void* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void __CxxUnregisterExceptionObject(void* p0, int p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static int* _errno();

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static int TerminateThread(void* p0, uint p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void SendMessageExchange(XU_MessageExchange.CXU_MessageExchange* p0, int p1, int p2, int p3);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void _invalid_parameter_noinfo();

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static App* GetAppPointer();

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static int TranslateMessage(tagMSG* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static CXD_Filepath* SetFilepath(CXD_Filepath* p0, NativeHandle8* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void ResetFilepath(CXD_Filepath* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static NativeHandle8* GetFilepathString(CXD_Filepath* p0, NativeHandle8* p1);

    /// <summary>
    /// Takes a handle and a timeout as uint and returns the uint wait result.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static uint WaitForSingleObject(void* p0, uint p1);

    /// <summary>
    /// Returns a uint, while WriteArchive returns nothing, so only reads report a count back to the
    /// caller.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static uint ReadArchive(CArchive* p0, void* p1, uint p2);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void WriteArchive(CArchive* p0, void* p1, uint p2);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static ulong GetArchivePosition(CArchive* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void SetArchivePosition(CArchive* p0, ulong p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void FreeCString(sbyte* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static int PeekMessageA(tagMSG* p0, HWND__* p1, uint p2, uint p3, uint p4);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static int __CxxRegisterExceptionObject(void* p0, void* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static CStringManager* CreateStringManager();

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static sbyte* AllocateString(CStringManager* p0, sbyte* p1);

    /// <summary>
    /// Copy routine whose source and destination may overlap. The ulong gives the byte count.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void* memmove(void* p0, void* p1, ulong p2);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static int PathIsNetworkPathA(sbyte* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void CopyPointValue(CXU_DPoint* p0, CXU_DPoint* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static double GetPointX(CXU_DPoint* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static double GetPointY(CXU_DPoint* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static uint GetTickCount();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void ResetFlowManager(CXP_ResTuFlowManger* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void ResetText(CXPN_Text* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void ResetPointerArray(CPtrArray* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static CXPN_Object* AssignObject(CXPN_Object* p0, CXPN_Object* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void ReleaseObject(CXPN_Object* p0);

    /// <summary>
    /// Returns a one-byte bool and writes through the uint pointer. Callers should read the uint
    /// only when the result is true.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    extern internal static bool TryGetFileEntry(CXU_File2DM* p0, uint p1, uint* p2);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static CXU_DPoint* GetFilePoint(CXU_File2DM* p0, CXU_DPoint* p1, int p2);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static int GetFileCount(CXU_File2DM* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void GetFileBounds(CXU_File2DM* p0, double* p1, double* p2, double* p3, double* p4);

    /// <summary>
    /// Four double pointers receive the bounds for the given uint. As with the other Try imports,
    /// the outputs are meaningful only when the one-byte result is true.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    extern internal static bool TryGetFileBounds(CXU_File2DM* p0, uint p1, double* p2, double* p3, double* p4, double* p5);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static int GetFileVersion(CXU_File2DM* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    extern internal static bool TryGetFileIndex(CXU_File2DM* p0, int p1, uint* p2);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static CWinThread* AfxGetThread();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static CXU_DBoundaryMesh* GetBoundaryMesh(CXU_DBoundaryMesh* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void ResetBoundaryMesh(CXU_DBoundaryMesh* p0);

    /// <summary>
    /// Declared with PreserveSig and a one-byte bool return, with no DllImport.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    extern internal static bool BoundaryIntersectsRect(CXU_DBoundaryMesh* p0, CXU_DRect* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    extern internal static bool PointsWithinDistance(CXU_DPoint* p0, CXU_DPoint* p1, CXU_DPoint* p2, double p3);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    extern internal static bool LinesIntersect(double p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7);

    /// <summary>
    /// Four doubles go in and two double pointers receive results. The one-byte return tells
    /// whether the outputs were written.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    extern internal static bool TryIntersectLines(double p0, double p1, double p2, double p3, double* p4, double* p5);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void ClearPolygon(CXU_DPolygon* p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void AddPolygonPoint(CXU_DPolygon* p0, CXU_DPoint* p1);

    /// <summary>
    /// Takes a polygon, a point, a double and two output point pointers, and returns a one-byte
    /// bool that callers check before using the outputs.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    extern internal static bool TryIntersectPolygon(CXU_DPolygon* p0, CXU_DPoint* p1, double p2, CXU_DPoint* p3, CXU_DPoint* p4);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    extern internal static bool PolygonContainsPoint(CXU_DPolygon* p0, CXU_DPoint* p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static CXU_DPoint* GetFilePointAt(CXU_File2DM* p0, CXU_DPoint* p1, uint p2);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void _Init_thread_wait(uint p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void _Init_thread_notify();

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void** __current_exception_context();

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void terminate();

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void** __current_exception();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void* _getFiberPtrId();

    /// <summary>
    /// RunExitCleanup calls this only while NativeInitialised is true, and then clears that flag so
    /// it is not called twice.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void _cexit();

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void Sleep(uint p0);

    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void abort();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    extern internal static void __security_init_cookie();

    /// <summary>
    /// Placement form of delete: the body is empty, so no memory is released. Storage handed to a
    /// placement construction has to be freed by whoever allocated it.
    /// </summary>
    internal static void delete(void* A_0, void* A_1, GraphicsPlacement.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Empty body: nothing in b is destroyed or released here.
    /// </summary>
    internal static void DestroyObject(CObject* b)
    {
    }

    /// <summary>
    /// Forwards to the one-argument native delete, so the block is released without a size. Where
    /// the size is known, the sized delete is used instead, as FreeFile2DMHelper does.
    /// </summary>
    internal static void DeleteBlock(void* p)
        => delete(p);

    /// <summary>
    /// The wrapper's first pointer-sized field is read as the native GpPath handle and passed to
    /// GdipDeletePath. The returned Status is dropped, and the field is left unchanged.
    /// </summary>
    internal static void DisposeGraphicsPath(Gdiplus.GraphicsPath* b)
    {
        Module1.GdipDeletePath(*(Gdiplus.GpPath**)b);
    }

    /// <summary>
    /// Same pattern for fonts: the first field of the FontFamily wrapper is read as the
    /// GpFontFamily handle and deleted. The Status is ignored and the field is left as it was.
    /// </summary>
    internal static void DisposeFontFamily(Gdiplus.FontFamily* b)
    {
        Module1.GdipDeleteFontFamily(*(Gdiplus.GpFontFamily**)b);
    }

    /// <summary>
    /// The pointer cast treats the copyable array as its CUIntArray part, which works only while
    /// that part starts at the same address as the object.
    /// </summary>
    internal static void DisposeUIntArray(CXU_CopyableUIntArray* b)
    {
        Module1.FreeUIntArray((CUIntArray*)b);
    }

    /// <summary>
    /// Placement delete for EntityPlacement: empty, so nothing is freed.
    /// </summary>
    internal static void delete(void* A_0, void* A_1, EntityPlacement.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// The entity's first eight bytes hold a GCHandle. FreeCADEntityHandle frees it and zeroes the
    /// slot, so calling this twice passes a zero handle to GCHandle.Free, which throws
    /// InvalidOperationException.
    /// </summary>
    internal static void ReleaseCADEntity(CXPN_CADEntity* b)
    {
        Module1.FreeCADEntityHandle((NativeLinkHandle*)b);
    }

    /// <summary>
    /// Points b's own handle at the object that A_0's handle refers to. b keeps its handle and only
    /// the target changes, so both entities reach one managed object while each still frees its own
    /// handle. b must already hold an allocated handle, such as one from InitCADEntity, because
    /// setting Target through a zero handle throws InvalidOperationException.
    /// </summary>
    internal static CXPN_CADEntity* SetCADEntityTarget(
                /*out*/ CXPN_CADEntity* b,
                /*in*/ CXPN_CADEntity* A_0)
    {
        // The source object is read before b is touched. If b and A_0 are the same entity, the
        // target is written back unchanged.
        var target = Module1.GetCADEntityTarget((NativeLinkHandle*)A_0);
        // The slot stores the handle as a 64-bit integer. Rebuilding the IntPtr and casting it
        // gives back that same GCHandle; no new handle is made.
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        handle.Target = target;

        return b;
    }

    /// <summary>
    /// Gives b a fresh GCHandle whose target is null, so later set and get calls on b have a live
    /// handle to use. b's previous contents are not read.
    /// </summary>
    internal static CXPN_CADEntity* InitCADEntity(
                /*out*/ CXPN_CADEntity* b)
    {
        Module1.InitCADEntityHandle((NativeLinkHandle*)b);
        return b;
    }

    /// <summary>
    /// Copy assignment: b receives a newly allocated handle to o's target. b and o then each own a
    /// separate handle, and freeing one leaves the other usable.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static CXPN_CADEntity* AssignCADEntity(
                /*out*/ CXPN_CADEntity* b,
                /*in*/  CXPN_CADEntity* o)
    {
        Module1.CopyCADEntityHandle((NativeLinkHandle*)b, (NativeLinkHandle*)o);
        return b;
    }

    /// <summary>
    /// Returns the enumerator held by b's handle without freeing or changing the handle. A null
    /// target comes back as null. A target that is not an IEnumerator makes the cast throw
    /// InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static System.Collections.IEnumerator GetEnumeratorHandle(
                /*in*/ NativeSegmentHandle* b)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        return (System.Collections.IEnumerator)(handle.Target);
    }

    /// <summary>
    /// Frees b's handle and writes 0 into the slot. After this, every get or set on b would act on
    /// a zero handle, so b must be initialised again before reuse.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void FreeEnumeratorHandle(
                /*in*/ NativeSegmentHandle* b)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        handle.Free();
        *(long*)b = 0;
    }

    /// <summary>
    /// Makes a new normal handle in b for r's target. The enumerator object is not copied: both
    /// slots reach the same object, and each slot has to be freed on its own with
    /// FreeEnumeratorHandle.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static NativeSegmentHandle* CopyEnumeratorHandle(
                /*out*/ NativeSegmentHandle* b,
                /*in*/  NativeSegmentHandle* r)
    {
        var nintMem = new System.IntPtr(*(long*)r);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;

        // Allocating a separate handle instead of copying r's raw value keeps the two slots from
        // sharing one handle, which freeing both would release twice.
        var otherHandle = System.Runtime.InteropServices.GCHandle.Alloc(handle.Target);
        var ptr = (System.IntPtr)otherHandle;
        *(long*)b = (long)ptr;

        return b;
    }

    /// <summary>
    /// Reads the ICADEntity behind b's handle. GetCADEntityTarget takes the same steps and returns
    /// the same object.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static CADConnect.ICADEntity GetCADEntityHandle(
                /*in*/ NativeLinkHandle* b)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        return (CADConnect.ICADEntity)(handle.Target);
    }

    /// <summary>
    /// Releases b's handle and zeroes the slot, so b no longer keeps its object alive.
    /// ReleaseCADEntity goes through here.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void FreeCADEntityHandle(
                /*in*/ NativeLinkHandle* b)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        handle.Free();
        *(long*)b = 0;
    }

    /// <summary>
    /// Gives b its own handle to r's target. AssignCADEntity relies on this so that copied entities
    /// never hold the same handle value.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static NativeLinkHandle* CopyCADEntityHandle(
                /*out*/ NativeLinkHandle* b,
                /*in*/  NativeLinkHandle* r)
    {
        var nintMem = new System.IntPtr(*(long*)r);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;

        var otherHandle = System.Runtime.InteropServices.GCHandle.Alloc(handle.Target);
        var ptr = (System.IntPtr)otherHandle;
        *(long*)b = (long)ptr;

        return b;
    }

    /// <summary>
    /// Allocates a normal GCHandle with a null target and stores it in b. The handle exists before
    /// there is anything to hold, so SetCADEntityTarget can later set Target without allocating.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static NativeLinkHandle* InitCADEntityHandle(
                /*out*/ NativeLinkHandle* b)
    {
        var nintMem = System.Runtime.InteropServices.GCHandle.Alloc(null);
        var ptr = (System.IntPtr)nintMem;
        *(long*)b = (long)ptr;

        return b;
    }

    /// <summary>
    /// Same read as GetEnumeratorHandle: the slot is turned back into its GCHandle, and the target
    /// is cast to IEnumerator.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static System.Collections.IEnumerator GetEnumeratorTarget(
                /*in*/ NativeSegmentHandle* b)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        return (System.Collections.IEnumerator)(handle.Target);
    }

    /// <summary>
    /// SetCADEntityTarget uses this to fetch the source object. The handle is only read.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static CADConnect.ICADEntity GetCADEntityTarget(
                /*in*/ NativeLinkHandle* b)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        return (CADConnect.ICADEntity)(handle.Target);
    }

    /// <summary>
    /// Placement delete for FlagPlacement: empty, so no memory is released.
    /// </summary>
    internal static void delete(void* A_0, void* A_1, FlagPlacement.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Empty body: b is left as it was.
    /// </summary>
    internal static void ResetFlagClient(FlagClient* b)
    {
    }

    /// <summary>
    /// Returns false for every b; the pointer is never read.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsFlagSetActionEmpty(FlagSetAction* b)
    {
        return false;
    }

    /// <summary>
    /// Hands b to TidyVectorBuffer. Nothing else happens here.
    /// </summary>
    internal static void DestroyVectorBuffer(std.VectorBuffer* b)
    {
        Module1.TidyVectorBuffer(b);
    }

    /// <summary>
    /// Yields _safe_true when the vectoriser handle inside b has a non-null target, and _safe_false
    /// otherwise, so a holder can be tested without exposing its object. b is read as a
    /// VectoriserHandle, so its first eight bytes must hold a live handle.
    /// </summary>
    internal static string GetSafeBoolText(msclr.VectoriserHolder* b)
    {
        return (Module1.GetVectoriserTarget((VectoriserHandle*)b) != null) ? msclr._detail_class._safe_true : msclr._detail_class._safe_false;
    }

    /// <summary>
    /// Same test for a drawing holder. Casting to object makes the null check a plain reference
    /// comparison.
    /// </summary>
    internal static string GetSafeDrawingText(msclr.DrawingHolder* b)
    {
        return ((object)Module1.GetDrawingTarget((DrawingHandle*)b) != null) ? (msclr._detail_class._safe_true) : (msclr._detail_class._safe_false);
    }

    /// <summary>
    /// Moves the drawing from _right into b. _right keeps its handle but its target becomes null,
    /// and b gets a newly allocated handle to the object. Afterwards only b reaches the drawing. If
    /// _right held null, b ends up with a handle whose target is null.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static msclr.DrawingHolder* MoveDrawingHandle(
                /*out*/ msclr.DrawingHolder* b,
                /*out*/ msclr.DrawingHolder* _right)
    {
        // The object is taken before _right is cleared, because SetDrawingTarget replaces the only
        // reference _right had.
        var other = Module1.GetDrawingTarget((DrawingHandle*)_right);
        // _right keeps a valid handle, so it can still be freed or given a new target later.
        Module1.SetDrawingTarget((DrawingHandle*)_right, null);
        // b's slot is written without being read first, so b is treated as uninitialised storage.
        var ptr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(other);
        *(long*)b = (long)ptr;
        return b;
    }

    /// <summary>
    /// Frees the layer handle in b and zeroes the slot. The layer object itself is not disposed.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void FreeLayerHandle(
                /*in*/ NativeCacheHandle* b)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        handle.Free();
        *(long*)b = 0;
    }

    /// <summary>
    /// Gives b a new handle to r's layer. Both slots then reach one layer, and each must be freed
    /// separately with FreeLayerHandle.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static NativeCacheHandle* CopyLayerHandle(
                /*out*/ NativeCacheHandle* b,
                /*out*/ NativeCacheHandle* r)
    {
        var nintMem = new System.IntPtr(*(long*)r);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;

        var otherHandle = System.Runtime.InteropServices.GCHandle.Alloc(handle.Target);
        var ptr = (System.IntPtr)otherHandle;
        *(long*)b = (long)ptr;

        return b;
    }

    /// <summary>
    /// Stores a new handle to t in b, so the layer is held from the start. Passing null gives a
    /// handle with a null target, which GetLayerTarget then returns as null.
    /// </summary>
    internal static NativeCacheHandle* InitLayerHandle(
                /*out*/ NativeCacheHandle* b,
                CADConnect.ICADLayer t)
    {
        System.IntPtr ptr = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(long*)b = (long)ptr;
        return b;
    }

    /// <summary>
    /// Empty body: b is not changed.
    /// </summary>
    internal static void ResetVectorIterator(std.VectorIterator* b)
    {
    }

    /// <summary>
    /// Empty body: b is not changed.
    /// </summary>
    internal static void ResetVectorProxy(std.VectorProxy* b)
    {
    }

    /// <summary>
    /// Reinterprets the buffer's address as its int allocator. No data moves, so the allocator must
    /// lie at the very start of the buffer.
    /// </summary>
    internal static std.IntAllocator* CastVectorBuffer(
                std.VectorBuffer* b)
    {
        return (std.IntAllocator*)b;
    }

    /// <summary>
    /// Empty body: _First and _Last are neither read nor changed, and the buffer keeps its
    /// contents.
    /// </summary>
    internal static void AssignVectorRange(
                /*in*/ std.VectorBuffer* b,
                /*in,out*/ int* _First,
                /*in,out*/ int* _Last)
    {
    }

    /// <summary>
    /// Reserves room for _Count ints of four bytes each, and returns null for a count of 0. Sizes
    /// of 4096 bytes or more go to AllocateLargeBlock, smaller ones to AllocateMemory. Example:
    /// 1000 ints is 4000 bytes and goes to AllocateMemory, while 1024 ints is 4096 bytes and goes
    /// to AllocateLargeBlock.
    /// </summary>
    internal static int* AllocateIntBuffer(
                std.IntAllocator* b,
                ulong _Count)
    {
        // 4611686018427387903 is the largest count whose byte size, times 4, still fits in a
        // ulong. Any larger count would wrap the multiplication below to a small size, so
        // ThrowLengthError is called first.
        if (_Count > 4611686018427387903ul)
            Module1.ThrowLengthError();

        // Cannot overflow once the check above has passed.
        var _Size = _Count * 4;
        // A zero size fails the 4096 test and then hits the zero test, so neither allocator is
        // ever asked for 0 bytes.
        return (int*)((_Size >= 4096) ? Module1.AllocateLargeBlock(_Size) : ((_Size == 0) ? null : Module1.AllocateMemory(_Size)));
    }

    /// <summary>
    /// Reads the vectoriser held by b's handle. SetVectoriser and GetSafeBoolText use it to compare
    /// against and test the current value.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static CXPN_CADCanvasCachingVectoriser GetVectoriserTarget(
                /*in*/ VectoriserHandle* b)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        return (CXPN_CADCanvasCachingVectoriser)(handle.Target);
    }

    /// <summary>
    /// Frees b's handle and zeroes the slot. Unlike SetVectoriser, this does not dispose the
    /// vectoriser it held.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void FreeVectoriserHandle(
                /*in*/ VectoriserHandle* b)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        handle.Free();
        *(long*)b = 0;
    }

    /// <summary>
    /// Reads the drawing held by b's handle. SetDrawing, MoveDrawingHandle and GetSafeDrawingText
    /// all read through here.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static CADConnect.ICADDrawing GetDrawingTarget(
                /*in*/ DrawingHandle* b)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        return (CADConnect.ICADDrawing)(handle.Target);
    }

    /// <summary>
    /// Frees b's handle and zeroes the slot without disposing the drawing.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void FreeDrawingHandle(
                /*in*/ DrawingHandle* b)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        handle.Free();
        *(long*)b = 0;
    }

    /// <summary>
    /// Reads the layer held by b's handle. GetLayerTargetSafe does the same.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static CADConnect.ICADLayer GetLayerTarget(
                /*in*/ NativeCacheHandle* b)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        return (CADConnect.ICADLayer)(handle.Target);
    }

    /// <summary>
    /// Empty body: b is not changed.
    /// </summary>
    internal static void ResetBufferType(std.StringBuffer._Bxty* b)
    {
    }

    /// <summary>
    /// Replaces the vectoriser held in b and disposes the one being replaced. If _new_ptr is the
    /// object already held, nothing happens, so a stored object is never disposed while it stays in
    /// place. If _new_ptr is null, the old object is disposed and b ends up holding null. b must
    /// already hold an allocated handle, since the new value is written through Target.
    /// </summary>
    internal static void SetVectoriser(
                /*out*/ msclr.VectoriserHolder* b,
                CXPN_CADCanvasCachingVectoriser _new_ptr)
    {
        // The object casts make this a reference comparison, unaffected by any equality operator
        // the vectoriser type defines.
        if ((object)Module1.GetVectoriserTarget((VectoriserHandle*)b) != (object)_new_ptr)
        {
            if (Module1.GetVectoriserTarget((VectoriserHandle*)b) != null)
            {
                // Read again into a local, and the null test repeats, so Dispose runs only on a
                // real object.
                CXPN_CADCanvasCachingVectoriser _stored_ptr = GetVectoriserTarget((VectoriserHandle*)b);
                if (_stored_ptr != null)
                    ((System.IDisposable)_stored_ptr).Dispose();
            }

            // Stored after the old object is disposed, so when this returns b never refers to the
            // disposed instance.
            Module1.SetVectoriserTarget((VectoriserHandle*)b, _new_ptr);
        }
    }

    /// <summary>
    /// Writes t into b's existing handle without allocating. b must already hold a handle, or the
    /// Target setter throws InvalidOperationException. The previous target is simply dropped, not
    /// disposed.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static DrawingHandle* SetDrawingTarget(
                /*in,out*/ DrawingHandle* b,
                /*in*/     CADConnect.ICADDrawing t)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        handle.Target = t;
        return b;
    }

    /// <summary>
    /// Same replace-and-dispose rule as SetVectoriser, applied to a drawing. An identical object is
    /// left alone, a different one causes the old drawing to be disposed first, and a null new
    /// value leaves b holding null. The IDisposable cast throws InvalidCastException if the stored
    /// drawing does not implement IDisposable.
    /// </summary>
    internal static void SetDrawing(
                /*out*/ msclr.DrawingHolder* b,
                CADConnect.ICADDrawing _new_ptr)
    {
        // Casting both sides to object makes this a pure reference test.
        if ((System.Object)Module1.GetDrawingTarget((DrawingHandle*)b) != (System.Object)_new_ptr)
        {
            if ((System.Object)Module1.GetDrawingTarget((DrawingHandle*)b) != null)
            {
                CADConnect.ICADDrawing _stored_ptr = GetDrawingTarget((DrawingHandle*)b);
                if ((System.Object)_stored_ptr != null)
                    ((System.IDisposable)_stored_ptr).Dispose();
            }

            // The new drawing is stored only after any old one has been disposed.
            Module1.SetDrawingTarget((DrawingHandle*)b, _new_ptr);
        }
    }

    /// <summary>
    /// Returns long.MaxValue whatever b is; the allocator is not consulted.
    /// </summary>
    internal static ulong GetMaxSize(std.SizeAllocator* b)
    {
        return 9223372036854775807;
    }

    /// <summary>
    /// Writes t into b's existing handle, as SetDrawingTarget does for drawings. SetVectoriser
    /// calls this only after disposing any previous vectoriser.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static VectoriserHandle* SetVectoriserTarget(
                /*out*/ VectoriserHandle* b,
                CXPN_CADCanvasCachingVectoriser t)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        handle.Target = t;
        return b;
    }

    /// <summary>
    /// Empty body: b is not changed.
    /// </summary>
    internal static void ResetCollection(std.Collection* b)
    {
    }

    /// <summary>
    /// Same steps as GetLayerTarget, returning the same layer.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static CADConnect.ICADLayer GetLayerTargetSafe(
                /*in*/ NativeCacheHandle* b)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        return (CADConnect.ICADLayer)(handle.Target);
    }

    /// <summary>
    /// Casts b to CPtrArray and resets it with ResetPointerArray. ResetDdPointerArray takes the
    /// same path for its type.
    /// </summary>
    internal static void ResetDcPointerArray(SegmentPointerArray* b)
    {
        Module1.ResetPointerArray((CPtrArray*)b);
    }

    /// <summary>
    /// Same reset as ResetDcPointerArray. It relies on StringPointerArray starting with its
    /// CPtrArray part.
    /// </summary>
    internal static void ResetDdPointerArray(StringPointerArray* b)
    {
        Module1.ResetPointerArray((CPtrArray*)b);
    }

    /// <summary>
    /// Passes the buckets to DestroyFile2DMBuckets but does not release their memory.
    /// FreeFile2DMHelper frees the 128-byte block right after this.
    /// </summary>
    internal static void ResetFile2DMBuckets(XN_File2DMBuckets* b)
    {
        Module1.DestroyFile2DMBuckets(b);
    }

    /// <summary>
    /// Empties b through ClearEntryBuffer.
    /// </summary>
    internal static void ResetDeBuffer(std.EntryBuffer* b)
    {
        Module1.ClearEntryBuffer(b);
    }

    /// <summary>
    /// Reinterprets the entry buffer's address as its allocator without moving data.
    /// </summary>
    internal static std.EntryAllocator* CastDeBuffer(std.EntryBuffer* b)
    {
        return (std.EntryAllocator*)b;
    }

    /// <summary>
    /// Reserves room for _Count 24-byte entries, and returns null for a count of 0. Example: 170
    /// entries is 4080 bytes and goes to AllocateMemory, while 171 entries is 4104 bytes and goes
    /// to AllocateLargeBlock.
    /// </summary>
    internal static std.VectorBuffer* AllocateDfBuffer(
                std.EntryAllocator* b,
                ulong _Count)
    {
        // 768614336404564650 is the largest count whose product with 24 still fits in a ulong.
        // Anything larger would wrap to a small size, so ThrowLengthError is called first.
        if (_Count > 768614336404564650ul)
            Module1.ThrowLengthError();

        var _Size = _Count * 24;
        // Same size split as AllocateIntBuffer: 4096 bytes or more is a large block, and 0 gives
        // null.
        return (std.VectorBuffer*)((_Size >= 4096) ? Module1.AllocateLargeBlock(_Size) : ((_Size == 0) ? null : Module1.AllocateMemory(_Size)));
    }

    /// <summary>
    /// Allocates a 128-byte block, builds the buckets for p_pFile2DM in it, and stores the result
    /// in b. If AllocateMemory returns null, construction is skipped and b gets null. If
    /// construction throws, the finally block frees the block with the same size and the exception
    /// propagates, leaving b unwritten.
    /// </summary>
    internal static CXPN_File2DMHelper* InitFile2DMHelper(
                /*out*/ CXPN_File2DMHelper* b,
                CXU_File2DM* p_pFile2DM)
    {
        var mem = (XN_File2DMBuckets*)Module1.AllocateMemory(128);
        // Set only after construction returns, so the finally block can tell a throw from a normal
        // exit.
        bool constructed = false;
        XN_File2DMBuckets* buckets;
        try
        {
            // The value stored in b is what ConstructFile2DMBuckets returns, not mem itself.
            buckets = (mem == null) ? null : Module1.ConstructFile2DMBuckets(mem, p_pFile2DM);
            constructed = true;
        }
        finally
        {
            // Reached only when construction threw. A null mem skips the constructor and still
            // sets constructed, so it never comes here.
            if (!constructed)
                Module1.delete(mem, 128);
        }

        *(long*)b = (long)buckets;

        return b;
    }

    /// <summary>
    /// Destroys and frees the buckets that InitFile2DMHelper stored in b, then zeroes b. A null
    /// pointer is skipped, so a second call does nothing, and so does a call on a helper whose
    /// allocation failed.
    /// </summary>
    internal static void FreeFile2DMHelper(
                /*in*/ CXPN_File2DMHelper* b)
    {
        long* mem = (long*)*(long*)b;
        if ( mem != null)
        {
            // The contents are destroyed first, while the block is still valid for
            // ResetFile2DMBuckets to walk.
            Module1.ResetFile2DMBuckets((XN_File2DMBuckets*)mem);
            // The size 128 matches the allocation in InitFile2DMHelper.
            Module1.delete(mem, 128);
            *(long*)b = 0;
        }
    }

    /// <summary>
    /// Reads the IntervalTree2D behind b's handle. GetPointerTargetSafe does the same.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static IntervalTree2D GetPointerTarget(
                /*in*/ IntervalTreeHandle* b)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        return (IntervalTree2D)(handle.Target);
    }

    /// <summary>
    /// Identical to GetPointerTarget: the slot becomes a GCHandle, and its target is cast to
    /// IntervalTree2D.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static IntervalTree2D GetPointerTargetSafe(
                /*in*/ IntervalTreeHandle* b)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        return (IntervalTree2D)(handle.Target);
    }

    /// <summary>
    /// Writes t into b's existing handle without allocating. b must hold an allocated handle, or
    /// the Target setter throws InvalidOperationException.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static IntervalTreeHandle* SetPointerTarget(
                /*in,out*/ IntervalTreeHandle* b,
                /*in*/     IntervalTree2D t)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        handle.Target = t;
        return b;
    }

    /// <summary>
    /// Frees b's handle and zeroes the slot. The tree is not disposed, and only b stops keeping it
    /// alive.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void FreePointerHandle(
                /*in*/ IntervalTreeHandle* b)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        handle.Free();
        *(long*)b = 0;
    }

    /// <summary>
    /// Returns null when PendingValueHandle is null. Otherwise GCHandle.FromIntPtr rebuilds the
    /// handle from the stored value, and that GCHandle struct is returned boxed as a ValueType; its
    /// Target is not read here.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static System.ValueType GetPendingValue()
    {
        return ((Module1.PendingValueHandle != null) ? (System.ValueType)(System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(Module1.PendingValueHandle))) : null);
    }

    /// <summary>
    /// Clears PendingValueHandle before passing value on, so the old handle value is dropped before
    /// StorePendingValue receives the new one.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void SetPendingValue(object value)
    {
        Module1.PendingValueHandle = null;
        Module1.StorePendingValue(value);
    }

    /// <summary>
    /// True when GetInitLockObject returns an object. The scope and monitor helpers below use this
    /// to decide whether a lock exists.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasInitLock()
    {
        return Module1.GetInitLockObject() != null;
    }

    /// <summary>
    /// Opens one level of init scope. On the first entry, when no lock object exists yet, it
    /// creates one and restarts the count. Each call must be matched by one ExitInitScope.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void EnterInitScope()
    {
        if (!Module1.HasInitLock())
        {
            // The count restarts at 0 here, so the increment below makes it 1 for this first
            // entry.
            Module1.SetPendingValue(new object());
            Module1.InitRefCount = 0;
        }

        Module1.InitRefCount += 1;
    }

    /// <summary>
    /// Closes one level of init scope, and releases the lock when the last level closes. An extra
    /// call without a matching enter takes the count below 0, and the count then never returns to 0
    /// through this method.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ExitInitScope()
    {
        Module1.InitRefCount += -1;
        if (Module1.InitRefCount == 0)
        {
            Module1.ReleaseInitLock();
        }
    }

    /// <summary>
    /// Blocks until the current thread owns the init lock object's monitor. Re-entry on the same
    /// thread is allowed by Monitor. A null lock object makes Monitor.Enter throw
    /// ArgumentNullException, so TryEnterInitMonitor is used when the lock may not exist.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void EnterInitMonitor()
    {
        System.Threading.Monitor.Enter(Module1.GetInitLockObject());
    }

    /// <summary>
    /// Must run on the thread that entered. Otherwise Monitor.Exit throws
    /// SynchronizationLockException.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ExitInitMonitor()
    {
        System.Threading.Monitor.Exit(Module1.GetInitLockObject());
    }

    /// <summary>
    /// Enters the monitor only when a lock object exists, and reports whether it did, so the caller
    /// knows whether a later exit is owed.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryEnterInitMonitor()
    {
        var should_unlock = false;
        if (Module1.HasInitLock())
        {
            Module1.EnterInitMonitor();
            should_unlock = true;
        }

        return should_unlock;
    }

    /// <summary>
    /// Exits the monitor only when a lock object exists, and reports whether it did. It is meant to
    /// pair with a TryEnterInitMonitor that returned true.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryExitInitMonitor()
    {
        var should_unlock = false;
        if (Module1.HasInitLock())
        {
            Module1.ExitInitMonitor();
            should_unlock = true;
        }

        return should_unlock;
    }

    /// <summary>
    /// Opens an init scope, which creates the lock object if needed, and then reports whether a
    /// lock object is now present. The caller closes the scope with EndInitCheck.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool BeginInitCheck()
    {
        Module1.EnterInitScope();
        return Module1.HasInitLock();
    }

    /// <summary>
    /// Closes the scope opened by BeginInitCheck, which can release the lock when the count reaches
    /// 0.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void EndInitCheck()
    {
        Module1.ExitInitScope();
    }

    /// <summary>
    /// Sets up the process exit list. A 256-byte unmanaged block is allocated, its encoded address
    /// becomes both ExitListBegin and ExitListEnd, and the size is set to 32 entries. Returns 1
    /// when the set-up ran and 0 when BeginInitCheck reported no lock.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static int _initatexit_m()
    {
        bool should_initialize = true;
        int result = 0;

        // The set-up runs only when BeginInitCheck returns true.
        if (Module1.BeginInitCheck() == should_initialize)
        {
            // AllocHGlobal throws OutOfMemoryException when it fails, so no null check follows.
            System.IntPtr new_mem = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            // Stored encoded, so any code that walks the list must call DecodePointer first.
            Module1.ExitListBegin = (delegate*<void>*) Module1.EncodePointer(new_mem.ToPointer());
            // End equal to begin means the list holds zero entries.
            Module1.ExitListEnd = Module1.ExitListBegin;
            // Thirty-two eight-byte function pointers fill the 256 bytes in a 64-bit process.
            Module1.ExitListSize = 32;
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// Sets up the app-domain exit list the same way. Unlike _initatexit_m, it returns 1 whether or
    /// not the set-up ran.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static int _initatexit_app_domain()
    {
        bool should_initialize = true;

        if (Module1.BeginInitCheck() == should_initialize)
        {
            System.IntPtr new_mem = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            // Stored encoded, like ExitListBegin, and it must be decoded before use.
            Module1.__onexitbegin_app_domain = (delegate*<void>*) Module1.EncodePointer(new_mem.ToPointer());
            Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
            // The capacity matches 256 bytes divided by eight-byte entries.
            Module1.__exit_list_size_app_domain = 32;
        }
        // The result does not say whether the list was set up; callers cannot use it for that.
        return 1;
    }

    /// <summary>
    /// Always throws. The exception carries both the original load failure and the failure raised
    /// while cleaning up after it, so neither is lost.
    /// </summary>
    internal static void ThrowNestedLoadException(
                System.Exception inner_exception,
                System.Exception nested_exception)
    {
        throw new c.ModuleLoadExceptionHandlerException(
            "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n",
            inner_exception,
            nested_exception);
    }

    /// <summary>
    /// Always throws a load exception with only a message.
    /// </summary>
    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new c.ModuleLoadException(errorMessage);
    }

    /// <summary>
    /// Always throws a load exception that keeps the original exception as its inner exception.
    /// LoadModuleSafely uses this after any cleanup.
    /// </summary>
    internal static void ThrowModuleLoadExceptionWithInner(string errorMessage, System.Exception innerException)
    {
        throw new c.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Registers handler with the module uninitializer. RegisterUnloadEvents passes OnUnloadEvent
    /// through here.
    /// </summary>
    internal static void AddUninitializeHandler(System.EventHandler handler)
    {
        c.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Returns false when the stored native reason is 0 or 1, and true for any other value.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        uint dll_reason = __scrt_native_dllmain_reason;

        if (dll_reason == 0)
            return false;


        if (dll_reason == 1)
            return false;

        return true;
    }

    /// <summary>
    /// Ignores cookie and returns 0 on every call.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static int KeepCookieAlive(
                void* cookie)
    {
        System.GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so this is true in two cases. The first is when primary
    /// init is needed and not done. The second is when secondary init is needed, not done, and
    /// native startup is still uninitialized. Example: with primary done, secondary needed and not
    /// done, but native startup already begun, the result is false.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ShouldRunStartup()
    {
        return (IsPrimaryInitNeeded() && !Module1.PrimaryInitDone)
            || (IsSecondaryInitNeeded() && !Module1.SecondaryInitDone
                && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
    }

    /// <summary>
    /// Returns the StartupComplete flag unchanged.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsStartupComplete()
    {
        return Module1.StartupComplete;
    }

    /// <summary>
    /// Sets UnloadPending to 0, which makes OnUnloadEvent skip its work until the flag is raised
    /// again.
    /// </summary>
    internal static void ResetInitCounter()
    {
        Module1.UnloadPending = 0;
    }

    /// <summary>
    /// Clearing the signal lets the next qualifying OnUnloadEvent run its unload steps again.
    /// </summary>
    internal static void ResetUnloadSignal()
    {
        Module1.UnloadSignalled = 0;
    }

    /// <summary>
    /// Sets ExitInProgress back to false.
    /// </summary>
    internal static void ResetExitFlag()
    {
        Module1.ExitInProgress = false;
    }

    /// <summary>
    /// Resets ProgressTertiary to default(c.Progress).
    /// </summary>
    internal static void ResetProgressSecondary()
    {
        Module1.ProgressTertiary = default(c.Progress);
    }

    /// <summary>
    /// Resets ProgressPrimary to default(c.Progress).
    /// </summary>
    internal static void ResetProgressPrimary()
    {
        Module1.ProgressPrimary = default(c.Progress);
    }

    /// <summary>
    /// Resets ProgressQuaternary to default(c.Progress).
    /// </summary>
    internal static void ResetProgressQuaternary()
    {
        Module1.ProgressQuaternary = default(c.Progress);
    }

    /// <summary>
    /// Resets ProgressSecondary to default(c.Progress).
    /// </summary>
    internal static void ResetProgressTertiary()
    {
        Module1.ProgressSecondary = default(c.Progress);
    }

    /// <summary>
    /// Records the default-domain failure text in b, then calls InitializeDefaultDomain. Nothing is
    /// thrown here directly. If InitializeDefaultDomain throws, LoadModuleSafely's catch reads this
    /// text as the reason.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static void ThrowAppDomainInitFailure(
                c.LanguageSupport* b)
    {
        // The message must be set before the risky call, because the catch reads whatever text was
        // set last.
        Module1.SetFailureMessage((FailureMessageHandle*)b, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        Module1.InitializeDefaultDomain();
    }

    /// <summary>
    /// Sets the registration failure text and then subscribes OnUnloadEvent. If subscribing throws,
    /// this text is what LoadModuleSafely reports.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void RegisterUnloadEvents(
                c.LanguageSupport* b)
    {
        Module1.SetFailureMessage((FailureMessageHandle*)b, "The C++ module failed to load during registration for the unload events.\n");
        Module1.AddUninitializeHandler(
            new System.EventHandler(Module1.OnUnloadEvent));
    }

    /// <summary>
    /// Runs _app_exit_callback. OnUnloadEvent and ReleaseUnloadReference both call it after
    /// decrementing ModuleRefCount.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static void RunAppExitCallback()
    {
        Module1._app_exit_callback();
    }

    /// <summary>
    /// Runs _exit_callback and clears PrimaryInitDone. If native code was initialised, it then
    /// calls _cexit and sets the native startup state back to uninitialized. SecondaryInitDone is
    /// cleared last. cookie is not read, and 0 is always returned.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static int RunExitCleanup(
                /*in*/ void* cookie)
    {
        Module1._exit_callback();
        Module1.PrimaryInitDone = false;

        // The guard means _cexit runs at most once per initialisation, because NativeInitialised
        // is cleared right after it.
        if (Module1.NativeInitialised)
        {
            Module1._cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            Module1.NativeInitialised = false;
        }
        Module1.SecondaryInitDone = false;
        return 0;
    }

    /// <summary>
    /// Unload handler. It acts only while UnloadPending is non-zero, and only for the first caller
    /// that flips UnloadSignalled from 0 to 1. That caller drops one module reference, runs the app
    /// exit callback, and does last-module cleanup only if its decrement reached 0.
    /// </summary>
    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,
        System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void OnUnloadEvent(
                object sender,
                System.EventArgs e)
    {
        // Interlocked.Exchange returns the old value, so exactly one caller sees 0 even when
        // several unload events arrive at once.
        if ((Module1.UnloadPending != 0) && (System.Threading.Interlocked.Exchange(ref Module1.UnloadSignalled, 1) == 0))
        {
            // The decrement result is saved before the callback runs, so only the caller that took
            // the count to 0 does final cleanup, whatever the callback does.
            bool is_last_module_out = System.Threading.Interlocked.Decrement(ref Module1.ModuleRefCount) == 0;
            Module1.RunAppExitCallback();
            if (is_last_module_out)
            {
                Module1.CleanupLastModule();
            }
        }
    }

    /// <summary>
    /// Undoes the reference that LoadModuleSafely took when loading failed. It drops the count,
    /// runs the exit callback, and cleans up if this was the last module. Any exception raised here
    /// is rethrown together with inner_exception, so the original cause stays visible.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,
        System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void ReleaseUnloadReference(
                c.LanguageSupport* b,
                System.Exception inner_exception)
    {
        try
        {
            // Same last-one-out rule as OnUnloadEvent: only a decrement that lands on 0 leads to
            // CleanupLastModule.
            bool is_last_module_out =
            System.Threading.Interlocked.Decrement(ref Module1.ModuleRefCount) == 0;
            Module1.RunAppExitCallback();
            if (is_last_module_out)
            {
                Module1.CleanupLastModule();
            }
        }
        catch (System.Exception nested_exception)
        {
            // Wraps both exceptions instead of letting the nested one replace the original.
            Module1.ThrowNestedLoadException(inner_exception, nested_exception);
        }
    }

    /// <summary>
    /// Gives b's first eight bytes a handle with a null target. SetFailureMessage later writes
    /// strings into that handle.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static c.LanguageSupport* InitLanguageSupportHandle(
                /*out*/ c.LanguageSupport* b)
    {
        Module1.InitFailureMessageHandle((FailureMessageHandle*)b);
        return b;
    }

    /// <summary>
    /// Frees the failure-message handle in b and zeroes it. GetFailureMessage must not be called on
    /// b afterward.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static void FreeLanguageSupportHandle(
                c.LanguageSupport* b)
    {
        Module1.FreeFailureMessageHandle((FailureMessageHandle*)b);
    }

    /// <summary>
    /// Loads the module and turns any failure into a load exception. It first records a general
    /// failure text and takes one module reference, then runs InitializeModule. On failure it
    /// returns the reference if one was taken and throws with the last recorded text and the
    /// original exception.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState,
        System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static void LoadModuleSafely(
                c.LanguageSupport* b)
    {
        bool unload_callback_registered = false;

        // Prepares the constrained region so that the finally block below is ready to run before
        // the try is entered.
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            Module1.SetFailureMessage((FailureMessageHandle*)b, "The C++ module failed to load.\n");

            // An empty try with the work in its finally block: inside a constrained region a
            // finally cannot be cut off by a thread abort, so the count and the flag change
            // together.
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                System.Threading.Interlocked.Increment(ref Module1.ModuleRefCount);
                // Records that a reference was taken, so the catch knows whether it has one to
                // return.
                unload_callback_registered = true;
            }

            // The stages inside InitializeModule, such as ThrowAppDomainInitFailure and
            // RegisterUnloadEvents, set their own failure text before doing their work.
            Module1.InitializeModule(b);
        }
        catch (System.Exception inner_exception)
        {
            // The reference is returned only if it was taken. If the increment never happened,
            // nothing is released.
            if (unload_callback_registered)
            {
                Module1.ReleaseUnloadReference(b, inner_exception);
            }

            // The message is whatever was set last before the throw. Example: a failure while
            // subscribing to unload events reports the registration text, not the general one.
            Module1.ThrowModuleLoadExceptionWithInner(GetFailureMessage((FailureMessageHandle*)b), inner_exception);
        }
    }

    /// <summary>
    /// Reads the current failure text from b's handle. The cast throws InvalidCastException if the
    /// target is not a string, and a null target gives null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static string GetFailureMessage(
                /*in*/ FailureMessageHandle* b)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        return (string)(handle.Target);
    }

    /// <summary>
    /// Writes t into b's existing handle without allocating. b must have been set up by
    /// InitFailureMessageHandle, or the Target setter throws InvalidOperationException.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static FailureMessageHandle* SetFailureMessage(
                /*out,*/ FailureMessageHandle* b,
                /*in*/ string t)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        handle.Target = t;
        return b;
    }

    /// <summary>
    /// Frees b's handle and zeroes the slot, after which b cannot carry messages until it is set up
    /// again.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void FreeFailureMessageHandle(
                /*in*/ FailureMessageHandle* b)
    {
        var nintMem = new System.IntPtr(*(long*)b);
        var handle = (System.Runtime.InteropServices.GCHandle)nintMem;
        handle.Free();
        *(long*)b = 0;
    }

    /// <summary>
    /// Allocates a handle with a null target, so the first SetFailureMessage has a handle to write
    /// into.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static FailureMessageHandle* InitFailureMessageHandle(
                /*out*/ FailureMessageHandle* b)
    {
        var nintMem = System.Runtime.InteropServices.GCHandle.Alloc(null);
        var ptr = (System.IntPtr)nintMem;
        *(long*)b = (long)ptr;
        return b;
    }

    /// <summary>
    /// Returns the handle of the module that defines c.ThisModule. ResolveMethodPointer resolves
    /// tokens against this module.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    internal static System.ModuleHandle GetThisModuleHandle()
    {
        return typeof(c.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// The value passed in is a metadata token carried in a function-pointer parameter. It is cut
    /// to int, resolved in this module to a method handle, and that method's native entry address
    /// is returned as a callable pointer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static delegate*<void*> ResolveMethodPointer(
                delegate*<void*> methodToken)
    {
        var moduleHandle = Module1.GetThisModuleHandle();
        // Only the low 32 bits are kept, which is the full width of a metadata token. A token that
        // does not name a method in this module makes ResolveMethodHandle throw.
        var methodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
        // GetFunctionPointer gives the address the runtime uses to call the method, which is then
        // typed as a void* returning function pointer.
        System.IntPtr methodPtr = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)methodPtr.ToPointer();
    }
}
