/*
 * Runs an action on each item of a sequence, in enumeration order.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace PrisaLix.Mobile.Core.Extensions
{
    public static class EnumerableExtensions
    {
        private static readonly Random _random = new Random();

        /// <summary>
        /// Gives each thread its own Random, created the first time that thread reads it.
        /// </summary>
        private static readonly ThreadLocal<Random> _threadLocal = new ThreadLocal<Random>(() => new Random());

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }
    }
}
