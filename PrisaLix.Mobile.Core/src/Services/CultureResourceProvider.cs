using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces;
using MvvmCross.Localization;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Exposes the localised text source used for bindings.
    /// </summary>
    public sealed class CultureResourceProvider : ICultureResourceProvider, IMvxLocalizedTextSourceOwner, IMvxTextProvider
    {
        /// <summary>
        /// The text sets that TextConstants reads by key; all of them are the app's string resources.
        /// </summary>
        public static CultureResourceProvider CurrentAccountProvider { get; } = new CultureResourceProvider();
        public static CultureResourceProvider OnboardingProvider { get; } = new CultureResourceProvider();
        public static CultureResourceProvider OtherProvider { get; } = new CultureResourceProvider();
        public static CultureResourceProvider PayWithPointsProvider { get; } = new CultureResourceProvider();

        public IMvxLanguageBinder LocalizedTextSource { get; } = new MvxLanguageBinder();

        public string this[string entryKey] => GetTextFromResource(entryKey);

        /// <summary>
        /// The text for the key; the key itself when the resources hold none.
        /// </summary>
        public string GetTextFromResource(string entryKey) => AppSession.AppResources.GetString(entryKey) ?? entryKey;

        public string GetTextFromResource(string entryKey, params object[] args) => string.Format(GetTextFromResource(entryKey), args);

        public string GetText(string namespaceKey, string typeKey, string name) => GetTextFromResource(name);

        public string GetText(string namespaceKey, string typeKey, string name, params object[] formatArgs) => GetTextFromResource(name, formatArgs);
    }
}
