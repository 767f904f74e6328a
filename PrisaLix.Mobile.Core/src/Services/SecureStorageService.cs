using System.Threading.Tasks;
using Xamarin.Essentials;
using PrisaLix.Mobile.Core.Interfaces.Services;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// This service is used to store key-value pairs where the values are encrypted using the platform specific methods. iOS leverage keychain service with secure enclave while Android leverages a combination of Android KeyStore, RSA, SharedPreferences and Cipher.
/// It is generaly safe to store a few dozen of small key-value pairs using Secure Storage, whereas it is not recommended to store/cache any large data in secure storage.
/// At this point the API is limited to storing key-value pairs and either storing them as string or serialized objects. This may change in the future.
    /// </summary>

    public sealed class SecureStorageService : ISecureStorageService
    {
        /// <summary>
        /// Values are encrypted by the platform store; keep them few and small.
        /// </summary>
        public async Task SetAsync(string key, string value)
        {
            await SecureStorage.SetAsync(key, value);
        }

        public async Task<string> GetAsync(string key)
        {
            return await SecureStorage.GetAsync(key);
        }

        /// <summary>
        /// Synchronous and clears every entry the platform secure store keeps for the app, not just
        /// keys set here.
        /// </summary>
        public bool Remove(string key)
        {
            return SecureStorage.Remove(key);
        }

        public void RemoveAll()
        {
            SecureStorage.RemoveAll();
        }
    }
}
