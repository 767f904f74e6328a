/*
 * Runs the async factory only when forced or when the key is missing, stores its result under the
 * key, and returns the stored value.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PrisaLix.Mobile.Core.Extensions
{
    public static class DictionaryExtensions
    {
        public static async Task<TValue> GetOrCreateAsync<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<Task<TValue>> responseHandler, bool force)
        {
            if (force || !dictionary.ContainsKey(key))
            {
                dictionary[key] = await responseHandler();
            }

            return dictionary[key];
        }
    }
}
