/*
 * Keeps a static map from notification name to a list of parameterless callbacks, guarded by one
 * lock. Notify copies the list under that lock, then calls each callback outside it on the calling
 * thread.
 */
using System;
using System.Collections.Generic;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Core.Helpers
{
    /// <summary>
    /// In-process notifications by name: observers added for a name are called when it is posted.
    /// </summary>
    public static class NotificationCenter
    {
        private static readonly Dictionary<string, List<Action>> _observers = new Dictionary<string, List<Action>>();

        public static void AddObserver(string name, Action observer)
        {
            lock (_observers)
            {
                if (!_observers.TryGetValue(name, out var list))
                {
                    _observers[name] = list = new List<Action>();
                }

                // Duplicates are kept, so adding a delegate twice makes it run twice, and one
                // Remove drops only one copy.
                list.Add(observer);
            }
        }

        public static void RemoveObserver(string name, Action observer)
        {
            lock (_observers)
            {
                if (_observers.TryGetValue(name, out var list))
                {
                    list.Remove(observer);
                }
            }
        }

        public static void Notify(string name)
        {
            List<Action> observers;
            lock (_observers)
            {
                // The snapshot lets an observer add or remove observers during the loop without
                // the foreach failing. An unknown name calls nothing.
                observers = _observers.TryGetValue(name, out var list) ? new List<Action>(list) : new List<Action>();
            }

            foreach (var observer in observers)
            {
                observer();
            }
        }

        /// <summary>
        /// Queues the post on the main thread and returns at once.
        /// </summary>
        public static void NotifyOnMainThread(string name) => MainThread.BeginInvokeOnMainThread(() => Notify(name));
    }
}
