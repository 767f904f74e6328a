namespace PrisaLix.Mobile.Core.Constants
{
    public static class Settings
    {
        public static class DecimalConstants
        {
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

        public static class Version
        {
            public const string BaseAppVersionNumber = "0.0.0";
        }
    }
}
