/*
 * Mirrors an 8-byte native pointer to a shared buffer, with helpers that add or drop a reference
 * to it.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct SharedHandle
{
  private long pointer;

  [SpecialName]
  public static unsafe void AssignFromShared(SharedHandle* target, SharedHandle* source)
  {
    long data = *(long*) source;
    *(long*) target = data;
    // The address passed on is 16 bytes before the stored pointer; ReleaseReference uses the same
    // offset, so both must stay in step.
    Module1.AddBufferRef(data - 16L);
  }

  [SpecialName]
  public static unsafe void ReleaseReference(SharedHandle* target)
  {
    Module1.ReleaseSharedBuffer(*(long*) target - 16L);
  }

  /// <summary>
  /// Size fixes the native layout at 16 bytes, beyond the one declared field.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
  internal struct Buffer
  {
    private int value;
  }

  [StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
  internal struct reallocator
  {
    private long value;
  }
}
