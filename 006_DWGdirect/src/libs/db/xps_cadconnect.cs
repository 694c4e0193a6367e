/*
 * Gathers small static helpers over raw native memory, read and written through typed pointers,
 * with no state of their own. Most reference wrappers keep one pointer-sized value in their first
 * 8 bytes, which the getters read and the clear methods zero. Counted buffers are reached 16 bytes
 * below their stored pointer, where the add-reference, release and count calls work. The
 * allocators split byte requests at 4096 between @new and fcu, return null for zero, and need the
 * matching deallocator to get the same element count. An ordered tree keyed by uint uses 48-byte
 * nodes with the value 32 bytes in, and raster helpers derive colour channel shifts and scale
 * factors from bit masks.
 */
using System;

internal partial class Module1
{

    /// <summary>
    /// The body is empty, so a call has no effect.
    /// </summary>
    internal static void oda_noop()
    {
    }
    /// <summary>
    /// Returns 9223372036854775807, the largest signed 64-bit value.
    /// </summary>
    internal static long GetMaxLong()
    {
        return long.MaxValue;
    }
    /// <summary>
    /// Passes self straight to __ExceptionPtrDestroy without reading it first.
    /// </summary>
    internal static unsafe void DestroyExceptionPtr(std.exception_ptr* self)
    {
        __ExceptionPtrDestroy(self);
    }
    /// <summary>
    /// Copies through __ExceptionPtrCopy, then returns self so assignments can be chained.
    /// </summary>
    internal static unsafe std.exception_ptr* CopyAssignExceptionPtr(std.exception_ptr* self, std.exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy(self, _Rhs);
        return self;
    }
    /// <summary>
    /// Ignores _Size and hands back _Where unchanged: the caller supplies the storage, so nothing
    /// is allocated and the size is not checked.
    /// </summary>
    internal static unsafe void* PlacementAllocate(ulong _Size, void* _Where)
    {
        return _Where;
    }
    /// <summary>
    /// Copies one signed byte from _Right into _Left.
    /// </summary>
    internal static unsafe void AssignSbyte(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }
    /// <summary>
    /// Returns at once; nothing is released.
    /// </summary>
    internal static unsafe void ReleaseContainerBase0(std._Container_base0* self)
    {
        return;
    }
    /// <summary>
    /// Zeros the first 8 bytes of self and never reads other, so the result starts empty instead of
    /// taking other's content.
    /// </summary>
    internal static unsafe std._Container_base12* ClearContainerBase12(std._Container_base12* self, std._Container_base12* other)
    {
        *(long*)self = (long)0L;
        return self;
    }
    /// <summary>
    /// With a null _Parent, self is left as it was; otherwise only the parent's first 8 bytes are
    /// copied into self.
    /// </summary>
    internal static unsafe void InitIteratorFromContainer(std._Iterator_base12* self, std._Container_base12* _Parent)
    {
        if (_Parent != null)
        {
            *(long*)self = *(long*)_Parent;
        }
    }
    /// <summary>
    /// Returns _Count unchanged.
    /// </summary>
    internal static ulong PassThroughCount(ulong _Count)
    {
        return _Count;
    }
    internal static unsafe void* AllocateBytes(ulong _Bytes)
    {
        return @new(_Bytes);
    }
    /// <summary>
    /// Treats the mutex storage as a Win32 critical section, which must be initialized before
    /// anyone enters it; DeleteMutex undoes this on the same address.
    /// </summary>
    internal static unsafe OdMutex* InitMutex(OdMutex* self)
    {
        InitializeCriticalSection((_RTL_CRITICAL_SECTION*)self);
        return self;
    }
    /// <summary>
    /// Call once, after the last use of the critical section that InitMutex set up at this address.
    /// </summary>
    internal static unsafe void DeleteMutex(OdMutex* self)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
    }
    /// <summary>
    /// Passes self to gvi, then returns self for chaining.
    /// </summary>
    internal static unsafe OdString* ResetString(OdString* self)
    {
        gvi(self);
        return self;
    }
    /// <summary>
    /// Writes zero into the stored object pointer; the object it pointed to gets no call here.
    /// </summary>
    internal static unsafe OdBaseObjectPtr* ClearObjectPtr(OdBaseObjectPtr* self)
    {
        *(long*)self = (long)0L;
        return self;
    }
    /// <summary>
    /// Stores pSource as the raw 8-byte value with no other call, so no reference count changes
    /// here.
    /// </summary>
    internal static unsafe OdBaseObjectPtr* SetObjectPtr(OdBaseObjectPtr* self, OdRxObject* pSource)
    {
        *(long*)self = (long)pSource;
        return self;
    }
    /// <summary>
    /// True only when the stored 8-byte value is zero.
    /// </summary>
    internal static unsafe bool IsObjectPtrNull(OdBaseObjectPtr* self)
    {
        return *(long*)self == (long)0L;
    }
    /// <summary>
    /// Reads the stored 8-byte value and returns it as an object pointer; ReadObjectPtr does the
    /// same.
    /// </summary>
    internal static unsafe OdRxObject* GetObjectFromPtr(OdRxObjectPtr* self)
    {
        return (OdRxObject*)*(long*)self;
    }
    internal static unsafe OdRxObject* ReadObjectPtr(OdRxObjectPtr* self)
    {
        return (OdRxObject*)*(long*)self;
    }
    /// <summary>
    /// FreeOdrx, FreeOdrxBlock, FreeOdrxMemory and FreeOdrxBuffer all forward p unchanged to
    /// odrxFree.
    /// </summary>
    internal static unsafe void FreeOdrx(void* p)
    {
        odrxFree(p);
    }
    internal static unsafe void FreeOdrxBlock(void* p)
    {
        odrxFree(p);
    }
    /// <summary>
    /// Moves the colour as one 4-byte int, so the whole value is copied in a single store.
    /// </summary>
    internal static unsafe OdCmEntityColor* AssignEntityColor(OdCmEntityColor* self, OdCmEntityColor* color)
    {
        *(int*)self = *(int*)color;
        return self;
    }
    /// <summary>
    /// Copies the 4-byte transparency value as one int.
    /// </summary>
    internal static unsafe OdCmTransparency* AssignTransparency(OdCmTransparency* self, OdCmTransparency* transparency)
    {
        *(int*)self = *(int*)transparency;
        return self;
    }
    /// <summary>
    /// Copies all 8 bytes of the handle as one long.
    /// </summary>
    internal static unsafe OdDbHandle* AssignDbHandle(OdDbHandle* self, OdDbHandle* value)
    {
        *(long*)self = *(long*)value;
        return self;
    }
    /// <summary>
    /// Returns self without reading other, so nothing is copied.
    /// </summary>
    internal static unsafe std.NativeCopyOperand* AssignEj(std.NativeCopyOperand* self, std.NativeCopyOperand* other)
    {
        return self;
    }
    /// <summary>
    /// Returns the 8-byte value at the start of the grip data as an untyped pointer.
    /// </summary>
    internal static unsafe void* GetGripDataPointer(OdDbGripData* self)
    {
        return (void*)*(long*)self;
    }
    /// <summary>
    /// Both host-app callbacks here discard their arguments and return.
    /// </summary>
    internal static unsafe void HostAppNotify(ExHostAppServices* self, sbyte* name, OdString* value)
    {
        return;
    }
    internal static unsafe void SetProgressMeter(ExHostAppServices* self, OdDbHostAppProgressMeter* pProgressMeter)
    {
        return;
    }
    /// <summary>
    /// Reads the manager pointer held in the reference's first slot.
    /// </summary>
    internal static unsafe OdHatchPatternManager* GetHatchPatternManager(HatchPatternRef* self)
    {
        return (OdHatchPatternManager*)*(long*)self;
    }
    internal static unsafe OdHatchPatternManager* ReadHatchPatternManager(HatchPatternRef* self)
    {
        return (OdHatchPatternManager*)*(long*)self;
    }
    internal static unsafe HatchPatternRef* AssignHatchPatternRef(HatchPatternRef* self, HatchPatternRef* pObject)
    {
        // Passes self and pObject's raw value to eyx; unlike AssignRxClassRef, self is not zeroed
        // first.
        eyx(self, *(long*)pObject);
        return self;
    }
    /// <summary>
    /// Zeros the slot; the previous manager gets no call here.
    /// </summary>
    internal static unsafe HatchPatternRef* ClearHatchPatternRef(HatchPatternRef* self)
    {
        *(long*)self = (long)0L;
        return self;
    }
    internal static unsafe OdModelerGeometryCreator* GetModelerGeometryCreator(ModelerGeometryRef* self)
    {
        return (OdModelerGeometryCreator*)*(long*)self;
    }
    internal static unsafe void ReleaseSharedData(SharedHandle* self)
    {
        // The stored value sits 16 bytes past the block that ReleaseSharedBuffer gets; a stored
        // 0x1010 hands over 0x1000.
        ReleaseSharedBuffer(*(long*)self - 16L);
    }
    internal static unsafe SharedHandle* AssignSharedData(SharedHandle* self, SharedHandle* source)
    {
        // The raw handle is copied first, then AddBufferRef is called on the block 16 bytes below
        // it, so source and self share one counted block.
        long handle = *(long*)source;
        *(long*)self = handle;
        AddBufferRef((OdRefCounter*)(handle - 16L));
        return self;
    }
    internal static unsafe OdDbDatabasePtr* AssignDatabaseRef(OdDbDatabasePtr* self, OdDbDatabasePtr* pObject)
    {
        // Passes self and the raw database pointer held by pObject to ezo.
        ezo(self, *(long*)pObject);
        return self;
    }
    /// <summary>
    /// Zeros the database slot; nothing else is called.
    /// </summary>
    internal static unsafe OdDbDatabasePtr* ClearDatabaseRef(OdDbDatabasePtr* self)
    {
        *(long*)self = (long)0L;
        return self;
    }
    /// <summary>
    /// Reads the stream pointer held in the first slot; ReadStreamBufRef, ReadStreamBufHandle and
    /// ReadStreamBufData do the same.
    /// </summary>
    internal static unsafe OdStreamBuf* GetStreamBuf(StreamBufRef* self)
    {
        return (OdStreamBuf*)*(long*)self;
    }
    internal static unsafe OdRxDictionary* GetRxDictionary(DictionaryRef* self)
    {
        return (OdRxDictionary*)*(long*)self;
    }
    internal static unsafe OdRxClass* GetRxClass(ClassRef* self)
    {
        return (OdRxClass*)*(long*)self;
    }
    internal static unsafe ClassRef* AssignRxClassRef(ClassRef* self, OdRxObjectPtr* pObject)
    {
        *(long*)self = (long)0L;
        // Self is zeroed on the line before, so fac receives an empty slot along with pObject's
        // raw value.
        fac(self, *(long*)pObject);
        return self;
    }
    /// <summary>
    /// The three string destructors below have empty bodies.
    /// </summary>
    internal static unsafe void DestroyStringBase(std.StringBase* self)
    {
        return;
    }
    internal static unsafe void DestroyStringIterBase(std.StringIterBase* self)
    {
        return;
    }
    internal static unsafe void DestroyStringHolder(std.StringHolder* self)
    {
        return;
    }
    internal static unsafe OdHatchPatternManager* GetHatchPatternManagerRef(HatchPatternRef* self)
    {
        return (OdHatchPatternManager*)*(long*)self;
    }
    internal static unsafe OdGiMaterialTexture* GetMaterialTexture(MaterialTextureRef* self)
    {
        return (OdGiMaterialTexture*)*(long*)self;
    }
    internal static unsafe OdGiVariant* GetGiVariant(VariantRef* self)
    {
        return (OdGiVariant*)*(long*)self;
    }
    /// <summary>
    /// Calls AddBufferRef on self directly: self is already the block, so no 16-byte adjustment is
    /// made.
    /// </summary>
    internal static unsafe void ReleaseSharedDataBlock(SharedHandle.Buffer* self)
    {
        AddBufferRef((OdRefCounter*)self);
    }
    internal static unsafe SharedHandle.Buffer* GetSharedDataBlock(SharedHandle* self)
    {
        // Subtracts 16 from the stored value, giving the same block address that ReleaseSharedData
        // and AssignSharedData work on.
        return (SharedHandle.Buffer*)(*(long*)self - 16L);
    }
    internal static unsafe OdDbStub** GetDbStubPointer(SharedHandle* self)
    {
        // Uses the stored value itself, without the 16-byte adjustment, as the start of an array
        // of stub pointers.
        return (OdDbStub**)*(long*)self;
    }
    internal static unsafe OdDbDatabase* GetDatabase(OdDbDatabasePtr* self)
    {
        return (OdDbDatabase*)*(long*)self;
    }
    internal static unsafe OdDbDatabase* ReadDatabaseRef(OdDbDatabasePtr* self)
    {
        return (OdDbDatabase*)*(long*)self;
    }
    internal static unsafe OdResBuf* GetResBuf(ResBufRef* self)
    {
        return (OdResBuf*)*(long*)self;
    }
    internal static unsafe OdStreamBuf* ReadStreamBufRef(StreamBufRef* self)
    {
        return (OdStreamBuf*)*(long*)self;
    }
    internal static unsafe OdRxModule* GetRxModule(ModuleRef* self)
    {
        return (OdRxModule*)*(long*)self;
    }
    internal static unsafe OdRxDictionary* ReadRxDictionary(DictionaryRef* self)
    {
        return (OdRxDictionary*)*(long*)self;
    }
    internal static unsafe void DestroyStringBuffer(std.StringHolder.StringBuffer* self)
    {
    }
    /// <summary>
    /// Returns self without reading _Al; no allocator state is copied.
    /// </summary>
    internal static unsafe std.VectorAllocator* InitVectorAllocator(std.VectorAllocator* self, std.VectorAllocator* _Al)
    {
        return self;
    }
    /// <summary>
    /// This and the cast and read helpers below reinterpret one address as another type; no offset
    /// is added, so both views start at the same byte.
    /// </summary>
    internal static unsafe std.StringHolder* CastJkToJm(std.StringBase* self)
    {
        return (std.StringHolder*)self;
    }
    internal static unsafe std.StringHolder* ReadJkAsJm(std.StringBase* self)
    {
        return (std.StringHolder*)self;
    }
    internal static unsafe std.VectorAllocator* CastJkToJu(std.StringBase* self)
    {
        return (std.VectorAllocator*)self;
    }
    internal static unsafe std.VectorAllocator* ReadJkAsJu(std.StringBase* self)
    {
        return (std.VectorAllocator*)self;
    }
    internal static unsafe void DestroyJkBase(std.StringBase* self)
    {
        return;
    }
    internal static unsafe ulong GetMaxSize(std.SizeTraits* self)
    {
        // Returns long.MaxValue widened to ulong, not the ulong.MaxValue that GetMaxSizeJu
        // returns.
        return long.MaxValue;
    }
    internal static unsafe ulong* MaxPointer(ulong* _Left, ulong* _Right)
    {
        ulong* result;
        // Equal values return _Left; for example, 5 and 5 give _Left, while 3 and 7 give _Right.
        if (*_Left >= *_Right)
        {
            result = _Left;
        }
        else
        {
            result = _Right;
        }
        return result;
    }
    internal static unsafe sbyte* AllocateVectorStorage(std.VectorAllocator* self, ulong _Count)
    {
        void* memory;
        // Sizes of 4096 bytes or more go to fcu, sizes from 1 to 4095 go to @new, and zero returns
        // null without allocating; _Count is a byte count because each element is one byte.
        if (_Count >= 4096ul)
        {
            memory = fcu(_Count);
        }
        else if (_Count != 0ul)
        {
            memory = @new(_Count);
        }
        else
        {
            memory = null;
        }
        return (sbyte*)memory;
    }
    internal static unsafe void DeallocateVectorStorage(std.VectorAllocator* self, sbyte* _Ptr, ulong _Count)
    {
        // fcd receives _Count as the byte size, the same count AllocateVectorStorage was given for
        // this block.
        fcd(_Ptr, _Count);
    }
    internal static unsafe OdError_InvalidIndex* CopyAssignInvalidIndexError(OdError_InvalidIndex* self, OdError_InvalidIndex* other)
    {
        // Copies through AssignOdError on the base-error view of both objects.
        AssignOdError((OdError*)self, (OdError*)other);
        return self;
    }
    internal static unsafe void DestroyJx(std.VectorBaseX* self)
    {
        return;
    }
    internal static unsafe void DestroyJy(std.VectorBaseY* self)
    {
        return;
    }
    internal static unsafe void DestroyJz(std.VectorBaseZ* self)
    {
        return;
    }
    /// <summary>
    /// Takes no action on any of the count elements.
    /// </summary>
    internal static unsafe void DestroyDbStubArray(OdDbStub** items, uint count)
    {
        return;
    }
    internal static unsafe void DestroyJzBuffer(std.VectorBaseZ.VectorBuffer* self)
    {
        return;
    }
    internal static unsafe std.WideStringAllocator* InitEvFromAlloc(std.WideStringAllocator* self, std.WideStringAllocator* _Al)
    {
        return self;
    }
    internal static unsafe std.VectorBaseZ* CastJxToJz(std.VectorBaseX* self)
    {
        return (std.VectorBaseZ*)self;
    }
    internal static unsafe std.VectorBaseZ* ReadJxAsJz(std.VectorBaseX* self) {
        return (std.VectorBaseZ*)self;
    }
    internal static unsafe std.WideStringAllocator* CastJxToEv(std.VectorBaseX* self)
    {
        return (std.WideStringAllocator*)self;
    }
    internal static unsafe std.StringHolder* CastJlToJm(std.StringIterBase* self)
    {
        return (std.StringHolder*)self;
    }
    internal static unsafe std.StringHolder* ReadJlAsJm(std.StringIterBase* self) {
        return (std.StringHolder*)self;
    }
    internal static unsafe std.VectorAllocator* CastJlToJu(std.StringIterBase* self)
    {
        return (std.VectorAllocator*)self;
    }
    internal static unsafe std.VectorAllocator* ReadJlAsJu(std.StringIterBase* self) {
        return (std.VectorAllocator*)self;
    }
    internal static unsafe ulong GetMaxSizeJu(std.VectorAllocator* allocator)
    {
        // Reports ulong.MaxValue, while the wide-string allocator reports long.MaxValue.
        return ulong.MaxValue;
    }
    internal static unsafe char* AllocateWideStorage(std.WideStringAllocator* self, ulong _Count)
    {
        ulong bytes;
        // Two bytes per char; 100 chars become 200 bytes.
        bytes = _Count * 2ul;
        // Counts above long.MaxValue would wrap when doubled, so the byte size is set to
        // ulong.MaxValue and that value goes to fcu.
        if (~((UInt64)1ul << 63) < _Count)
        {
            bytes = ulong.MaxValue;
        }
        else if (bytes < 4096ul)
        {
            void* memory;
            // Zero chars return null rather than allocating zero bytes.
            if (bytes != 0ul)
            {
                memory = @new(bytes);
            }
            else
            {
                memory = null;
            }
            return (char*)memory;
        }
        return (char*)fcu(bytes);
    }
    internal static unsafe void DeallocateWideStorage(std.WideStringAllocator* self, char* _Ptr, ulong _Count)
    {
        // _Count is a char count, doubled here to get the byte size handed to fcd.
        fcd(_Ptr, _Count * 2ul);
    }
    /// <summary>
    /// Copies one 16-bit UTF-16 unit as a ushort.
    /// </summary>
    internal static unsafe void AssignWideChar(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }
    internal static unsafe std.VectorBaseZ* CastJyToJz(std.VectorBaseY* self)
    {
        return (std.VectorBaseZ*)self;
    }
    internal static unsafe std.VectorBaseZ* ReadJyAsJz(std.VectorBaseY* self) {
        return (std.VectorBaseZ*)self;
    }
    internal static unsafe std.WideStringAllocator* CastJyToEv(std.VectorBaseY* self)
    {
        return (std.WideStringAllocator*)self;
    }
    internal static unsafe ulong GetMaxSizeEv(std.WideStringAllocator* allocator)
    {
        // Evaluates to long.MaxValue, the same bound past which AllocateWideStorage saturates its
        // byte size.
        return ~((UInt64)1ul << 63);
    }
    internal static unsafe std.WideStringAllocator* ReadJxAsEv(std.VectorBaseX* self) {
        return (std.WideStringAllocator*)self;
    }
    internal static unsafe void ReleaseJx(std.VectorBaseX* self)
    {
        return;
    }
    internal static unsafe ulong GetMaxSizeIc(std.SizeTraitsIc* self)
    {
        // One less than long.MaxValue.
        return ~((UInt64)1ul << 63) - 1;
    }
    internal static unsafe std.WideStringAllocator* ReadJyAsEv(std.VectorBaseY* self) {
        return (std.WideStringAllocator*)self;
    }
    internal static unsafe ulong* MinPointer(ulong* _Left, ulong* _Right)
    {
        ulong* result;
        // As in MaxPointer, equal values return _Left; for 3 and 7 this returns _Right only when
        // *_Right is smaller, so here it gives _Left.
        if (*_Right >= *_Left)
        {
            result = _Left;
        }
        else
        {
            result = _Right;
        }
        return result;
    }
    internal static unsafe sbyte* ForwardSbytePtr(sbyte* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe sbyte** ForwardSbytePtrPtr(sbyte** _Val)
    {
        return _Val;
    }
    internal static unsafe void DestroyVectorPtrSlot(std.VectorAllocator* allocator, sbyte** _Ptr)
    {
        return;
    }
    internal static unsafe void AssignVectorPtrSlot(std.VectorAllocator* allocator, sbyte** _Ptr, sbyte** value)
    {
        *(long*)_Ptr = *(long*)value;
    }
    internal static unsafe void* AllocateBytesChecked(ulong _Bytes)
    {
        // Same 4096-byte split as AllocateVectorStorage, without an allocator argument.
        if (_Bytes >= 4096ul)
        {
            return fcu(_Bytes);
        }

        if (_Bytes != 0ul)
        {
            return @new(_Bytes);
        }

        return null;
    }
    internal static unsafe char* ForwardCharPtr(char* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe char** ForwardCharPtrPtr(char** _Val)
    {
        return _Val;
    }
    internal static unsafe void DestroyWideSlot(std.WideStringAllocator* allocator, char** _Ptr)
    {
        return;
    }
    /// <summary>
    /// Copies the 8-byte pointer held in value into the slot; the allocator is not read.
    /// </summary>
    internal static unsafe void AssignWideSlot(std.WideStringAllocator* allocator, char** _Ptr, char** value)
    {
        *(long*)_Ptr = *(long*)value;
    }
    internal static unsafe ulong ComputeWideByteCount(ulong _Count)
    {
        ulong bytes;
        bytes = _Count * 2ul;
        ulong result;
        // Counts up to long.MaxValue give _Count * 2, for example 10 gives 20; larger counts give
        // ulong.MaxValue because the doubling would wrap.
        if (~((UInt64)1ul << 63) >= _Count)
        {
            result = bytes;
        }
        else
        {
            result = ulong.MaxValue;
        }
        bytes = result;
        return bytes;
    }
    internal static unsafe std.VectorBaseZ.VectorBuffer* ForwardJzBuffer(std.VectorBaseZ.VectorBuffer* self)
    {
        return self;
    }
    internal static unsafe std.StringHolder.StringBuffer* ForwardJmBuffer(std.StringHolder.StringBuffer* self)
    {
        return self;
    }
    internal static unsafe std.VectorAllocator* ForwardVectorAlloc(std.VectorAllocator* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.WideStringAllocator* ForwardEvAlloc(std.WideStringAllocator* _Arg)
    {
        return _Arg;
    }
    internal static unsafe sbyte** ForwardSbytePtrArg(sbyte** _Arg)
    {
        return _Arg;
    }
    internal static unsafe char** ForwardCharPtrArg(char** _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Both arguments are ignored.
    /// </summary>
    internal static unsafe void DestroyIteratorBase(std._Iterator_base0* self, void* other)
    {
        return;
    }
    internal static unsafe sbyte* GetAnsiStringData(OdAnsiString* self)
    {
        // Reads the string's first 8 bytes as a pointer to its characters.
        return (sbyte*)*(long*)self;
    }
    internal static unsafe OdRxObject* GetObjectFromBasePtr(OdBaseObjectPtr* self)
    {
        return (OdRxObject*)*(long*)self;
    }
    internal static unsafe OdRxObject* ForwardRxObject(OdRxObject* self)
    {
        return self;
    }
    internal static unsafe void ReleaseBinaryData(OdBinaryData* self)
    {
        // Same 16-byte rule as shared data: the stored pointer minus 16 is handed to
        // ReleaseByteArrayBuffer.
        ReleaseByteArrayBuffer(*(long*)self - 16L);
    }
    internal static unsafe std.NativeCopyOperand* ForwardEj(std.NativeCopyOperand* self)
    {
        return self;
    }
    internal static unsafe void ReleaseStreamBuf(OdStreamBuf* self)
    {
        // Stream, unload controller and page controller each cast to the base object and release
        // through ReleaseRxObject.
        ReleaseRxObject((OdRxObject*)self);
    }
    internal static unsafe void ReleaseUnloadController(ExUnloadController* self)
    {
        ReleaseRxObject((OdRxObject*)self);
    }
    internal static unsafe void ReleasePageController(OdDbPageController* self)
    {
        ReleaseRxObject((OdRxObject*)self);
    }
    internal static unsafe int GetUnloadControllerFlag(ExUnloadController* self)
    {
        // Returns 1 whatever self holds.
        return 1;
    }
    internal static unsafe void DestroyPaNode(std.TreeKeyBase* self)
    {
        // Passes the key-base address to fes, viewed as the tree container.
        fes((std.TreeContainer*)self);
    }
    internal static unsafe int GetPageControllerPriority(ExPageController* self)
    {
        // Returns 3 whatever self holds.
        return 3;
    }
    internal static unsafe MyPageStream* GetPageStream(PageStreamRef* self)
    {
        return (MyPageStream*)*(long*)self;
    }
    internal static unsafe OdFlatMemStream* GetFlatMemStream(NativeBlock135* self)
    {
        return (OdFlatMemStream*)*(long*)self;
    }
    internal static unsafe NativeBlock135* AssignFlatMemStream(NativeBlock135* self, NativeBlock135* pObject)
    {
        // Passes self and pObject's raw stream pointer to ffo.
        ffo(self, *(long*)pObject);
        return self;
    }
    internal static unsafe bool IsEqualTreeIterator(std.TreeIterator* self, std.TreeIterator* _Right)
    {
        // Iterators are equal when they hold the same node address; the values at those nodes are
        // not compared.
        return *(long*)self == *(long*)_Right;
    }
    internal static unsafe std.MapValue* GetTreeValueAddress(std.TreeNodeHandle* self)
    {
        // The value starts 32 bytes after the node address; a node at 0x5000 has its value at
        // 0x5020. The nodes freed below are 48 bytes, so 16 bytes follow this offset.
        return (std.MapValue*)(*(long*)self + 32L); // 0x20
    }
    internal static unsafe std.TreeNodeHandle* ClearTreeNodeHandle(std.TreeNodeHandle* self)
    {
        *(long*)self = (long)0L;
        return self;
    }
    internal static unsafe std.TreeNodeHandle* GetTreeHeadNode(std.TreeContainer* self, std.TreeNodeHandle* result)
    {
        *(long*)result = *(long*)self;
        return result;
    }
    internal static unsafe void ReleaseBinaryDataHolder(OdSliceList* self)
    {
        // Releases the block 16 bytes below the stored pointer, as ReleaseBinaryData does.
        ReleaseByteArrayBuffer(*(long*)self - 16L);
    }
    internal static unsafe OdStreamBuf* ReadStreamBufHandle(StreamBufRef* self)
    {
        return (OdStreamBuf*)*(long*)self;
    }
    internal static unsafe StreamBufRef* AssignStreamBufRef(StreamBufRef* self, StreamBufRef* pObject)
    {
        // Passes self and pObject's raw value to fgu; unlike AssignStreamBufFromPtr, self is not
        // zeroed first.
        fgu(self, *(long*)pObject);
        return self;
    }
    internal static unsafe StreamBufRef* AssignStreamBufFromPtr(StreamBufRef* self, OdBaseObjectPtr* pObject)
    {
        *(long*)self = (long)0L;
        // Self was zeroed just before, so fgt sees an empty slot along with pObject's raw value.
        fgt(self, *(long*)pObject);
        return self;
    }
    internal static unsafe StreamBufRef* ClearStreamBufRef(StreamBufRef* self)
    {
        *(long*)self = (long)0L;
        return self;
    }
    internal static unsafe std.MapValue* ForwardMapValue(std.MapValue* _Val)
    {
        return _Val;
    }
    internal static unsafe void FreeOdrxMemory(void* p)
    {
        odrxFree(p);
    }
    /// <summary>
    /// Stores pObject directly; the third argument is ignored.
    /// </summary>
    internal static unsafe PageStreamRef* AssignPageStreamRef(PageStreamRef* self, MyPageStream* pObject, OdRxObjMod unused)
    {
        *(long*)self = (long)pObject;
        return self;
    }
    internal static unsafe OdFlatMemStream* ReadFlatMemStream(NativeBlock135* self)
    {
        return (OdFlatMemStream*)*(long*)self;
    }
    internal static unsafe std.TreeIterator* ClearTreeIterator(std.TreeIterator* self)
    {
        *(long*)self = (long)0L;
        return self;
    }
    internal static unsafe std.MapValue* GetTreeValueFromNode(std.TreeNodeHandle* self)
    {
        return (std.MapValue*)(*(long*)self + 32L); // 0x20
    }
    internal static unsafe std.TreeNodeHandle* InitTreeNodeHandle(std.TreeNodeHandle* self, std.TreeNodeLink* _Pnode, std.TreeHead* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }
    internal static unsafe std.TreeHead* CastPjToPi(std.TreeAllocator* self)
    {
        return (std.TreeHead*)self;
    }
    internal static unsafe std.TreeKeyCompare* CastPjToPk(std.TreeAllocator* self)
    {
        return (std.TreeKeyCompare*)self;
    }
    internal static unsafe void FreeTreeNodes(std.TreeAllocator* self)
    {
        // Reads the node pointer held in the allocator's first slot and frees 48 bytes there, one
        // node.
        fcd((void*)*(long*)self, 48ul);
    }
    internal static unsafe std.TreeNodeHandle* FindTreeNode(std.TreeContainer* self, std.TreeNodeHandle* result, uint* _Keyval)
    {
        *(long*)result = fjq(self, _Keyval);
        return result;
    }
    internal static unsafe bool CompareUintLess(std.TreeKeyCompare* self, uint* _Left, uint* _Right)
    {
        // Strict less-than on uint keys: equal keys compare false both ways, so keys order
        // ascending and ties are not less.
        return *_Left < *_Right;
    }
    internal static unsafe void ReleaseBinaryBuffer(OdSliceList.Buffer* self)
    {
        // Calls AddBufferRef on self directly, with no 16-byte adjustment.
        AddBufferRef((OdRefCounter*)self);
    }
    internal static unsafe bool IsBinaryDataShared(OdSliceList* self)
    {
        // True when the count on the block 16 bytes below the stored pointer is above 1; a count
        // of exactly 1 means one holder.
        return GetBufferRefCount(*(long*)self - 16L) > 1;
    }
    internal static unsafe OdSliceList.Buffer* GetBinaryDataBuffer(OdSliceList* self)
    {
        return (OdSliceList.Buffer*)(*(long*)self - 16L);
    }
    /// <summary>
    /// Both byte-range helpers below ignore their arguments.
    /// </summary>
    internal static unsafe void DestroyByteRange(byte* items, uint count)
    {
        return;
    }
    internal static unsafe void ReleaseByteRange(byte* items, uint count)
    {
        return;
    }
    internal static unsafe OdStreamBuf* ReadStreamBufData(StreamBufRef* self)
    {
        return (OdStreamBuf*)*(long*)self;
    }
    internal static unsafe void ReleasePageStreamHolder(PageStreamHolder* self)
    {
        // Casts the holder to MyPageStream and hands it to fgy.
        fgy((MyPageStream*)self);
    }
    internal static unsafe void ReleaseInvalidIndexError(OdError_InvalidIndex* self)
    {
        // Tears the error down through DestroyOdError on its base view, as ReleaseFileException
        // also does.
        DestroyOdError((OdError*)self);
    }
    internal static unsafe void FreeOdrxBuffer(void* p)
    {
        odrxFree(p);
    }
    internal static unsafe NativeBlock135* ClearFlatMemStream(NativeBlock135* self)
    {
        *(long*)self = (long)0L;
        return self;
    }
    internal static unsafe std.TreeBaseHolder* CastPlToPm(std.TreeNodeBase* self)
    {
        return (std.TreeBaseHolder*)self;
    }
    internal static unsafe std.TreeKeyCompare* CastPlToPk(std.TreeNodeBase* self)
    {
        return (std.TreeKeyCompare*)self;
    }
    internal static unsafe std.TreeHead* CastPmToPi(std.TreeBaseHolder* self)
    {
        return (std.TreeHead*)self;
    }
    internal static unsafe std.TreeNode* ClearTreeNode(std.TreeNode* self)
    {
        *(long*)self = (long)0L;
        return self;
    }
    internal static unsafe std.MapValue* GetTreeValuePointer(std.TreeIterator* self)
    {
        return (std.MapValue*)(*(long*)self + 32L); // 0x20
    }
    internal static unsafe std.TreeIterator* AssignTreeIterator(std.TreeIterator* self, std.TreeNodeLink* _Pnode, std.TreeHead* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }
    internal static unsafe std.TreeHead* ReadPjAsPi(std.TreeAllocator* self)
    {
        return (std.TreeHead*)self;
    }
    internal static unsafe void FreeTreeNode(std.TreeAllocator* self, std.TreeNodeLink* _Pnode)
    {
        // Frees exactly 48 bytes at _Pnode, the size of one node.
        fcd(_Pnode, 48ul);
    }
    internal static unsafe uint* CastMapValueToUint(std.TreeContainer* self, std.MapValue* _Val)
    {
        // The uint key is read from the first 4 bytes of the map value, so the address is returned
        // unchanged.
        return (uint*)_Val;
    }
    internal static unsafe OdNodeList.Buffer* GetImageDataBuffer(OdNodeList* self)
    {
        // Points 16 bytes below the stored value, at the counted block.
        return (OdNodeList.Buffer*)(*(long*)self - 16L);
    }
    internal static unsafe void AssignLongElement(long* pElement, long* value)
    {
        *pElement = *value;
    }
    internal static unsafe void MoveLongRange(long* pDestination, long* pSource, uint numElements)
    {
        // The element count is widened by 8ul before multiplying, so 3 elements move 24 bytes;
        // memmove allows the two ranges to overlap, so elements can shift within one array either
        // way.
        memmove(pDestination, pSource, numElements * 8ul); // sizeof(long)
    }
    /// <summary>
    /// Returns true with no condition.
    /// </summary>
    internal static bool AlwaysTrue()
    {
        return true;
    }
    internal static unsafe void ReleaseImageDataBuffer(OdNodeList.Buffer* self)
    {
        // Calls AddBufferRef on self directly, with no 16-byte adjustment.
        AddBufferRef((OdRefCounter*)self);
    }
    internal static unsafe std.TreeBaseHolder* ReadPlAsPm(std.TreeNodeBase* self) {
        return (std.TreeBaseHolder*)self;
    }
    internal static unsafe std.TreeHead* ReadPmAsPi(std.TreeBaseHolder* self) {
        return (std.TreeHead*)self;
    }
    internal static unsafe std.TreeNode* AssignTreeNode(std.TreeNode* self, std.TreeNodeLink* _Pnode, std.TreeHead* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }
    internal static unsafe bool IsNotEqualTreeIterator(std.TreeIterator* self, std.TreeIterator* _Right)
    {
        // The inverse of IsEqualTreeIterator: true when the two node addresses differ.
        return *(long*)self != *(long*)_Right;
    }
    internal static unsafe std.TreeNodeLink** GetTreeHeadPointer(std.TreeHead* self)
    {
        // Reads the node pointer held at the head as a pointer to pointer slots.
        return (std.TreeNodeLink**)*(long*)self;
    }
    internal static unsafe std.TreeNodeAllocator* CastPjToPp(std.TreeAllocator* self)
    {
        return (std.TreeNodeAllocator*)self;
    }
    internal static unsafe void InitTreeAllocator(std.TreeAllocator* self)
    {
        *(long*)self = fiz(self);
    }
    internal static unsafe bool IsImageDataShared(OdNodeList* self)
    {
        // True when more than one holder counts the block 16 bytes below.
        return GetBufferRefCount(*(long*)self - 16L) > 1;
    }
    internal static unsafe void DestroyLongRange(long* items, uint count)
    {
        return;
    }
    internal static unsafe void ReleaseLongRange(long* items, uint count)
    {
        return;
    }
    internal static unsafe std.TreeNodeAllocator* CastPmToPp(std.TreeBaseHolder* self)
    {
        return (std.TreeNodeAllocator*)self;
    }
    internal static unsafe std.TreeIterator* NormalizeTreeIterator(std.TreeIterator* self)
    {
        // Passes the iterator to fjd viewed as a node; both hold just a node pointer in their
        // first 8 bytes.
        fjd((std.TreeNode*)self);
        return self;
    }
    internal static unsafe std.TreeNodeLink** GetTreeHeadPlus16(std.TreeHead* self)
    {
        // Address of the field 16 bytes into the node the head points to; GetTreeHeadPlus8 gives
        // the field at 8 bytes.
        return (std.TreeNodeLink**)(*(long*)self + 16L); // 0x10
    }
    internal static unsafe std.TreeNodeLink** GetTreeHeadPlus8(std.TreeHead* self)
    {
        return (std.TreeNodeLink**)(*(long*)self + 8L);
    }
    internal static bool ReturnTrueFlag()
    {
        return true;
    }
    internal static unsafe std.TreeNodeLink* AllocateTreeNodes(std.TreeNodeAllocator* self, ulong _Count)
    {
        ulong bytes;
        // Each node takes 48 bytes.
        bytes = _Count * 48ul;
        // Counts above this bound give ulong.MaxValue, and that size goes to fcu instead of a
        // wrapped product.
        if (384307168202282325ul < _Count)
        {
            bytes = ulong.MaxValue;
        }
        else if (bytes < 4096ul)
        {
            void* memory;
            if (bytes != 0ul)
            {
                memory = @new(bytes);
            }
            else
            {
                memory = null;
            }
            return (std.TreeNodeLink*)memory;
        }
        return (std.TreeNodeLink*)fcu(bytes);
    }
    internal static unsafe void DeallocateTreeNodes(std.TreeNodeAllocator* self, std.TreeNodeLink* _Ptr, ulong _Count)
    {
        // Frees _Count * 48 bytes; _Count is the node count given to AllocateTreeNodes.
        fcd(_Ptr, _Count * 48ul);
    }
    internal static unsafe std.TreeNodeHandle* InsertTreeNodeByValue(std.TreeContainer* self, std.TreeNodeHandle* result, std.TreeNodeHandle _Where)
    {
        std.TreeIterator where;
        where = _Where;
        fho(self, result, where);
        return result;
    }
    internal static unsafe std.TreeHead* ForwardPi(std.TreeHead* _Val)
    {
        return _Val;
    }
    internal static unsafe std.TreeInsertKey* InsertTreeKey(std.TreeKeyBase* self, std.TreeInsertKey* result, uint* _Keyval)
    {
        // fke fills result for the given key, and result is returned.
        fke(self, result, _Keyval);
        return result;
    }
    internal static unsafe std.MapValue* ForwardPe(std.MapValue* _Val)
    {
        return _Val;
    }
    internal static unsafe void FreeTreeNodeStorage(std.TreeNodeAllocator* _Al, std.TreeNodeLink* _Ptr)
    {
        fcd(_Ptr, 48ul);
    }
    internal static unsafe uint* CastPeToUint(std.MapValue* _Val)
    {
        return (uint*)_Val;
    }
    internal static unsafe void SwapSbyte(sbyte* _Left, sbyte* _Right)
    {
        // Uses a temporary; when both pointers name the same byte, its value is unchanged.
        sbyte temp;
        temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }
    internal static unsafe std.TreeNodeLink** ForwardTreeNodePtrPtr(std.TreeNodeLink** _Val)
    {
        return _Val;
    }
    internal static unsafe void AssignTreeNodePtr(std.TreeNodeAllocator* allocator, std.TreeNodeLink** _Ptr, std.TreeNodeLink** value)
    {
        *(long*)_Ptr = *(long*)value;
    }
    internal static ulong ComputeTreeNodeBytes(ulong _Count)
    {
        ulong bytes;
        bytes = _Count * 48ul;
        ulong result;
        // Same bound as AllocateTreeNodes: 3 nodes give 144 bytes, and counts past the bound give
        // ulong.MaxValue.
        if (384307168202282325ul >= _Count)
        {
            result = bytes;
        }
        else
        {
            result = ulong.MaxValue;
        }
        bytes = result;
        return bytes;
    }
    internal static unsafe void FreeTreeNodeRange(std.TreeNodeAllocator* allocator, std.TreeNodeLink* _Ptr, ulong _Count)
    {
        fcd(_Ptr, _Count * 48ul);
    }
    internal static unsafe bool CompareTreeKeys(std.TreeContainer* self, uint* _Left, uint* _Right)
    {
        // Same strict less-than as CompareUintLess, reached through the container.
        return *_Left < *_Right;
    }
    internal static unsafe void ReleaseImageDataHolder(OdNodeList* self)
    {
        // Hands the block 16 bytes below the stored pointer to fid.
        fid(*(long*)self - 16L);
    }
    internal static unsafe std.TreeKeyCompare* ReadPjAsPk(std.TreeAllocator* self) {
        return (std.TreeKeyCompare*)self;
    }
    internal static unsafe std.TreeKeyCompare* ReadPlAsPk(std.TreeNodeBase* self) {
        return (std.TreeKeyCompare*)self;
    }
    internal static unsafe void FreeTreeNodePtr(std.TreeNodeAllocator* allocator, std.TreeNodeLink** _Ptr)
    {
        // Ignores both arguments.
        return;
    }
    internal static unsafe std.TreeKeyCompare* ForwardPk(std.TreeKeyCompare* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std._Zero_then_variadic_args_t* ForwardZeroArgsTag(std._Zero_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }
    internal static unsafe sbyte* ForwardSbyte(sbyte* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.TreeNodeLink** ForwardTreeNodePtr(std.TreeNodeLink** _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.TreeNodeAllocator* ForwardPp(std.TreeNodeAllocator* self)
    {
        return self;
    }
    internal static unsafe uint* ForwardUint(uint* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.PairHolder* InitPairFromUint(std.PairHolder* self, uint* value)
    {
        *(long*)self = (long)value;
        return self;
    }
    internal static unsafe std.NativeCopyOperand* ForwardEjRef(std.NativeCopyOperand* self)
    {
        return self;
    }
    internal static unsafe std.PairHolder* InitPairThisArg(std.PairHolder* self, uint* _This_arg)
    {
        *(long*)self = (long)_This_arg;
        return self;
    }
    internal static unsafe std.piecewise_construct_t* ForwardPiecewiseTag(std.piecewise_construct_t* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.PairHolder* ForwardPt(std.PairHolder* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.NativeCopyOperand* ForwardEjArg(std.NativeCopyOperand* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.TreeNodeHandle* ForwardOs(std.TreeNodeHandle* _Arg)
    {
        return _Arg;
    }
    internal static unsafe bool* ForwardBool(bool* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.TreeNodeHandle* ForwardOsArg(std.TreeNodeHandle* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.TreeIterator* ResetTreeIterator(std.TreeIterator* self)
    {
        // Passes the iterator to flg viewed as a node, then returns it; ResetTreeNodeHandle does
        // the same for a handle.
        flg((std.TreeNode*)self);
        return self;
    }
    internal static unsafe void FreeTreeNodeBlock(std.TreeAllocator* self, std.TreeNodeLink* _Pnode)
    {
        // Frees one 48-byte node through fcd.
        fcd(_Pnode, 48ul);
    }
    internal static unsafe std.PairHolder* InitPairExactArgs(std.PairHolder* self, std._Exact_args_t tag, uint* _This_arg)
    {
        *(long*)self = (long)_This_arg;
        return self;
    }
    internal static unsafe std.MapValue* ForwardPeArg(std.MapValue* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.TreeNodeHandle* ResetTreeNodeHandle(std.TreeNodeHandle* self)
    {
        flg((std.TreeNode*)self);
        return self;
    }
    internal static unsafe ulong GetTreeMaxCount(std.TreeContainer* self)
    {
        // The same bound AllocateTreeNodes and ComputeTreeNodeBytes use as their overflow limit;
        // GetTreeAllocatorMax returns it too.
        return 384307168202282325ul;
    }
    internal static unsafe ulong GetTreeAllocatorMax(std.TreeNodeAllocator* allocator)
    {
        return 384307168202282325ul;
    }
    internal static unsafe std.TreeNodeAllocator* ReadPjAsPp(std.TreeAllocator* self) {
        return (std.TreeNodeAllocator*)self;
    }
    internal static unsafe std.TreeNodeAllocator* ReadPmAsPp(std.TreeBaseHolder* self) {
        return (std.TreeNodeAllocator*)self;
    }
    internal static unsafe std.NativeCopyOperand* ForwardEjExact(std.NativeCopyOperand* self, std._Exact_args_t tag)
    {
        return self;
    }
    internal static unsafe std.PairBase* InitPuFromUint(std.PairBase* self, uint* _Arg)
    {
        *(long*)self = (long)_Arg;
        return self;
    }
    internal static unsafe std.TreeNodeLink* ReturnTreeNode(std.TreeContainer* self, std.TreeNodeLink* _Node, std.MapValue* unused)
    {
        // Returns _Node as given; the value argument is unused.
        return _Node;
    }
    internal static unsafe std.PairHolder* ForwardPtArg(std.PairHolder* _Arg)
    {
        return _Arg;
    }
    internal static unsafe uint* GetPairFirst(std.PairHolder* _Tuple)
    {
        // Reads back the uint address that the pair helpers above stored.
        return (uint*)*(long*)_Tuple;
    }
    internal static unsafe int Od_stricmpW(ushort* str, ushort* str2)
    {
        // CompareStringW returns 1, 2 or 3 for less, equal or greater, so subtracting 2 gives -1,
        // 0 or 1; a failed call returns 0, which becomes -2. Lengths of -1 make both strings run
        // to their terminating null.
        return CompareStringW(0u, 1u, (char*)str, -1, (char*)str2, -1) - 2;
    }
    internal static unsafe ushort* GetWideStringData(OdString* self)
    {
        // Returns the wide buffer that GetOdStringBuffer gives for self.
        return GetOdStringBuffer(self);
    }
    internal static unsafe bool EqualsWideStringIgnoreCase(OdString* s1, ushort* s2)
    {
        // True only when flz returns 0.
        return flz(s1, s2) == 0;
    }
    /// <summary>
    /// The three raster-parameter setters discard their arguments.
    /// </summary>
    internal static unsafe void SetRasterImageSource(OdGiRasterImageParam* self, OdGiRasterImage.ImageSource source)
    {
        return;
    }
    internal static unsafe void SetRasterImageFileName(OdGiRasterImageParam* self, OdString* fileName)
    {
        return;
    }
    internal static unsafe void SetRasterImageTransparency(OdGiRasterImageParam* self, OdGiRasterImage.TransparencyMode mode)
    {
        return;
    }
    internal static unsafe byte* GetPaletteData(OdExGiRasterImage.Palette* self)
    {
        // Reads the palette's first 8 bytes as a pointer to its bytes.
        return (byte*)*(long*)self;
    }
    internal static unsafe OdBinaryData* GetPaletteBinaryData(OdExGiRasterImage.Palette* self)
    {
        // Same address viewed as binary data; no offset is applied.
        return (OdBinaryData*)self;
    }
    internal static unsafe OdBinaryData* ReadPaletteBinaryData(OdExGiRasterImage.Palette* self)
    {
        return (OdBinaryData*)self;
    }
    internal static unsafe void ResizePalette(OdExGiRasterImage.Palette* self, uint nColors)
    {
        // Four bytes per colour: 256 colours pass 1024 bytes to ffd.
        ffd((OdSliceList*)self, nColors * 4u);
    }
    internal static unsafe OdBinaryData* AssignBinaryData(OdBinaryData* self, OdBinaryData* other)
    {
        // The reference on other is taken before self's old block is released, so when both share
        // one block its count rises before it falls; then the pointer is copied.
        AddBufferRef((OdRefCounter*)(*(long*)other - 16L));
        ReleaseByteArrayBuffer(*(long*)self - 16L);
        *(long*)self = *(long*)other;
        return self;
    }
    internal static unsafe OdExGiRasterImage.Palette* AssignPalette(OdExGiRasterImage.Palette* self, OdExGiRasterImage.Palette* other)
    {
        // Same add, release, copy order as AssignBinaryData, applied to a palette.
        AddBufferRef((OdRefCounter*)(*(long*)other - 16L));
        ReleaseByteArrayBuffer(*(long*)self - 16L);
        *(long*)self = *(long*)other;
        return self;
    }
    internal static unsafe void ReleaseRasterImageParam(OdGiRasterImageParam* self)
    {
        ReleaseRxObject((OdRxObject*)self);
    }
    internal static unsafe void ReleasePalette(OdExGiRasterImage.Palette* self)
    {
        ReleaseByteArrayBuffer(*(long*)self - 16L);
    }
    internal static unsafe void ReleaseRasterImage(OdGiRasterImage* self)
    {
        ReleaseRxObject((OdRxObject*)self);
    }
    internal static unsafe uint GetRasterImageChannelCount(OdExGiRasterImage* self)
    {
        // Returns 4 whatever self holds.
        return 4u;
    }
    internal static unsafe uint GetRasterImageFlags(OdExGiRasterImage* self)
    {
        // Returns 7 whatever self holds.
        return 7u;
    }
    /// <summary>
    /// Counts the zero bits below the lowest set bit of the mask.
    /// </summary>
    internal static uint OdComputeMaskOffset(uint uMask)
    {
        // A zero mask returns 0 here, because the loop below only stops on a set bit and would
        // never end.
        if (uMask == 0)
            return 0;
        uint uOffset = 0;
        // Example: 0xFF00 gives 8 after eight shifts, and 0x1F gives 0 with no loop.
        if ((uMask & 1) == 0)
        {
            do
            {
                ++uOffset;
                uMask >>= 1;
            } while ((uMask & 1) == 0);
        }
        return uOffset;
    }
    internal static uint OdComputeMaskMult(uint uMask, uint uOffset)
    {
        // A zero mask gives 1, which also avoids dividing by a zero field.
        if (uMask == 0)
            return 1;
        // Scales the shifted field's largest value to 255 by integer division: mask 0xF800 with
        // offset 11 leaves 31, and 255 / 31 is 8; mask 0xFF00 with offset 8 leaves 255, giving 1.
        return 255 / (uMask >> (int)uOffset);
    }
    internal static unsafe void ReleaseFileException(OdError_FileException* self)
    {
        DestroyOdError((OdError*)self);
    }
    internal static unsafe bool TryConvertRasterStream(ExRasterModule* self, OdStreamBuf* pSrcStream, OdStreamBuf* pDstStream, uint type, uint* pFlagsChainSrc, uint* pFlagsChainDst)
    {
        // Returns false without reading either stream or the flag pointers.
        return false;
    }
    internal static unsafe void ResetRasterModule(ExRasterModule* self)
    {
        // Returns at once; nothing is reset.
        return;
    }
}
