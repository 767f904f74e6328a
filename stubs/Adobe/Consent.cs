// Stand-in for the Adobe consent hub and its privacy configuration (native SDK extensions, not
// served here): the calls the app makes to register the consent and data extensions, listen for
// consent updates and set the opt-in status. Nothing is sent anywhere; each call says on standard
// error what it was asked.
using System;

namespace Adobe.ACPCore.iOS
{
    public enum AConsentHubEvent
    {
        ConsentDidUpdateConsents,
    }

    public class ConsentExtension
    {
        public const string ExtensionName = "ConsentExtension";
    }

    public class DorrizoExtension
    {
        public const string ExtensionName = "DorrizoExtension";
    }

    /// <summary>
    /// The consent hub: extensions, consent callbacks and the opt-in answer last given. No consent
    /// screen runs here, so no consent update comes and the callbacks are only kept.
    /// </summary>
    public static class AConsentHub
    {
        static Action<bool> _consentsUpdated;

        /// <summary>The opt-in answer last given, or null when none was given yet.</summary>
        public static bool? CachedOptIn { get; private set; }

        public static void AddConsentCallback(AConsentHubEvent hubEvent, Action<bool> callback)
        {
            Console.Error.WriteLine($"Adobe: consent callback added for {hubEvent}");
            _consentsUpdated += callback;
        }

        public static void RegisterExtension(string extensionName, object extension)
            => Console.Error.WriteLine($"Adobe: extension {extensionName} registered");

        internal static void CacheOptIn(bool optIn) => CachedOptIn = optIn;
    }

    /// <summary>Sets the privacy status; the consent hub keeps the answer.</summary>
    public static class ConfigManager
    {
        public static void SetOptedIn(bool optIn)
        {
            Console.Error.WriteLine($"Adobe: opted {(optIn ? "in" : "out")}");
            AConsentHub.CacheOptIn(optIn);
        }

        public static void SetOptedOut() => SetOptedIn(false);
    }
}
