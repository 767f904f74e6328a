using System;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;

namespace PrisaLix.Mobile.iOS.Binding
{
    /// <summary>
    /// Counting, searching and watching the untyped item collections that views are bound to.
    /// </summary>
    public static class CollectionExtensions
    {
        public static int Count(this IEnumerable items)
        {
            if (items is ICollection collection)
            {
                return collection.Count;
            }

            var count = 0;
            foreach (var item in items)
            {
                count++;
            }
            return count;
        }

        /// <summary>
        /// The position of the item in the collection; -1 when it is not there.
        /// </summary>
        public static int IndexOf(this IEnumerable items, object value)
        {
            var index = 0;
            foreach (var item in items)
            {
                if (Equals(item, value))
                {
                    return index;
                }
                index++;
            }
            return -1;
        }

        /// <summary>
        /// Calls the handler on every change while its owner lives; the collection does not keep
        /// the owner alive. Disposing the result stops the calls.
        /// </summary>
        public static IDisposable WeakSubscribe(this INotifyCollectionChanged source, NotifyCollectionChangedEventHandler handler)
        {
            return new WeakCollectionChangedSubscription(source, handler);
        }

        private sealed class WeakCollectionChangedSubscription : IDisposable
        {
            private readonly INotifyCollectionChanged _source;
            private readonly WeakReference _owner;
            private readonly MethodInfo _method;

            public WeakCollectionChangedSubscription(INotifyCollectionChanged source, NotifyCollectionChangedEventHandler handler)
            {
                _source = source;
                _owner = new WeakReference(handler.Target);
                _method = handler.Method;
                _source.CollectionChanged += OnCollectionChanged;
            }

            private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
            {
                var owner = _owner.Target;
                if (owner == null)
                {
                    Dispose();
                    return;
                }
                _method.Invoke(owner, new[] { sender, args });
            }

            public void Dispose()
            {
                _source.CollectionChanged -= OnCollectionChanged;
            }
        }
    }
}
