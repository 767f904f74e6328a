// Stand-in for MvvmCross (not served here): binding modes and platform-neutral binding helpers.
using System.Collections;

namespace MvvmCross.Binding
{
    public enum MvxBindingMode
    {
        Default,
        TwoWay,
        OneWay,
        OneTime,
        OneWayToSource
    }
}

namespace MvvmCross.Binding.Extensions
{
    /// <summary>Position lookups on untyped item sources (for list and table sources).</summary>
    public static class MvxEnumerableExtensions
    {
        public static int Count(this IEnumerable items)
        {
            if (items is ICollection collection)
                return collection.Count;
            var count = 0;
            foreach (var _ in items)
                count++;
            return count;
        }

        public static object ElementAt(this IEnumerable items, int position)
        {
            if (items is IList list)
                return list[position];
            foreach (var item in items)
            {
                if (position-- == 0)
                    return item;
            }
            return null;
        }

        public static int GetPosition(this IEnumerable items, object item)
        {
            var position = 0;
            foreach (var candidate in items)
            {
                if (Equals(candidate, item))
                    return position;
                position++;
            }
            return -1;
        }
    }
}

namespace MvvmCross.Binding.Attributes
{
    /// <summary>Marks a view property that a view's cleanup sets back to null after binding.</summary>
    [System.AttributeUsage(System.AttributeTargets.Property)]
    public sealed class MvxSetToNullAfterBindingAttribute : System.Attribute
    {
    }
}
