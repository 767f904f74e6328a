/*
 * HasSelectedSetupBiometrics takes its first value from the device preferences when an instance is
 * made, and Save writes it back.
 */
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Services;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Core.Models
{
    /// <summary>
    /// The sign-in screen's settings, kept in the device preferences.
    /// </summary>
    public sealed class LocalDataCache
    {
        /// <summary>
        /// Static and never saved, so every instance shares it and it is true again at each app
        /// start.
        /// </summary>
        public static bool CanChangePassword { get; set; } = true;

        /// <summary>
        /// Reads false if the key was never saved.
        /// </summary>
        public bool HasSelectedSetupBiometrics { get; set; } = Preferences.Get(nameof(HasSelectedSetupBiometrics), false);

        public AccountStatusType RefundInstallmentAccountStatus { get; set; }

        public void Save(IDataStore dataStore)
        {
            Preferences.Set(nameof(HasSelectedSetupBiometrics), HasSelectedSetupBiometrics);
        }
    }
}
