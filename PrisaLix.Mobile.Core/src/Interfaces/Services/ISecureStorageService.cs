using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace PrisaLix.Mobile.Core.Interfaces.Services
{
    /// <summary>
    /// Secure storage service
    /// </summary>
    public interface ISecureStorageService
    {
        /// <summary>
        /// Removes a value from Security Storage
        /// </summary>
        /// <param name="key">the key to the value to be removed</param>
        /// <returns>whether its removed</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool Remove(string key);

        /// <summary>
        /// Removes all values from Security Storage
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void RemoveAll();

        /// <summary>
        /// Asynchronously sets a given key and value from Security Storage
        /// </summary>
        /// <param name="key">the key</param>
        /// <param name="value">the value</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task SetAsync(string key, string value);

        /// <summary>
        /// Asynchronously gets a value by key from Security Storage
        /// </summary>
        /// <param name="key">the key</param>
        /// <returns>The value or checks key/value existence</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<string> GetAsync(string key);
    }
}
