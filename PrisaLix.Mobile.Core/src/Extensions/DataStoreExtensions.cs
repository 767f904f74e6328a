/*
 * Keeps the public-terminals error flag as text under one key of the store's key/value objects,
 * and wraps each read and write in an already finished task so callers can await them.
 */
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Services;

namespace PrisaLix.Mobile.Core.Extensions
{
    /// <summary>
    /// Flags kept in the data store's key/value objects.
    /// </summary>
    public static class DataStoreExtensions
    {
        private const string ShouldShowPublicTerminalsErrorKey = "ShouldShowPublicTerminalsError";

        /// <summary>
        /// Only a stored value equal to bool.TrueString reads as true.
        /// </summary>
        public static Task<bool> GetShouldShowPublicTerminalsError(this IDataStore dataStore)
            => Task.FromResult(dataStore.KvpObjects[ShouldShowPublicTerminalsErrorKey] == bool.TrueString);

        public static Task SetShouldShowPublicTerminalsError(this IDataStore dataStore, bool value)
        {
            // bool.ToString gives "True" or "False", the same form the getter compares against.
            dataStore.KvpObjects[ShouldShowPublicTerminalsErrorKey] = value.ToString();
            return Task.CompletedTask;
        }
    }
}
