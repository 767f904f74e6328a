using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Models.Biometrics;

namespace PrisaLix.Mobile.Core.Interfaces.Mediators
{
    /// <summary>
    /// Bridges biometric authentication and secure storage. Reads and writes return biometric
    /// outcome statuses instead of throwing, so callers must check for a cancelled or failed prompt
    /// before using any stored credentials.
    /// </summary>
    public interface IBiometricSecureStorageMediator
    {
        /// <summary>
        /// Asynchronously Gets the username and password from secure storage
        /// </summary>
        /// <returns>username and password</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<BiometricPasswordRetrievalResult> RetrieveStoredValueAsync(string key);

        /// <summary>
        /// Asynchronously Sets the username and password in the secure storage service
        /// </summary>
        /// <param name="key">the key</param>
        /// <param name="value">the value</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<BiometricAuthenticationResultStatus> StoreAsync(string key, string value);
    }
}
