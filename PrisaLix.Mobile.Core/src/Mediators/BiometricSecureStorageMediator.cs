/*
 * Reads and writes string values in secure storage by key, and reports each outcome as a biometric
 * authentication status that callers check instead of handling a raw value.
 */
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Models.Biometrics;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Interfaces.Services;

namespace PrisaLix.Mobile.Core.Mediators
{
    /// <summary>
    /// Pairs secure storage with device helper checks for storing credentials behind biometrics;
    /// both dependencies come from the constructor and cannot be reassigned.
    /// </summary>
    public sealed class BiometricSecureStorageMediator : IBiometricSecureStorageMediator
    {
        private readonly IDeviceHelper _deviceHelper;
        private readonly ISecureStorageService _secureStorageService;

        public BiometricSecureStorageMediator(
            ISecureStorageService secureStorageService,
            IDeviceHelper deviceHelper)
        {
            _secureStorageService = secureStorageService;
            _deviceHelper = deviceHelper;
        }

        public async Task<BiometricPasswordRetrievalResult> RetrieveStoredValueAsync(string key)
        {
            var value = await _secureStorageService.GetAsync(key);
            // A null from storage maps to Failed. Any non-null value, even an empty string, counts
            // as Succeeded and is returned with that status.
            return new BiometricPasswordRetrievalResult(value == null ? BiometricAuthenticationResultStatus.Failed : BiometricAuthenticationResultStatus.Succeeded, value);
        }

        public async Task<BiometricAuthenticationResultStatus> StoreAsync(string key, string value)
        {
            // Succeeded is returned once the write completes. A failing write throws out of this
            // method rather than yielding Failed, since nothing here catches it.
            await _secureStorageService.SetAsync(key, value);
            return BiometricAuthenticationResultStatus.Succeeded;
        }
    }
}
