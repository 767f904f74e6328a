/*
 * Builds MvvmCross observable collections from sequences and removes matching items from a list,
 * running a callback on each removed item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.Extensions
{
    public static class CollectionExtensions
    {
        public static MvxObservableCollection<T> ToMvxObservableCollection<T>(this IEnumerable<T> items) => new MvxObservableCollection<T>(items);

        /// <summary>
        /// Removes the items that match, one by one, running onRemoved after each.
        /// </summary>
        public static void CollectionViewModelRemoveWhere<T>(this IList<T> items, Func<T, bool> predicate, Action<T> onRemoved)
        {
            // ToList takes the matches first, since removing items while Where still walks the
            // list would break the enumeration.
            foreach (var item in items.Where(predicate).ToList())
            {
                items.Remove(item);
                // A null onRemoved just removes.
                onRemoved?.Invoke(item);
            }
        }
    }
}
