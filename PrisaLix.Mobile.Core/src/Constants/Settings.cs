using System;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Enums;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Core.Constants
{
    /// <summary>
    /// Preference-backed values are stored under their property name through nameof. Renaming a
    /// property loses what earlier runs saved.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// The wallet the customer pays with by default; none until one is chosen.
        /// </summary>
        public static Wallet PreferredWallet { get; set; }

        /// <summary>
        /// The user's settings for keeping the password, kept on the device.
        /// </summary>
        public static bool UseKeychain
        {
            // Defaults to true until a value is stored.
            get => Preferences.Get(nameof(UseKeychain), true);
            set => Preferences.Set(nameof(UseKeychain), value);
        }

        /// <summary>
        /// The user closed the dashboard's account status notice; it stays hidden.
        /// </summary>
        public static bool HideServiceNowUpdateNotification
        {
            get => Preferences.Get(nameof(HideServiceNowUpdateNotification), false);
            set => Preferences.Set(nameof(HideServiceNowUpdateNotification), value);
        }

        /// <summary>
        /// Whether the account's nickname may be updated now.
        /// </summary>
        public static bool CanUpdateServicingNow
        {
            get => Preferences.Get(nameof(CanUpdateServicingNow), false);
            set => Preferences.Set(nameof(CanUpdateServicingNow), value);
        }

        /// <summary>
        /// The always-on feedback survey opens by itself on the dashboard.
        /// </summary>
        public static bool AlwaysOn
        {
            get => Preferences.Get(nameof(AlwaysOn), false);
            set => Preferences.Set(nameof(AlwaysOn), value);
        }

        /// <summary>
        /// Only TriggerPostLoginSurvey is stored, and each read builds a new object. Changing a
        /// returned instance therefore saves nothing, and assigning null throws.
        /// </summary>
        public static Models.SurveySettings SurveySettings
        {
            get => new Models.SurveySettings { TriggerPostLoginSurvey = Preferences.Get(nameof(Models.SurveySettings.TriggerPostLoginSurvey), false) };
            set => Preferences.Set(nameof(Models.SurveySettings.TriggerPostLoginSurvey), value.TriggerPostLoginSurvey);
        }

        public static bool CallCenterAgentLogged
        {
            get => Preferences.Get(nameof(CallCenterAgentLogged), false);
            set => Preferences.Set(nameof(CallCenterAgentLogged), value);
        }

        /// <summary>
        /// Defaults to true, like UseKeychain.
        /// </summary>
        public static bool AllowPasswordStorage
        {
            get => Preferences.Get(nameof(AllowPasswordStorage), true);
            set => Preferences.Set(nameof(AllowPasswordStorage), value);
        }

        /// <summary>
        /// Whether the last sign-in was made with biometrics.
        /// </summary>
        public static bool BiometricLoginSuccess
        {
            get => Preferences.Get(nameof(BiometricLoginSuccess), false);
            set => Preferences.Set(nameof(BiometricLoginSuccess), value);
        }

        /// <summary>
        /// Why the last reading of the saved password failed.
        /// </summary>
        public static DataStoreRetrievalResultErrorCode DataStoreRetrievalResultErrorCode
        {
            // Stored as the member name. An empty or unknown name, including a renamed member,
            // reads back as None.
            get => Enum.TryParse(Preferences.Get(nameof(DataStoreRetrievalResultErrorCode), string.Empty), out DataStoreRetrievalResultErrorCode code) ? code : DataStoreRetrievalResultErrorCode.None;
            set => Preferences.Set(nameof(DataStoreRetrievalResultErrorCode), value.ToString());
        }

        public static class DecimalConstants
        {
            /// <summary>
            /// Rounds to two places after the point, so 10.456 becomes 10.46.
            /// </summary>
            public const int CurrencyDecimalRoundingIndex = 2;
        }

        public static class DeviceDensity
        {
            public const double HighDensity = 3;

            public const double MediumDensity = 2;

            public const double SmallDensity = 1;
        }

        public static class WelraRa
        {
            public const int HistoryConversationsMaxDays = 90;
        }

        public static class Navigation
        {
            public const int CloseDelayMilliseconds = 50;
        }

        public static class Onboarding
        {
            public const bool ForceHide = false;
        }

        public static class TextFields
        {
            public const int PasswordFieldMaxLength = 100;
            public const int PhoneNumberMaxLength = 12;
            public const int MfaCodeMaxLength = 6;
        }

        /// <summary>
        /// The version of the running app.
        /// </summary>
        public static string AppVersion => System.Reflection.Assembly.GetEntryAssembly()?.GetName().Version?.ToString() ?? Version.BaseAppVersionNumber;

        /// <summary>
        /// Inside Settings, Version names this class, not System.Version. AppVersion falls back to
        /// this value when the entry assembly or its version is missing.
        /// </summary>
        public static class Version
        {
            public const string BaseAppVersionNumber = "0.0.0";
        }
    }
}
