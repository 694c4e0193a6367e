/*
 * Wraps a native object id in a managed object so it can be compared, hashed and released from
 * .NET code. The constructor allocates an 8-byte native block and copies the given id into it, and
 * the wrapper owns that copy until Dispose frees it. Equality is delegated to the native id
 * comparison, while the hash comes from the handle value reached through the id. After Dispose the
 * pointer is null, so DWGObjectId then returns null.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace CADConnect.DWGdirect
{
  internal class OdDbObjectIdManaged : IEquatable<OdDbObjectIdManaged>, IDisposable
  {
    private unsafe OdDbObjectId* dwgObjectId;

    public unsafe OdDbObjectIdManaged(OdDbObjectId* objectId)
    {
      // Only the copy belongs to this wrapper; the caller keeps ownership of objectId.
      this.dwgObjectId = (OdDbObjectId*) Module1.@new(8ul);
      *this.dwgObjectId = *objectId;
    }

    public override unsafe int GetHashCode()
    {
      // The hash comes from the id's handle value, not from the pointer, so separate copies of one
      // id hash alike.
      return Module1.GetHandleValue(Module1.GetObjectIdHandle(this.dwgObjectId)).GetHashCode();
    }

    private void disposeManaged()
    {
      this.disposeUnmanaged();
    }

    private unsafe void disposeUnmanaged()
    {
      OdDbObjectId* ptr1 = this.dwgObjectId;
      if (ptr1 != null)
      {
        // Size 8 matches the constructor's allocation; clearing the field makes a repeated Dispose
        // do nothing.
        Module1.delete((void*) ptr1, 8ul);
        this.dwgObjectId = null;
      }
    }

    public unsafe OdDbObjectId* DWGObjectId
    {
      get
      {
        return this.dwgObjectId;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object other)
    {
      return other != null && this.GetType().Equals(other.GetType()) && this.Equals(other as OdDbObjectIdManaged);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool Equals(OdDbObjectIdManaged other)
    {
      return other != null && Module1.IsObjectIdEqual(this.dwgObjectId, other.dwgObjectId);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        this.disposeManaged();
      }
      else
      {
        this.disposeUnmanaged();
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
