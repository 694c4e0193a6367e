/*
 * Yields a list's items from last to first by index, lazily and without copying; Count is read
 * once, when enumeration starts.
 */
using System.Collections.Generic;

namespace ObdeTo.StormGenerator.Business.Infrastructure
{
    public static class ListExtensions
    {
        public static IEnumerable<T> FastReverse<T>(this IList<T> items)
        {
            for (int i = items.Count - 1; i >= 0; i--)
            {
                yield return items[i];
            }
        }
    }
}
