/*
 * Owns a heap block holding an OdDbObjectPtr built by Module1.ConstructObjectPtr, either from a
 * raw OdDbObject or by copying another handle's pointer, and destroys and frees it on Release,
 * Dispose or finalization. Each release nulls the pointer, so repeated releases do nothing more,
 * and Get and op_MemberSelection return null while no object is held. op_Assign drops the current
 * pointer before building a copy of the other handle's.
 */
using System;

namespace CADConnect.DWGdirect
{
    internal class ObjectHandle : IDisposable
    {
        unsafe OdDbObjectPtr* ptr;

        public unsafe ObjectHandle(ObjectHandle o)
        {
            OdDbObjectPtr* block = (OdDbObjectPtr*)Module1.@new(8uL);
            // If ConstructObjectPtr throws, the freshly allocated block is freed before rethrowing
            // so it does not leak, and a null allocation leaves the handle empty; the other
            // constructor and op_Assign use the same guard.
            try
            {
                if (block != null)
                    ptr = Module1.ConstructObjectPtr(block, o.ptr);
                else
                    ptr = null;
            }
            catch
            {
                if (block != null)
                    Module1.delete(block, 8uL);
                throw;
            }
        }

        public unsafe ObjectHandle(OdDbObject* o)
        {
            OdDbObjectPtr* block = (OdDbObjectPtr*)Module1.@new(8uL);
            try
            {
                if (block != null)
                    ptr = Module1.ConstructObjectPtr(block, o);
                else
                    ptr = null;
            }
            catch
            {
                if (block != null)
                    Module1.delete(block, 8uL);
                throw;
            }
        }

        public unsafe ObjectHandle()
        {
            ptr = null;
        }

        ~ObjectHandle()
        {
            Dispose(false);
        }

        unsafe void ReleasePointer()
        {
            OdDbObjectPtr* pointer = ptr;
            if (pointer != null)
            {
                Module1.DestroyObjectPtr(pointer);
                Module1.delete(pointer, 8uL);
                ptr = null;
            }
        }

        public void Release()
        {
            ReleasePointer();
        }

        public unsafe ObjectHandle op_Assign(ObjectHandle o)
        {
            // The current pointer is destroyed first, so if the copy then fails the handle is left
            // empty rather than still holding its old object.
            ReleasePointer();
            OdDbObjectPtr* block = (OdDbObjectPtr*)Module1.@new(8uL);
            try
            {
                if (block != null)
                    this.ptr = Module1.ConstructObjectPtr(block, o.ptr);
                else
                    this.ptr = null;
            }
            catch
            {
                if (block != null)
                    Module1.delete(block, 8uL);
                throw;
            }
            return this;
        }

        public unsafe bool IsNull()
        {
            // Empty when no block exists or when Module1 reports that the smart pointer holds no
            // object.
            return ptr == null || Module1.IsObjectPtrNull((OdBaseObjectPtr*)ptr);
        }

        public unsafe OdDbObject* Get()
        {
            if (IsNull())
                return null;
            return Module1.GetObject(ptr);
        }

        public unsafe OdDbObject* op_MemberSelection()
        {
            if (IsNull())
                return null;
            return Module1.GetObject(ptr);
        }

        protected virtual void Dispose(bool disposing)
        {
            ReleasePointer();
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
