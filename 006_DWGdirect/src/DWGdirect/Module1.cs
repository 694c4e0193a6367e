/*
 * Bridges managed code to native drawing, raster, string and ATL structures, mostly by treating a
 * native wrapper as one 64-bit slot that is read or written through a long pointer. The delete,
 * DeleteArray and Free* routines send releases to odrxFree, while the Release* and Destroy*
 * routines cast to a base type and hand the object to ReleaseRxObject, DestroyOdError or a similar
 * call. Reference-counted list buffers keep their header 16 bytes before the element data that the
 * list slot points at, so the list helpers subtract 16 from the slot to reach it. Module start-up
 * and shutdown share static flags: Initialize raises ModuleRefCount, Cleanup and DomainUnload
 * lower it, and whichever lowers it to zero runs CleanupLastModule.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading;
using System.Runtime.ConstrainedExecution;
using CADConnect;
using CADConnect.Helpers;
using CADConnect.DWGdirect;
using ATL;
using b;

internal partial class Module1
{
	/// <summary>
	/// Null pointers are ignored and any other pointer goes straight to odrxFree. The sized and
	/// nothrow overloads below do the same and ignore their extra arguments, so every form of
	/// delete or DeleteArray ends in the same odrxFree call.
	/// </summary>
	internal unsafe static void delete(void* p)
	{
		if (p != null)
		{
			Module1.odrxFree(p);
		}
	}

	internal unsafe static void DeleteArray(void* p)
	{
		if (p != null)
		{
			Module1.odrxFree(p);
		}
	}

	internal unsafe static void* @new(ulong size, std.nothrow_t* __unnamed001)
	{
		return @new(size);
	}

	/// <summary>
	/// Array form of the same pattern: count is forwarded to AllocateArrayMemory and the nothrow
	/// tag is dropped.
	/// </summary>
	internal unsafe static void* NewArray(ulong count, std.nothrow_t* __unnamed001)
	{
		return AllocateArrayMemory(count);
	}

	internal unsafe static void DeleteArray(void* ptr, std.nothrow_t* __unnamed001)
	{
		if (ptr != null)
		{
			Module1.odrxFree(ptr);
		}
	}

	internal unsafe static void delete(void* ptr, std.nothrow_t* __unnamed001)
	{
		if (ptr != null)
		{
			Module1.odrxFree(ptr);
		}
	}

	internal unsafe static void delete(void* p, ulong __unnamed001)
	{
		if (p != null)
		{
			Module1.odrxFree(p);
		}
	}

	internal unsafe static void DeleteArray(void* p, ulong __unnamed001)
	{
		if (p != null)
		{
			Module1.odrxFree(p);
		}
	}

	internal unsafe static void delete(void* ptr, ulong s, std.nothrow_t* __unnamed002)
	{
		if (ptr != null)
		{
			Module1.odrxFree(ptr);
		}
	}

	internal unsafe static void DeleteArray(void* ptr, ulong s, std.nothrow_t* __unnamed002)
	{
		if (ptr != null)
		{
			Module1.odrxFree(ptr);
		}
	}

	/// <summary>
	/// Lazily creates a single module object. On the first call the handle value is passed to
	/// CreateModuleObject and the caller's handle slot is then zeroed. Later calls return the
	/// cached pointer and leave hModule untouched.
	/// </summary>
	internal unsafe static OdRxModule* odrxCreateModuleObject(HINSTANCE__** hModule)
	{
		if (Module1.ModuleObject == null)
		{
			Module1.ModuleObject = (OdRxModule*)Module1.CreateModuleObject(*(long*)hModule);
			*(long*)hModule = 0L;
		}
		return Module1.ModuleObject;
	}

	/// <summary>
	/// Reports a fixed version through four out parameters. Nothing is read from them, and all four
	/// pointers must be writable.
	/// </summary>
	internal unsafe static void odrxGetAPIVersion(int* nMajorVersion, int* nMinorVersion, int* nMajorBuildVersion, int* nMinorBuildVersion)
	{
		*nMajorVersion = 19;
		*nMinorVersion = 8;
		*nMajorBuildVersion = 0;
		*nMinorBuildVersion = 0;
	}

	/// <summary>
	/// Only nulls the cached pointer, so the next odrxCreateModuleObject call builds a fresh
	/// object. The previous object is not released by this method.
	/// </summary>
	internal unsafe static void deleteModuleObject()
	{
		Module1.ModuleObject = null;
	}

	/// <summary>
	/// The block keeps its image pointer in its first 8 bytes. This method and the Const variant
	/// return that pointer without touching any reference count.
	/// </summary>
	internal unsafe static OdExGiRasterImage* GetRasterImage(NativeBlock134* e)
	{
		return (OdExGiRasterImage*)(*(long*)e);
	}

	internal unsafe static OdExGiRasterImage* GetRasterImageConst(NativeBlock134* e)
	{
		return (OdExGiRasterImage*)(*(long*)e);
	}

	/// <summary>
	/// The slot points at the first element, so the buffer header lies 16 bytes earlier. That
	/// header address is what ReleaseUIntArrayBuffer receives.
	/// </summary>
	internal unsafe static void ReleaseGroupList(OdGroupList* e)
	{
		Module1.ReleaseUIntArrayBuffer(*(long*)e - 16L);
	}

	[SpecialName]
	internal unsafe static OdGroupList* AssignGroupList(OdGroupList* e, OdGroupList* source)
	{
		// Copies the data pointer first, then adds a reference on the buffer header 16 bytes
		// before it, so both lists now count toward that buffer.
		long num = *(long*)source;
		*(long*)e = num;
		Module1.AddBufferRef(num - 16L);
		return e;
	}

	internal unsafe static OdGiRasterImage* GetRasterHandleImage(RasterHandle* e)
	{
		return (OdGiRasterImage*)(*(long*)e);
	}

	internal unsafe static OdGiRasterImage* GetRasterHandleImageConst(RasterHandle* e)
	{
		return (OdGiRasterImage*)(*(long*)e);
	}

	/// <summary>
	/// Zeroes the slot first so AssignRasterHandle sees an empty handle, then assigns the object
	/// taken from pObject's first 8 bytes.
	/// </summary>
	internal unsafe static RasterHandle* InitRasterHandle(RasterHandle* e, OdBaseObjectPtr* pObject)
	{
		*(long*)e = 0L;
		Module1.AssignRasterHandle(e, *(long*)pObject);
		return e;
	}

	internal unsafe static RasterHandle* InitRasterHandle(RasterHandle* e)
	{
		*(long*)e = 0L;
		return e;
	}

	/// <summary>
	/// Adds the reference on the source buffer before releasing the target's own buffer. When both
	/// lists already share one buffer, the reverse order could drop its count to zero and free it
	/// before the copy. With this order the count goes up, then down, and the buffer survives.
	/// </summary>
	internal unsafe static OdSliceList* AssignSliceList(OdSliceList* e, OdSliceList* source)
	{
		Module1.AddBufferRef(*(long*)source - 16L);
		Module1.ReleaseByteArrayBuffer(*(long*)e - 16L);
		*(long*)e = *(long*)source;
		return e;
	}

	internal unsafe static byte* GetSliceListItem(OdSliceList* e, uint index)
	{
		// fsf receives the list and index before the address is formed. The item address is the
		// data pointer plus index bytes, so index 5 gives data + 5.
		Module1.fsf(e, index);
		return (byte*)((long)(ulong)index + *(long*)e);
	}

	internal unsafe static byte* GetSliceListData(OdSliceList* e)
	{
		return (byte*)(*(long*)e);
	}

	internal unsafe static byte* GetSliceListDataConst(OdSliceList* e)
	{
		return (byte*)(*(long*)e);
	}

	internal unsafe static void ReleaseSliceListRange(OdSliceList* e)
	{
		byte* pDestination = Module1.GetSliceListBeginPointer(e);
		// The begin pointer is read first, but fse receives the end pointer ahead of the begin
		// pointer.
		Module1.fse(e, Module1.GetSliceListEndPointer(e), pDestination);
	}

	internal unsafe static void FreeSliceBuffer(void* p)
	{
		Module1.odrxFree(p);
	}

	/// <summary>
	/// Passes the header itself, cast to OdRefCounter, to AddBufferRef. No 16-byte adjustment is
	/// applied because e already points at the header.
	/// </summary>
	internal unsafe static void ReleaseGroupBuffer(OdGroupList.Buffer* e)
	{
		Module1.AddBufferRef((OdRefCounter*)e);
	}

	/// <summary>
	/// Stores the raw object pointer in the handle slot, and no reference is added.
	/// InitRasterImageBlock, InitStringIOHandle and both file buffer handle initialisers follow the
	/// same rule.
	/// </summary>
	internal unsafe static SwappedImageHandle* InitSwappedImageHandle(SwappedImageHandle* e, OdGiSwappedRBImage* pObject, OdRxObjMod __unnamed001)
	{
		*(long*)e = (long)pObject;
		return e;
	}

	internal unsafe static void FreeSwappedImage(void* p)
	{
		Module1.odrxFree(p);
	}

	internal unsafe static void FreeRasterBlock(void* p)
	{
		Module1.odrxFree(p);
	}

	internal unsafe static NativeBlock134* InitRasterImageBlock(NativeBlock134* e, OdExGiRasterImage* pObject, OdRxObjMod __unnamed001)
	{
		*(long*)e = (long)pObject;
		return e;
	}

	/// <summary>
	/// Inverse of the element pointer: steps back 16 bytes from the data to the buffer header.
	/// </summary>
	internal unsafe static OdGroupList.Buffer* GetGroupBuffer(OdGroupList* e)
	{
		return (OdGroupList.Buffer*)(*(long*)e - 16L);
	}

	internal unsafe static uint* GetGroupData(OdGroupList* e)
	{
		return (uint*)(*(long*)e);
	}

	internal unsafe static OdGiRasterImage* GetRasterHandlePointer(RasterHandle* e)
	{
		return (OdGiRasterImage*)(*(long*)e);
	}

	internal unsafe static byte* GetSliceListPointer(OdSliceList* e)
	{
		return (byte*)(*(long*)e);
	}

	internal unsafe static byte* GetSliceListBegin(OdSliceList* e)
	{
		return Module1.GetSliceListBeginPointer(e);
	}

	internal unsafe static byte* GetSliceListEnd(OdSliceList* e)
	{
		return Module1.GetSliceListEndPointer(e);
	}

	internal unsafe static void ReleaseRxObjectA(RxObjectHandleA* e)
	{
		Module1.ReleaseRxObject((OdRxObject*)e);
	}

	internal unsafe static void ReleaseRasterModule(ExRasterModule* e)
	{
		Module1.ReleaseRxObject((OdRxObject*)e);
	}

	internal unsafe static void ReleaseRxObjectB(RxObjectHandleB* e)
	{
		Module1.ReleaseRxObject((OdRxObject*)e);
	}

	internal unsafe static void ReleaseSwappedImage(OdGiSwappedRBImage* e)
	{
		Module1.ReleaseRxObject((OdRxObject*)e);
	}

	internal unsafe static void ReleaseRasterImageHolder(RasterImageHolder* e)
	{
		Module1.DestroyExGiRasterImage((OdExGiRasterImage*)e);
	}

	internal unsafe static OdRxRasterServices* GetRasterServices(OdRxRasterServices* e)
	{
		return e;
	}

	internal unsafe static void ReleaseRasterServices(OdRxRasterServices* e)
	{
		Module1.ReleaseRxObject((OdRxObject*)e);
	}

	internal unsafe static OdRxModule* GetModule(OdRxModule* e)
	{
		return e;
	}

	internal unsafe static void ReleaseModule(OdRxModule* e)
	{
		Module1.ReleaseRxObject((OdRxObject*)e);
	}

	internal unsafe static void FreeModuleObject(void* p)
	{
		Module1.odrxFree(p);
	}

	internal unsafe static void FreeUIntBuffer(void* p)
	{
		Module1.odrxFree(p);
	}

	internal unsafe static void FreeCharBuffer(void* p)
	{
		Module1.odrxFree(p);
	}

	internal unsafe static void ConstructUInt(uint* A_0, uint A_1)
	{
	}

	/// <summary>
	/// Copies the 4-byte value through int pointers, which moves the same bits as a uint copy.
	/// </summary>
	internal unsafe static void AssignUInt(uint* pElement, uint* value)
	{
		*(int*)pElement = *(int*)value;
	}

	internal unsafe static void MoveUInts(uint* pDestination, uint* pSource, uint numElements)
	{
		// memmove keeps overlapping ranges correct. The byte count is formed in 64 bits, so
		// numElements of 4294967295 gives 17179869180 bytes instead of wrapping.
		Module1.memmove((void*)pDestination, (void*)pSource, (ulong)numElements * 4UL);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsGroupListShared(OdGroupList* e)
	{
		// A count above 1 means another list still holds the buffer, as happens right after
		// AssignGroupList. A count of 1 means this list is the only holder.
		return Module1.GetBufferRefCount(*(long*)e - 16L) > 1;
	}

	internal unsafe static void CopyBytes(byte* pDestination, byte* pSource, uint numElements)
	{
		Module1.memmove((void*)pDestination, (void*)pSource, (ulong)numElements);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsExtendedApp()
	{
		return true;
	}

	internal unsafe static ushort GetStringChar(OdString* e, int charIndex)
	{
		return Module1.GetOdStringCharAt(e, charIndex);
	}

	/// <summary>
	/// Input stubs: GetInputChar yields 0 and GetCommandChars yields false, whatever object is
	/// passed.
	/// </summary>
	internal unsafe static uint GetInputChar(OdEdBaseIO* e)
	{
		return 0U;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetCommandChars(OdEdBaseIO* e)
	{
		return false;
	}

	/// <summary>
	/// The editor exception types share the OdError layout at their start, so destroying and
	/// assigning them is delegated to the OdError routines through a pointer cast.
	/// </summary>
	internal unsafe static void DestroyOtherInput(OdEdOtherInput* e)
	{
		Module1.DestroyOdError((OdError*)e);
	}

	[SpecialName]
	internal unsafe static OdEdOtherInput* AssignOtherInput(OdEdOtherInput* e, OdEdOtherInput* A_0)
	{
		Module1.AssignOdError((OdError*)e, (OdError*)A_0);
		return e;
	}

	[SpecialName]
	internal unsafe static OdEdCancel* AssignCancel(OdEdCancel* e, OdEdCancel* A_0)
	{
		Module1.AssignOdError((OdError*)e, (OdError*)A_0);
		return e;
	}

	[SpecialName]
	internal unsafe static OdEdException* AssignEdException(OdEdException* e, OdEdException* A_0)
	{
		Module1.AssignOdError((OdError*)e, (OdError*)A_0);
		return e;
	}

	internal unsafe static void DestroyCancel(OdEdCancel* e)
	{
		Module1.DestroyOdError((OdError*)e);
	}

	internal unsafe static void DestroyEdException(OdEdException* e)
	{
		Module1.DestroyOdError((OdError*)e);
	}

	internal unsafe static uint GetStringIOCharType(ExStringIO* e)
	{
		return 0U;
	}

	internal unsafe static void ReleaseBaseIO(OdEdBaseIO* e)
	{
		Module1.ReleaseRxObject((OdRxObject*)e);
	}

	/// <summary>
	/// The parser's state begins with an OdString, so both destroying it and testing it for
	/// emptiness reuse the OdString routines.
	/// </summary>
	internal unsafe static void DestroyInputParser(ExEdInputParser* e)
	{
		Module1.DestroyOdString((OdString*)e);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsInputParserEmpty(ExEdInputParser* e)
	{
		return Module1.IsOdStringEmpty((OdString*)e);
	}

	internal unsafe static void InitStringIO(ExStringIO* e, OdString* @string)
	{
	}

	internal unsafe static ExStringIO* GetStringIO(StringIOHandle* e)
	{
		return (ExStringIO*)(*(long*)e);
	}

	internal unsafe static void FreeStringIO(void* p)
	{
		Module1.odrxFree(p);
	}

	internal unsafe static StringIOHandle* InitStringIOHandle(StringIOHandle* e, ExStringIO* pObject, OdRxObjMod __unnamed001)
	{
		*(long*)e = (long)pObject;
		return e;
	}

	internal unsafe static void FreeMessageBuffer(void* p)
	{
		Module1.odrxFree(p);
	}

	/// <summary>
	/// Forwards every argument unchanged to FormatMessageW, so lpBuffer is treated as a
	/// wide-character buffer.
	/// </summary>
	internal unsafe static uint FormatMessage(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, char* lpBuffer, uint nSize, sbyte** Arguments)
	{
		return Module1.FormatMessageW(dwFlags, lpSource, dwMessageId, dwLanguageId, lpBuffer, nSize, Arguments);
	}

	internal unsafe static char* GetStringChars(OdString* e)
	{
		return (char*)Module1.GetOdStringBuffer(e);
	}

	internal unsafe static void ReleaseServiceObject(SystemServicesObject* e)
	{
		Module1.ReleaseRxObject((OdRxObject*)e);
	}

	internal unsafe static void DestroyFileNotFound(OdError_FileNotFound* e)
	{
		Module1.DestroyOdError((OdError*)e);
	}

	[SpecialName]
	internal unsafe static OdError_FileNotFound* AssignFileNotFound(OdError_FileNotFound* e, OdError_FileNotFound* A_0)
	{
		Module1.AssignOdError((OdError*)e, (OdError*)A_0);
		return e;
	}

	[SpecialName]
	internal unsafe static OdError_FileException* AssignFileException(OdError_FileException* e, OdError_FileException* A_0)
	{
		Module1.AssignOdError((OdError*)e, (OdError*)A_0);
		return e;
	}

	internal unsafe static void FreeServiceObject(void* p)
	{
		Module1.odrxFree(p);
	}

	internal unsafe static void FreeServiceObjectArray(void* p)
	{
		Module1.odrxFree(p);
	}

	internal unsafe static long Time64(long* _Time)
	{
		return Module1._time64(_Time);
	}

	internal unsafe static void ReleaseSystemServices(OdRxSystemServices* e)
	{
		Module1.ReleaseRxObject((OdRxObject*)e);
	}

	internal unsafe static void ReleaseSystemServicesImpl(RxSystemServicesImpl* e)
	{
		Module1.ReleaseRxObject((OdRxObject*)e);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsUnicodeString(OdString* ws)
	{
		return !Module1.IsOdStringAnsi(ws);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool isRxFSPath(OdString* path)
	{
		// ANSI strings are tested through their ANSI buffer and all other strings through the wide
		// buffer, so no conversion is needed before the path test.
		if (!Module1.IsOdStringAnsi(path))
		{
			return Module1.IsRxFSPathWide(Module1.GetOdStringBuffer(path));
		}
		return Module1.IsRxFSPathAnsi(Module1.GetOdStringAnsiBuffer(path));
	}

	internal unsafe static OdResult GetEnvVar(RxSystemServicesImpl* e, OdString* varName, OdString* value)
	{
		// The variable name is passed as wide characters. A null result from _wgetenv means the
		// variable is not set.
		ushort* ptr = (ushort*)Module1._wgetenv((char*)Module1.GetOdStringBuffer(varName));
		if (ptr == null)
		{
			// A missing variable returns a non-eOk result and leaves value as it was.
			return (OdResult)26;
		}
		Module1.AssignOdStringChars(value, ptr);
		return OdResult.eOk;
	}

	internal unsafe static WriteFileBufHandle* InitWriteFileBufHandle(WriteFileBufHandle* e, OdWrFileBuf* pObject, OdRxObjMod __unnamed001)
	{
		*(long*)e = (long)pObject;
		return e;
	}

	internal unsafe static ReadFileBufHandle* InitReadFileBufHandle(ReadFileBufHandle* e, OdRdFileBuf* pObject, OdRxObjMod __unnamed001)
	{
		*(long*)e = (long)pObject;
		return e;
	}

	internal unsafe static OdBaseFileBuf* GetFileBuf(FileBufHandle* e)
	{
		return (OdBaseFileBuf*)(*(long*)e);
	}

	/// <summary>
	/// Same shape as InitRasterHandle: zero the slot, then let AssignFileBufHandle take the pointer
	/// from pObject's first 8 bytes.
	/// </summary>
	internal unsafe static FileBufHandle* InitFileBufHandle(FileBufHandle* e, OdBaseObjectPtr* pObject)
	{
		*(long*)e = 0L;
		Module1.AssignFileBufHandle(e, *(long*)pObject);
		return e;
	}

	internal static int HRESULT_FROM_WIN32(uint x)
	{
		uint result;
		// The signed test treats zero and any value with the top bit set as non-positive, and
		// those pass through unchanged.
		if ((int)x <= 0)
		{
			result = x;
		}
		else
		{
			// Any other code keeps its low 16 bits and has 2147942400 ORed in. For example, x = 5
			// gives 2147942405, which reads as -2147024891 once cast to int.
			result = ((x & 65535U) | 2147942400U);
		}
		return (int)result;
	}

	internal unsafe static int SafeMultiply(uint* piResult, uint iLeft, uint iRight)
	{
		// The product is formed in 64 bits so overflow can be seen. For example, 70000 * 70000 =
		// 4900000000 exceeds 4294967295, so the failure code is returned and *piResult is not
		// written.
		ulong num = (ulong)iLeft * (ulong)iRight;
		if (num > 4294967295UL)
		{
			return -2147024362;
		}
		*piResult = (uint)num;
		return 0;
	}

	/// <summary>
	/// Raises the exception with no arguments: the argument count is 0 and the argument pointer is
	/// null.
	/// </summary>
	internal unsafe static void AtlRaiseException(uint dwExceptionCode, uint dwExceptionFlags)
	{
		Module1.RaiseException(dwExceptionCode, dwExceptionFlags, 0U, null);
	}

	internal static void AtlThrow(int hr)
	{
		// Exactly one HRESULT is sent to AfxThrowMemoryException. Every other value reaches
		// AfxThrowOleException.
		if (hr == -2147024882)
		{
			Module1.AfxThrowMemoryException();
		}
		Module1.AfxThrowOleException(hr);
	}

	internal unsafe static void ConstructCriticalSection(CComCriticalSection* e)
	{
	}

	/// <summary>
	/// Returns 0 on success. On failure, the Win32 error from GetLastError is converted by the same
	/// rule as HRESULT_FROM_WIN32, so a positive error code comes back as a negative HRESULT.
	/// </summary>
	internal unsafe static int InitCriticalSection(CComCriticalSection* e)
	{
		int result = 0;
		if (Module1.InitializeCriticalSectionEx((_RTL_CRITICAL_SECTION*)e, 0U, 0U) == 0)
		{
			uint lastError = Module1.GetLastError();
			uint result2;
			if ((int)lastError <= 0)
			{
				result2 = lastError;
			}
			else
			{
				result2 = ((lastError & 65535U) | 2147942400U);
			}
			result = (int)result2;
		}
		return result;
	}

	/// <summary>
	/// Returns 0 after deleting the section. The section must have been set up by
	/// InitCriticalSection first.
	/// </summary>
	internal unsafe static int TermCriticalSection(CComCriticalSection* e)
	{
		Module1.DeleteCriticalSection((_RTL_CRITICAL_SECTION*)e);
		return 0;
	}

	/// <summary>
	/// A null BSTR yields null. Otherwise a new BSTR is allocated from the stored pointer with
	/// SysStringByteLen bytes, so the copy keeps the byte length, embedded nulls included.
	/// </summary>
	internal unsafe static char* CopyBstr(CComBSTR* e)
	{
		ulong num = (ulong)(*(long*)e);
		if (num == 0UL)
		{
			return null;
		}
		if (num != 0UL)
		{
			return Module1.SysAllocStringByteLen(*(long*)e, Module1.SysStringByteLen(num));
		}
		return Module1.SysAllocStringByteLen(0L, 0U);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsBstrNull(CComBSTR* e)
	{
		return *(long*)e == 0L;
	}

	internal unsafe static int CopyVariant(CComVariant* e, tagVARIANT* pSrc)
	{
		return Module1.VariantCopy((tagVARIANT*)e, pSrc);
	}

	/// <summary>
	/// Stores the manager pointer in the first 8 bytes of the nil-string data.
	/// </summary>
	internal unsafe static void SetNilStringManager(CNilStringData* e, IAtlStringMgr* pMgr)
	{
		*(long*)e = (long)pMgr;
	}

	[SpecialName]
	internal unsafe static CFileTimeSpan* AssignFileTimeSpan(CFileTimeSpan* e, CFileTimeSpan* span)
	{
		*(long*)e = *(long*)span;
		return e;
	}

	internal static int _AfxInitManaged()
	{
		return 0;
	}

	/// <summary>
	/// Returns e without copying anything from dcSrc.
	/// </summary>
	[SpecialName]
	internal unsafe static CDumpContext* AssignDumpContext(CDumpContext* e, CDumpContext* dcSrc)
	{
		return e;
	}

	[SpecialName]
	internal unsafe static CHandle* MoveAssignHandle(CHandle* e, CHandle* h)
	{
		// Reads the source handle before clearing it, then stores it in e, so ownership moves from
		// h to e. If e and h are the same object, the value is read, cleared and written back, so
		// the handle is kept.
		void* pCppObject = (void*)(*(long*)h);
		*(long*)h = 0L;
		*(long*)e = (long)pCppObject;
		return e;
	}

	internal unsafe static void AttachHandle(CHandle* e, void* h)
	{
		*(long*)e = (long)h;
	}

	/// <summary>
	/// Returns the stored handle and leaves the slot zero, so the caller now owns the handle.
	/// </summary>
	internal unsafe static void* DetachHandle(CHandle* e)
	{
		long num = *(long*)e;
		*(long*)e = 0L;
		return (void*)num;
	}

	internal unsafe static CAtlReleaseManagedClassFactories* GetReleaseManagedClassFactories(CAtlReleaseManagedClassFactories* e)
	{
		return e;
	}

	/// <summary>
	/// Each RegisterExitNN registers the matching ExitCallbackNN through _atexit_m, and each
	/// InvokeExitCleanupNN just calls gcv.
	/// </summary>
	internal unsafe static void RegisterExit01()
	{
		Module1._atexit_m((delegate*<void>)(&Module1.ExitCallback01));
	}

	internal unsafe static IAtlStringMgr* GetStringMgr(CAtlStringMgr* e)
	{
		return (IAtlStringMgr*)e;
	}

	internal static void LockStringMgrClass()
	{
	}

	internal unsafe static void InitStringMgr(CAtlStringMgr* e)
	{
	}

	/// <summary>
	/// Calls gcv and returns e unchanged.
	/// </summary>
	internal unsafe static ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* InitStringMgrStaticInitializer(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* e)
	{
		Module1.gcv();
		return e;
	}

	internal unsafe static void InvokeExitCleanup01()
	{
		Module1.gcv();
	}

	internal unsafe static int SafeAdd(ulong* ptResult, ulong tLeft, ulong tRight)
	{
		// Overflow is caught without wrapping by comparing tRight with the room left above tLeft.
		// For example, tLeft = ulong.MaxValue - 3 with tRight = 5 leaves room 3 < 5, so the
		// failure code is returned and *ptResult is untouched.
		if (ulong.MaxValue - tLeft < tRight)
		{
			return -2147024362;
		}
		*ptResult = tLeft + tRight;
		return 0;
	}

	/// <summary>
	/// Every InitTraceCategory overload returns e unchanged and ignores the name.
	/// </summary>
	internal unsafe static TraceCategory01* InitTraceCategory(TraceCategory01* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory02* InitTraceCategory(TraceCategory02* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory03* InitTraceCategory(TraceCategory03* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory04* InitTraceCategory(TraceCategory04* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory05* InitTraceCategory(TraceCategory05* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory06* InitTraceCategory(TraceCategory06* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory07* InitTraceCategory(TraceCategory07* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory08* InitTraceCategory(TraceCategory08* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory09* InitTraceCategory(TraceCategory09* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory10* InitTraceCategory(TraceCategory10* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory11* InitTraceCategory(TraceCategory11* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory12* InitTraceCategory(TraceCategory12* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory13* InitTraceCategory(TraceCategory13* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory14* InitTraceCategory(TraceCategory14* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory15* InitTraceCategory(TraceCategory15* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory16* InitTraceCategory(TraceCategory16* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory17* InitTraceCategory(TraceCategory17* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory18* InitTraceCategory(TraceCategory18* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory19* InitTraceCategory(TraceCategory19* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory20* InitTraceCategory(TraceCategory20* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory21* InitTraceCategory(TraceCategory21* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory22* InitTraceCategory(TraceCategory22* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static TraceCategory23* InitTraceCategory(TraceCategory23* e, char* pszCategoryName)
	{
		return e;
	}

	internal unsafe static int SafeMultiply(ulong* ptResult, ulong tLeft, ulong tRight)
	{
		// A zero left operand is handled first, both because the product is 0 and because the
		// check below divides by tLeft.
		if (tLeft == 0UL)
		{
			*ptResult = 0UL;
			return 0;
		}
		// Dividing the maximum by tLeft gives the largest allowed right operand. For example,
		// tLeft = 4 allows tRight up to 4611686018427387903.
		if (ulong.MaxValue / tLeft < tRight)
		{
			return -2147024362;
		}
		*ptResult = tLeft * tRight;
		return 0;
	}

	internal unsafe static int SafeAdd(int* ptResult, int tLeft, int tRight)
	{
		// Same room test against int.MaxValue. For example, tLeft = 2147483640 with tRight = 10
		// leaves room 7 < 10, so the failure code is returned.
		if (2147483647 - tLeft < tRight)
		{
			return -2147024362;
		}
		*ptResult = tLeft + tRight;
		return 0;
	}

	internal unsafe static void DestroyAtlTraceObject(AtlTraceObject* e)
	{
		Module1.ReleaseAtlTraceObject(e);
	}

	internal static int AlignUp(int n, uint nAlign)
	{
		// Rounds n up to a multiple of nAlign by adding nAlign - 1 and masking off the low bits,
		// which works only when nAlign is a power of two. For example, n = 13 with nAlign = 8
		// gives 20 & ~7 = 16, and n = 16 stays 16.
		return n + (int)nAlign - 1 & ~((int)nAlign - 1);
	}

	internal unsafe static int SafeAdd(uint* ptResult, uint tLeft, uint tRight)
	{
		// tLeft = 4294967290 with tRight = 10 leaves room 5 < 10, so the failure code is returned.
		// Otherwise the sum is stored through an int pointer, which keeps the same bits.
		if (uint.MaxValue - tLeft < tRight)
		{
			return -2147024362;
		}
		*(int*)ptResult = (int)(tLeft + tRight);
		return 0;
	}

	internal unsafe static void RegisterExit02()
	{
		Module1._atexit_m((delegate*<void>)(&Module1.ExitCallback02));
	}

	internal unsafe static void InvokeExitCleanup02()
	{
		Module1.gcv();
	}

	/// <summary>
	/// Destroys the object, then uses flag bits to decide on freeing. With bit 1 clear, the object
	/// is only destroyed. With bit 1 set and bit 4 clear, memory goes through FreeTransparency.
	/// With both bits set, the sized delete with 4 is used, so A_0 = 5 takes that path. e is
	/// returned in every case.
	/// </summary>
	internal unsafe static void* DeleteTransparency(OdCmTransparency* e, uint A_0)
	{
		Module1.DestroyTransparency(e);
		if ((A_0 & 1U) != 0U)
		{
			if ((A_0 & 4U) == 0U)
			{
				Module1.FreeTransparency((void*)e);
			}
			else
			{
				Module1.delete((void*)e, 4UL);
			}
		}
		return (void*)e;
	}

	/// <summary>
	/// Same flag rules as DeleteTransparency, with FreeGeEntity and a sized delete of 8.
	/// </summary>
	internal unsafe static void* DeleteCircArc(OdGeCircArc3d* e, uint A_0)
	{
		Module1.DestroyGeEntity((OdGeEntity3d*)e);
		if ((A_0 & 1U) != 0U)
		{
			if ((A_0 & 4U) == 0U)
			{
				Module1.FreeGeEntity((void*)e);
			}
			else
			{
				Module1.delete((void*)e, 8UL);
			}
		}
		return (void*)e;
	}

	internal unsafe static void DestroyCircArc(OdGeCircArc3d* e)
	{
		Module1.DestroyGeEntity((OdGeEntity3d*)e);
	}

	internal unsafe static void DestroyCurve(OdGeCurve3d* e)
	{
		Module1.DestroyGeEntity((OdGeEntity3d*)e);
	}

	/// <summary>
	/// Builds the handle by running ConstructSystemServices on the same memory viewed as
	/// CadHandleB, the type that ToCadHandleB casts it to.
	/// </summary>
	internal unsafe static CADConnect.CadHandleA* ConstructCadHandle(CADConnect.CadHandleA* e)
	{
		Module1.ConstructSystemServices((CadHandleB*)e);
		return e;
	}

	/// <summary>
	/// Only bit 1 is checked: when set, a sized delete of 8 follows the release; when clear, only
	/// the release runs. DeleteOdDbObjectPtr, DeleteOdDbDatabasePtr, DeleteRxObjectPtr and
	/// DeleteOdDbObjectIteratorPtr follow the same rule.
	/// </summary>
	internal unsafe static void* DeleteNativeBlock102(NativeBlock102* e, uint A_0)
	{
		Module1.ReleaseSymbolTableIterator(e);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)e, 8UL);
		}
		return (void*)e;
	}

	internal unsafe static void* DeleteOdDbObjectPtr(OdDbObjectPtr* e, uint A_0)
	{
		Module1.ReleaseObjectPtr(e);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)e, 8UL);
		}
		return (void*)e;
	}

	internal unsafe static void* DeleteOdDbDatabasePtr(OdDbDatabasePtr* e, uint A_0)
	{
		Module1.ReleaseDatabasePtr(e);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)e, 8UL);
		}
		return (void*)e;
	}

	internal unsafe static void* DeleteRxObjectPtr(OdRxObjectPtr* e, uint A_0)
	{
		Module1.ReleaseRxObjectPtr(e);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)e, 8UL);
		}
		return (void*)e;
	}

	internal unsafe static void RegisterExit03()
	{
		Module1._atexit_m((delegate*<void>)(&Module1.ExitCallback03));
	}

	internal unsafe static void InvokeExitCleanup03()
	{
		Module1.gcv();
	}

	/// <summary>
	/// Both overloads pass the OdString's wide buffer to MarshalingHelper.PtrToStringUni, and the
	/// second also passes len.
	/// </summary>
	internal unsafe static string OdStringToStringUni(OdString* odstr)
	{
		return MarshalingHelper.PtrToStringUni(Module1.GetOdStringBuffer(odstr));
	}

	internal unsafe static string OdStringToStringUni(OdString* odstr, int len)
	{
		return MarshalingHelper.PtrToStringUni(Module1.GetOdStringBuffer(odstr), len);
	}

	internal unsafe static void RegisterExit04()
	{
		Module1._atexit_m((delegate*<void>)(&Module1.ExitCallback04));
	}

	internal unsafe static void InvokeExitCleanup04()
	{
		Module1.gcv();
	}

	internal unsafe static void RegisterExit05()
	{
		Module1._atexit_m((delegate*<void>)(&Module1.ExitCallback05));
	}

	internal unsafe static void InvokeExitCleanup05()
	{
		Module1.gcv();
	}

	internal unsafe static void RegisterExit06()
	{
		Module1._atexit_m((delegate*<void>)(&Module1.ExitCallback06));
	}

	internal unsafe static void InvokeExitCleanup06()
	{
		Module1.gcv();
	}

	internal unsafe static void DestroyOleDataObject(COleDataObject* e)
	{
		Module1.ReleaseOleDataObject(e);
	}

	/// <summary>
	/// Both derived blocks are viewed as an object iterator pointer and released through
	/// ReleaseObjectIterator.
	/// </summary>
	internal unsafe static void DestroyDerivedBlockA(CADConnect.DWGdirect.DerivedBlockA* e)
	{
		Module1.ReleaseObjectIterator((OdDbObjectIteratorPtr*)e);
	}

	internal unsafe static void DestroyDerivedBlockB(CADConnect.DWGdirect.DerivedBlockB* e)
	{
		Module1.ReleaseObjectIterator((OdDbObjectIteratorPtr*)e);
	}

	internal unsafe static OdRxClass* GetDwgClassMapDesc()
	{
		return Module1.oddbDwgClassMapDesc(72);
	}

	/// <summary>
	/// Both methods treat the variant value as a VariantValueHandle and delegate to its init and
	/// destroy routines.
	/// </summary>
	internal unsafe static void InitVariantValue(OdRxVariantValue* e, OdRxVariant* pVariant)
	{
		Module1.InitVariantValueHandle((VariantValueHandle*)e, pVariant);
	}

	internal unsafe static void DestroyVariantValue(OdRxVariantValue* e)
	{
		Module1.DestroyVariantValueHandle((VariantValueHandle*)e);
	}

	internal unsafe static CadHandleB* ToCadHandleB(CADConnect.CadHandleA* e)
	{
		return (CadHandleB*)e;
	}

	internal unsafe static void* DeleteOdDbObjectIteratorPtr(OdDbObjectIteratorPtr* e, uint A_0)
	{
		Module1.ReleaseObjectIterator(e);
		if ((A_0 & 1U) != 0U)
		{
			Module1.delete((void*)e, 8UL);
		}
		return (void*)e;
	}

	internal unsafe static void RegisterExit07()
	{
		Module1._atexit_m((delegate*<void>)(&Module1.ExitCallback07));
	}

	internal unsafe static void InvokeExitCleanup07()
	{
		Module1.gcv();
	}

	internal unsafe static void RegisterExit08()
	{
		Module1._atexit_m((delegate*<void>)(&Module1.ExitCallback08));
	}

	internal unsafe static void InvokeExitCleanup08()
	{
		Module1.gcv();
	}

	internal unsafe static void RegisterExit09()
	{
		Module1._atexit_m((delegate*<void>)(&Module1.ExitCallback09));
	}

	internal unsafe static void InvokeExitCleanup09()
	{
		Module1.gcv();
	}

	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		// Carries both exceptions: innerException is the failure that started cleanup, and
		// nestedException is the one raised during cleanup, which may be null.
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		int result;
		// The reason is compared as unsigned, so only values above 1 return true, and 0 and 1
		// return false.
		if ((ulong)Module1.__scrt_native_dllmain_reason > 1UL)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	/// <summary>
	/// Returns 0 for any cookie, and the cookie is not read.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static int DefaultDomainCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	[SecuritySafeCritical]
	internal static bool IsNativeInitializationNeeded()
	{
		int result;
		// Initialisation is needed when the primary stage is required and not yet done. It is also
		// needed when the secondary stage is required, not done, and native start-up is still
		// uninitialized. NativeExitCallback clears these flags, so after it runs this method can
		// report true again.
		if (Module1.IsPrimaryInitNeeded() && !Module1.PrimaryInitDone || (Module1.IsSecondaryInitNeeded() && !Module1.SecondaryInitDone && Module1.__scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInitialized()
	{
		return Module1.StartupComplete;
	}

	/// <summary>
	/// Zeroing UnloadPending makes DomainUnload do nothing. Zeroing UnloadSignalled through
	/// ResetExitFlag lets the first-caller gate in DomainUnload open once more.
	/// </summary>
	internal static void ResetRegistrationFlag()
	{
		Module1.UnloadPending = 0;
	}

	internal static void ResetExitFlag()
	{
		Module1.UnloadSignalled = 0;
	}

	internal static void ResetNativeFlag()
	{
		Module1.ExitInProgress = false;
	}

	/// <summary>
	/// The four progress markers A to D are each returned to Progress.Nothing by their own reset
	/// method.
	/// </summary>
	internal static void ResetProgressA()
	{
		Module1.ProgressA = Progress.Nothing;
	}

	internal static void ResetProgressB()
	{
		Module1.ProgressB = Progress.Nothing;
	}

	internal static void ResetProgressC()
	{
		Module1.ProgressC = Progress.Nothing;
	}

	internal static void ResetProgressD()
	{
		Module1.ProgressD = Progress.Nothing;
	}

	[SecuritySafeCritical]
	internal unsafe static void InitializeDefaultAppDomain(LanguageSupport* e)
	{
		// The message is set before the work, so any ModuleLoadException built afterwards from
		// GetErrorMessage names this stage.
		Module1.SetErrorMessage((HandleCell*)e, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		Module1.InitializeDefaultDomain();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void InitializeUninitializer(LanguageSupport* e)
	{
		Module1.SetErrorMessage((HandleCell*)e, "The C++ module failed to load during registration for the unload events.\n");
		// Same pattern: set the stage message, then add DomainUnload as an unload handler.
		Module1.RegisterModuleUninitializer(new EventHandler(Module1.DomainUnload));
	}

	[SecurityCritical]
	internal static void CallAppExit()
	{
		Module1._app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callback first, then clears the primary flag. _cexit runs only when native
	/// start-up had completed, after which the state returns to uninitialized. The secondary flag
	/// is cleared last, and the method always returns 0.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int NativeExitCallback(void* cookie)
	{
		Module1._exit_callback();
		Module1.PrimaryInitDone = false;
		if (Module1.NativeInitialised)
		{
			Module1._cexit();
			Module1.__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			Module1.NativeInitialised = false;
		}
		Module1.SecondaryInitDone = false;
		return 0;
	}

	[PrePrepareMethod]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void DomainUnload(object A_0, EventArgs A_1)
	{
		// Acts only when an unload is pending. The Interlocked exchange lets only the first caller
		// through, even if the event fires twice or on several threads. That caller lowers
		// ModuleRefCount and runs the application exit callback, and if the count reached zero it
		// also runs CleanupLastModule.
		if (Module1.UnloadPending != 0 && Interlocked.Exchange(ref Module1.UnloadSignalled, 1) == 0)
		{
			bool flag = Interlocked.Decrement(ref Module1.ModuleRefCount) == 0;
			Module1.CallAppExit();
			if (flag)
			{
				Module1.CleanupLastModule();
			}
		}
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void Cleanup(LanguageSupport* e, Exception innerException)
	{
		// Undoes Initialize's reference increment. Any exception thrown here is rethrown wrapped
		// together with innerException, so the caller sees both the load failure and the cleanup
		// failure.
		try
		{
			bool flag = Interlocked.Decrement(ref Module1.ModuleRefCount) == 0;
			Module1.CallAppExit();
			if (flag)
			{
				Module1.CleanupLastModule();
			}
		}
		catch (Exception exception)
		{
			Module1.ThrowNestedModuleLoadException(innerException, exception);
		}
		catch
		{
			// The bare catch covers throws that are not Exception objects and passes null as the
			// nested exception.
			Module1.ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// The cell given to AllocExitHandle here is the same one SetErrorMessage and GetErrorMessage
	/// later use, and DestroyLanguageSupport hands it to FreeExitHandle.
	/// </summary>
	[SecurityCritical]
	internal unsafe static LanguageSupport* ConstructLanguageSupport(LanguageSupport* e)
	{
		Module1.AllocExitHandle((HandleCell*)e);
		return e;
	}

	[SecurityCritical]
	internal unsafe static void DestroyLanguageSupport(LanguageSupport* e)
	{
		Module1.FreeExitHandle((HandleCell*)e);
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void Initialize(LanguageSupport* e)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			Module1.SetErrorMessage((HandleCell*)e, "The C++ module failed to load.\n");
			// The increment runs in the finally of an empty try inside a constrained region, so a
			// thread abort cannot fall between the increment and setting flag. flag then tells the
			// handlers whether a matching Cleanup decrement is owed.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref Module1.ModuleRefCount);
				flag = true;
			}
			// Whatever message was set last, by this method or by a stage inside InitializeModule,
			// is the one reported if loading fails.
			Module1.InitializeModule(e);
		}
		catch (Exception exception)
		{
			// Cleanup runs only if the increment happened. The load exception is then thrown with
			// the current stage message and the original exception.
			if (flag)
			{
				Module1.Cleanup(e, exception);
			}
			Module1.ThrowModuleLoadException(Module1.GetErrorMessage((HandleCell*)e), exception);
		}
		catch
		{
			if (flag)
			{
				Module1.Cleanup(e, null);
			}
			Module1.ThrowModuleLoadException(Module1.GetErrorMessage((HandleCell*)e), null);
		}
	}

	[SecuritySafeCritical]
	internal unsafe static string GetErrorMessage(HandleCell* e)
	{
		// The cell's first 8 bytes hold a GCHandle as an IntPtr. Converting a zero value throws,
		// so the cell must hold a live handle before either accessor runs.
		IntPtr value = new IntPtr(*(long*)e);
		GCHandle gchandle = (GCHandle)value;
		return (string)gchandle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static HandleCell* SetErrorMessage(HandleCell* e, string t)
	{
		IntPtr value = new IntPtr(*(long*)e);
		GCHandle gchandle = (GCHandle)value;
		// Replaces the handle's target in place, so the same GCHandle is reused for each stage
		// message.
		gchandle.Target = t;
		return e;
	}
}
