using System.Globalization;

namespace PrisaLix.Mobile.Core.Extensions
{
    public static class CurrencyExtensions
    {
        /// <summary>
        /// Zero decimal digits, so formatted amounts drop cents, e.g. 1234.56 shows as 1,235.
        /// </summary>
        private static readonly NumberFormatInfo CurrencyFormat = new NumberFormatInfo() { CurrencyDecimalDigits = 0 };

        /// <summary>
        /// A dollar value of reward points without cents: 1234.56 becomes "1,235".
        /// </summary>
        public static string FormatPoints(this decimal amount) => amount.ToString("N0", CurrencyFormat);
    }
}
