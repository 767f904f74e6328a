/*
 * A culture name, .NET numeric format strings and converter names for localized text.
 */
namespace PrisaLix.Mobile.Core.Constants
{
    public static class LocalizationConstants
    {
        public static class CultureNames
        {
            public const string EnglishUS = "en-US";
        }

        public static class Formats
        {
            /// <summary>
            /// For 1234.56 in en-US, N0 gives "1,235", N2 "1,234.56", C0 "$1,235" and C2
            /// "$1,234.56".
            /// </summary>
            public const string NumberWithoutDecimals = "N0";

            public const string NumberWithDecimals = "N2";

            public const string CurrencyWithoutDecimals = "C0";

            public const string CurrencyWithDecimals = "C2";
        }

        public static class Conversion
        {
            /// <summary>
            /// Built with nameof, so each value equals its constant's name and renaming a constant
            /// changes the string.
            /// </summary>
            public const string AddColonSeperator = nameof(AddColonSeperator);

            public const string CapitalizeString = nameof(CapitalizeString);

            public const string LocalizedString = nameof(LocalizedString);

            public const string NumberAsTwoDecimalString = nameof(NumberAsTwoDecimalString);

            public const string StringValueToLocalizedString = nameof(StringValueToLocalizedString);
        }
    }
}
