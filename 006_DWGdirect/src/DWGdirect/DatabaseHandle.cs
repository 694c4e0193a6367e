/*
 * Owns one heap block holding an OdDbDatabasePtr and frees it at most once, whether through
 * Dispose, the finalizer or a direct ReleasePointer call, because each release nulls the pointer.
 * Get and op_MemberSelection both return the underlying database, or null when the block is absent
 * or Module1 reports it empty.
 */
using System;

namespace CADConnect.DWGdirect
{
    internal class DatabaseHandle : IDisposable
    {
        unsafe OdDbDatabasePtr* ptr;

        ~DatabaseHandle()
        {
            Dispose(false);
        }

        internal unsafe void ReleasePointer()
        {
            OdDbDatabasePtr* pointer = ptr;
            if (pointer != null)
            {
                // The smart pointer is destroyed first and only then is its 8-byte block freed;
                // clearing ptr afterwards turns later calls into no-ops.
                Module1.DestroyDatabasePtr(pointer);
                Module1.delete(pointer, 8uL);
                ptr = null;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            ReleasePointer();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public unsafe DatabaseHandle()
        {
            ptr = null;
        }

        /// <summary>
        /// The handle takes ownership of the given block and will destroy and free it on release.
        /// </summary>
        public unsafe DatabaseHandle(OdDbDatabasePtr* o)
        {
            ptr = o;
        }

        public unsafe bool IsNull()
        {
            return ptr == null || Module1.IsObjectPtrNull((OdBaseObjectPtr*)ptr);
        }

        public unsafe OdDbDatabase* Get()
        {
            if (IsNull())
                return null;
            return Module1.GetDatabase(ptr);
        }

        public unsafe OdDbDatabase* op_MemberSelection()
        {
            if (IsNull())
                return null;
            return Module1.GetDatabase(ptr);
        }
    }
}
