/*
 * Wraps a native database handle in a managed, disposable object that can be compared and hashed.
 * The constructor allocates an 8-byte native block and fills it from the given handle through
 * AssignDbHandle. If that call throws, the finally block frees the block so it is not left
 * allocated. Equality and hashing both go through the handle's numeric value, and Dispose frees
 * the block and clears the pointer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace CADConnect.DWGdirect
{
  internal class OdDbHandleManaged : IEquatable<OdDbHandleManaged>, IDisposable
  {
    private unsafe OdDbHandle* dwgHandle;

    public unsafe OdDbHandleManaged(OdDbHandle* handle)
    {
      OdDbHandle* ptr1 = (OdDbHandle*) Module1.@new(8ul);
      bool releaseExceptionObject = false;
      OdDbHandle* ptr3;
      try
      {
        if (ptr1 != null)
        {
          ptr3 = Module1.AssignDbHandle(ptr1, handle);
        }
        else
        {
          // If the allocation returned null, the wrapper simply holds a null pointer.
          ptr3 = null;
        }
        // The flag is set only after the assignment returns; an exception before this line leaves
        // it false and triggers the delete below.
        releaseExceptionObject = true;
      }
      finally
      {
        if (!releaseExceptionObject)
        {
          Module1.delete((void*) ptr1, 8ul);
        }
      }
      this.dwgHandle = ptr3;
    }

    private void disposeManaged()
    {
      this.disposeUnmanaged();
    }

    private unsafe void disposeUnmanaged()
    {
      OdDbHandle* ptr1 = this.dwgHandle;
      if (ptr1 != null)
      {
        Module1.delete((void*) ptr1, 8ul);
        this.dwgHandle = null;
      }
    }

    public unsafe OdDbHandle* DWGHandle
    {
      get
      {
        return this.dwgHandle;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object other)
    {
      return other != null && this.GetType().Equals(other.GetType()) && this.Equals(other as OdDbHandleManaged);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool Equals(OdDbHandleManaged other)
    {
      // Compares against the other handle's numeric value, the same value GetHashCode hashes.
      return other != null && Module1.IsHandleEqual(this.dwgHandle, Module1.GetHandleValue(other.dwgHandle));
    }

    public override unsafe int GetHashCode()
    {
      return Module1.GetHandleValue(this.dwgHandle).GetHashCode();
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
