/*
 * Declares a fieldless native value type, so its assignment helper has nothing to copy.
 */
using System.Runtime.CompilerServices;

namespace std
{
  [NativeCppClass]
  internal struct NativeCopyOperand
  {
    [SpecialName]
    public static unsafe void AssignFrom(std.NativeCopyOperand* target, std.NativeCopyOperand* source)
    {
    }
  }
}
