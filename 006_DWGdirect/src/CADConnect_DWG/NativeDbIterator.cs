/*
 * Owns a heap copy of a native DWG object-iterator smart pointer and releases it when disposed.
 * The constructor copies the given pointer into an 8-byte native block. Callers reach the native
 * iterator through op_MemberSelection, and Dispose releases the reference and frees the block.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using CADConnect.Geometry;

namespace CADConnect.DWGdirect
{
    internal class NativeDbIterator:IDisposable
    {
        /// <summary>
        /// Points to the 8-byte block holding the copied smart pointer; null means this wrapper
        /// holds no iterator.
        /// </summary>
        unsafe OdDbObjectIteratorPtr* ptr;
        /// <summary>
        /// If allocation returns null, ptr stays null. If CopyObjectIterator throws, constructed is
        /// still false, so the finally block frees the block before the exception leaves.
        /// </summary>
        public unsafe NativeDbIterator(OdDbObjectIteratorPtr* o)
        {
            OdDbObjectIteratorPtr* memory = (OdDbObjectIteratorPtr*)Module1.@new(8ul);
            bool constructed = false;
            OdDbObjectIteratorPtr* result;
            try
            {
                if (memory != null)
                {
                    result = Module1.CopyObjectIterator(memory, o);
                }
                else
                {
                    result = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Module1.delete((void*)memory, 8ul);
                }
            }
            ptr = result;
        }

        /// <summary>
        /// Creates an empty wrapper; IsNull reports true and disposal does nothing.
        /// </summary>
        public unsafe NativeDbIterator()
        {
        ptr = null;
        }

        /// <summary>
        /// Releases the native reference first, then frees the 8 bytes matching the allocation
        /// size, then clears ptr so that repeated disposal is a no-op.
        /// </summary>
        private unsafe void ReleaseOnDispose()
        {
            OdDbObjectIteratorPtr* ptr;
            ptr = this.ptr;
            if (ptr==null) {}
            else {Module1.ReleaseObjectIterator(ptr); Module1.delete((void*)ptr, 8ul); this.ptr = null;}
        }

        private unsafe void ReleaseOnFinalize()
        {
            OdDbObjectIteratorPtr* ptr;
            ptr = this.ptr;
            if (ptr==null) {}
            else {Module1.ReleaseObjectIterator(ptr); Module1.delete((void*)ptr, 8ul); this.ptr = null;}
        }

        /// <summary>
        /// True when there is no block, or when the block holds a null smart pointer, so both kinds
        /// of empty behave the same.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsNull()
        {
            int result;
            OdDbObjectIteratorPtr* ptr;
            ptr = this.ptr;
            if (ptr==null || Module1.IsObjectPtrNull((OdBaseObjectPtr*)ptr)) result = 1;
            else {result = 0;}
            return (byte)result != 0;
        }


        /// <summary>
        /// Returns the raw native iterator, or null when IsNull is true, so callers must check the
        /// result before using it.
        /// </summary>
        [SpecialName]
        public unsafe OdDbObjectIterator* op_MemberSelection()
        {
            if (IsNull())
            {
                    return null;}
            return Module1.GetObjectIterator(ptr);
        }
        /// <summary>
        /// Both paths release the reference and free the block; the flag only chooses which of the
        /// two helpers runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                ReleaseOnDispose();
            }
            else {ReleaseOnFinalize();}
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        }
}
