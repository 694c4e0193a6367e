/*
 * Converts native UTF-16 strings, addressed by IntPtr or by a 64-bit integer, into managed strings
 * through Marshal.PtrToStringUni.
 */
using System;
using System.Runtime.InteropServices;

namespace CADConnect.Helpers
{
  public struct MarshalingHelper
  {
    /// <summary>
    /// Long overloads wrap the address in an IntPtr and forward.
    /// </summary>
    public static string PtrToStringUni(long ptr, int len)
    {
      IntPtr zero = new IntPtr(ptr);
      return MarshalingHelper.PtrToStringUni(zero, len);
    }
    public static string PtrToStringUni(IntPtr ptr, int len)
    {
      return Marshal.PtrToStringUni(ptr, len);
    }
    /// <summary>
    /// Without a length, reading stops at the first null character.
    /// </summary>
    public static string PtrToStringUni(long ptr)
    {
      IntPtr zero = new IntPtr(ptr);
      return MarshalingHelper.PtrToStringUni(zero);
    }
    public static string PtrToStringUni(IntPtr ptr)
    {
      return Marshal.PtrToStringUni(ptr);
    }
  }
}
