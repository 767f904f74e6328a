/*
 * Writes device-level settings through an IPreferencesService that is resolved from the MvvmCross
 * IoC container on first use. Each property is write-only and stores its value under a key equal
 * to the property's own name. Renaming a property therefore changes its key and leaves the value
 * saved under the old name unread. The class exposes no getters.
 */
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Api.Interfaces;
using MvvmCross;

namespace PrisaLix.Mobile.Api.Stores
{
    public sealed class DeviceStore : IDeviceStore
    {
        private IPreferencesService _preferencesService;
        /// <summary>
        /// Resolved on the first set and then cached, so IPreferencesService must be registered
        /// before any property here is written.
        /// </summary>
        protected IPreferencesService PreferencesService => _preferencesService ?? (_preferencesService = Mvx.IoCProvider.Resolve<IPreferencesService>());

        /// <summary>
        /// nameof supplies the key, so this value is stored under "SkipDebitDisclaimerScreen".
        /// </summary>
        public bool SkipDebitDisclaimerScreen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => PreferencesService.SetPreference(nameof(SkipDebitDisclaimerScreen), value);
        }
        public string EmailAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => PreferencesService.SetPreference(nameof(EmailAddress), value);
        }
        public bool RememberEmailAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => PreferencesService.SetPreference(nameof(RememberEmailAddress), value);
        }
        public bool LegacyBiometricsUsed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => PreferencesService.SetPreference(nameof(LegacyBiometricsUsed), value);
        }
        public bool BiometricsUsed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => PreferencesService.SetPreference(nameof(BiometricsUsed), value);
        }
        public string InstanceID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => PreferencesService.SetPreference(nameof(InstanceID), value);
        }
        public string DeviceToken
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => PreferencesService.SetPreference(nameof(DeviceToken), value);
        }
        public bool HidePaperlessPromo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => PreferencesService.SetPreference(nameof(HidePaperlessPromo), value);
        }
        /// <summary>
        /// The same pattern on one line each: the key is the property name.
        /// </summary>
        public bool ShowOnboardingScreen { [MethodImpl(MethodImplOptions.NoInlining)] set => PreferencesService.SetPreference(nameof(ShowOnboardingScreen), value); }
        public bool ShowNewUserScreens { [MethodImpl(MethodImplOptions.NoInlining)] set => PreferencesService.SetPreference(nameof(ShowNewUserScreens), value); }
        public bool ShowNewLoginScreen { [MethodImpl(MethodImplOptions.NoInlining)] set => PreferencesService.SetPreference(nameof(ShowNewLoginScreen), value); }
    }
}
