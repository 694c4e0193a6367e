/*
 * Mirrors a 16-byte native exception pointer; copying and destruction are handed to native helpers
 * that receive the raw addresses.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace std
{
  [StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
  internal struct exception_ptr
  {
    /// <summary>
    /// Only 8 bytes are declared; the Size attribute reserves the full 16.
    /// </summary>
    private long value;
    [SpecialName]
    public static unsafe void AssignCopy(std.exception_ptr* target, std.exception_ptr* source)
    {
      Module1.__ExceptionPtrCopy((void*) target, (void*) source);
    }
    [SpecialName]
    public static unsafe void Destroy(std.exception_ptr* target)
    {
      Module1.__ExceptionPtrDestroy((void*) target);
    }
  }
}
