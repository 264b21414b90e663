/*
 * Makes an ObservableCollection hold the same items as a sequence by removing extras and appending
 * missing ones, keeping existing order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace MyPod.Extensions
{
    public static class ObservableCollectionExtensions
    {
        public static void SyncWith<T>(this ObservableCollection<T> observable, IEnumerable<T> enumerable)
        {
            // ToList snapshots the result first, because Except is lazy over the collection being
            // changed.
            foreach (var item in observable.Except(enumerable).ToList())
            {
                observable.Remove(item);
            }
            foreach (var item in enumerable.Except(observable).ToList())
            {
                observable.Add(item);
            }
        }
    }
}
