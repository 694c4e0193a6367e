/*
 * Holds module-wide static state: exit handles kept as GCHandles in 64-bit cells, a lock object
 * with a nesting depth, and native exit lists. The lock helpers come in pairs, EnterLockDepth with
 * ExitLockDepth and TryEnterLock with TryExitLock, and the depth counter decides when the lock
 * object is released. The two init functions each allocate a 256-byte native list, room for 32
 * eight-byte entries, and store its start through EncodePointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// Start and end of the app-domain exit list; both are set to the same encoded address when the
    /// list is created.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    [FixedAddressValueType]
    internal static unsafe void* ExitHandleSlot;
    [FixedAddressValueType]
    internal static int LockDepth;
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer"), SuppressUnmanagedCodeSecurity, ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success), SecurityCritical]
    public static extern unsafe void* EncodePointer(void* _Ptr);

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void FreeExitHandle(HandleCell* e)
    {
      // The cell holds a GCHandle as a 64-bit integer; zeroing it after Free marks the handle as
      // released.
      IntPtr zero = new IntPtr(*(long*) e);
      GCHandle ptr1 = (GCHandle) zero;
      ptr1.Free();
      *(long*) e = 0L;
    }

    [SecuritySafeCritical, DebuggerStepThrough]
    internal static unsafe HandleCell* AllocExitHandle(HandleCell* e)
    {
      // A GCHandle with no target reserves the slot; its value goes into the cell, which is also
      // returned.
      IntPtr zero = (IntPtr) GCHandle.Alloc((object) null);
      *(long*) e = zero.ToInt64();
      return e;
    }

    [SecurityCritical, ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
    {
      // Widens count to ulong and calls the overload taking an unsigned count.
      Module1.__ehvec_dtor(ptr, size, (ulong) count, destructor);
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe ValueType GetExitHandleValue()
    {
      // A null slot means nothing is stored, so null is returned instead of a boxed GCHandle.
      if (ExitHandleSlot != null)
      {
        IntPtr zero = new IntPtr(ExitHandleSlot);
        return (ValueType) GCHandle.FromIntPtr(zero);
      }
      return null;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe void SetExitHandleValue(object value)
    {
      // The slot is cleared before the new value is stored.
      ExitHandleSlot = null;
      Module1.StoreExitHandleValue(value);
    }

    [SecurityCritical, DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasLockObject()
    {
      return Module1.GetLockObject() != null;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static void EnterLockDepth()
    {
      // The first entry creates the lock object and resets the depth, so the outermost caller
      // leaves the counter at 1.
      if (!Module1.HasLockObject())
      {
        Module1.SetExitHandleValue(new object());
        LockDepth = 0;
      }
      LockDepth = LockDepth + 1;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static void ExitLockDepth()
    {
      LockDepth = LockDepth - 1;
      // Only the exit that brings the depth back to zero releases the lock object; two enters
      // followed by two exits release it once, on the second exit.
      if (LockDepth != 0)
        return;
      Module1.ReleaseLockObject();
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static void EnterMonitorLock()
    {
      Monitor.Enter(Module1.GetLockObject());
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static void ExitMonitorLock()
    {
      Monitor.Exit(Module1.GetLockObject());
    }

    [SecurityCritical, DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
      // The result tells the caller whether Monitor was entered and TryExitLock is therefore due.
      bool result = false;
      if (Module1.HasLockObject())
      {
        Module1.EnterMonitorLock();
        result = true;
      }
      return result;
    }

    [SecurityCritical, DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
      bool result = false;
      if (Module1.HasLockObject())
      {
        Module1.ExitMonitorLock();
        result = true;
      }
      return result;
    }

    [SecurityCritical, DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AcquireInitLock()
    {
      // Raises the depth, creating the lock object if needed, then reports whether it exists.
      Module1.EnterLockDepth();
      return Module1.HasLockObject();
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static void ReleaseInitLock()
    {
      Module1.ExitLockDepth();
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
      bool acquired = true;
      int result = 0;
      if (Module1.AcquireInitLock() == acquired)
      {
        // 256 bytes hold 32 eight-byte function pointers, matching the size of 32 recorded below;
        // the end starts equal to the encoded begin.
        IntPtr zero = Marshal.AllocHGlobal(256);
        ExitListBegin = (delegate*<void>*) Module1.EncodePointer(zero.ToPointer());
        ExitListEnd = ExitListBegin;
        ExitListSize = 32ul;
        result = 1;
      }
      return result;
    }

    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
      bool acquired = true;
      if (Module1.AcquireInitLock() == acquired)
      {
        IntPtr zero = Marshal.AllocHGlobal(256);
        __onexitbegin_app_domain = (delegate*<void>*) Module1.EncodePointer(zero.ToPointer());
        __onexitend_app_domain = __onexitbegin_app_domain;
        __exit_list_size_app_domain = 32ul;
      }
      // Unlike _initatexit_m, this returns 1 even when the lock was not acquired.
      return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
      return typeof(b.ThisModule).Module.ModuleHandle;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
      IntPtr functionPointer;
      RuntimeMethodHandle methodHandle;

      ModuleHandle moduleHandle = Module1.GetThisModuleHandle();
      // The pointer value is taken as a metadata token of this module and resolved to a method
      // whose native entry address is returned.
      methodHandle = moduleHandle.ResolveMethodHandle((int) (long) methodToken);
      functionPointer = methodHandle.GetFunctionPointer();
      return (delegate*<void*>) functionPointer.ToPointer();
    }
}
