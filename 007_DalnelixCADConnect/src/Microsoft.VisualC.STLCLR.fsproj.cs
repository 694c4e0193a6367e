/*
 * Holds two small helpers: a pair of static strings, where _safe_true takes dummy_string and
 * _safe_false is null, and a class that wraps a non-generic IComparer.
 */
namespace msclr
{
    internal struct _detail_class
    {
        public struct dummy_struct
        {
            public static readonly string dummy_string = "";
        }
        
        public static string _safe_true = _detail_class.dummy_struct.dummy_string;
        public static string _safe_false = null;
    }
}

namespace cliext
{
    internal class ComparerHolder
    {
        internal System.Collections.IComparer _Mycomp;
        
        /// <summary>
        /// Stores the comparer as given, with no null check.
        /// </summary>
        public ComparerHolder(System.Collections.IComparer _Comp)
        {
            this._Mycomp = _Comp;
        }
    }
}
