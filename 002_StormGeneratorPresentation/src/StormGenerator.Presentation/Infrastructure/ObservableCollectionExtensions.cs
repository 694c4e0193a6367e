/*
 * Sorts an ObservableCollection in place by moving items instead of replacing the collection, so
 * bound views get Move notifications and keep the same instance. Both directions build a sorted
 * copy with LINQ and share one reorder step.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ObdeTo.StormGenerator.Presentation.Infrastructure
{
    public static class ObservableCollectionExtensions
    {
        public static void Sort<T, TKey>(this ObservableCollection<T> collection, Func<T, TKey> keySelector)
        {
            var sorted = collection.OrderBy(keySelector).ToList();
            ReorderElements(collection, sorted);
        }

        public static void SortDescending<T, TKey>(this ObservableCollection<T> collection, Func<T, TKey> keySelector)
        {
            var sorted = collection.OrderByDescending(keySelector).ToList();
            ReorderElements(collection, sorted);
        }

        private static void ReorderElements<T>(ObservableCollection<T> collection, List<T> sorted)
        {
            for (int i = 0; i < sorted.Count(); i++)
            {
                // Moves the item that belongs at i from wherever it now is; every position before
                // i already holds its final item.
                collection.Move(collection.IndexOf(sorted[i]), i);
            }
        }
    }
}
