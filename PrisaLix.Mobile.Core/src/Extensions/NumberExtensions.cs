using System.Globalization;

namespace PrisaLix.Mobile.Core.Extensions
{
    /// <summary>
    /// Useful extensions for displaying numbers.
    /// </summary>
    public static class NumberExtensions
    {
        /// <summary>
        /// Fixed separators and sign, so amounts format the same whatever the device culture is.
        /// </summary>
        private static readonly NumberFormatInfo NumberFormat = new NumberFormatInfo()
        {
            CurrencyGroupSeparator = ",",
            CurrencyDecimalSeparator = ".",
            NegativeSign = "-"
        };

        /// <summary>
        /// An amount with two decimals and group separators, without a currency sign:
        /// 1234.5 becomes "1,234.50".
        /// </summary>
        public static string FormatCurrency(this decimal amount) => amount.ToString("N2", NumberFormat);

        /// <summary>
        /// The number with its English ordinal suffix: 1st, 2nd, 3rd, 4th, 11th, 22nd.
        /// </summary>
        public static string AddSuffix(this int number)
        {
            var suffix = (number % 100) is 11 or 12 or 13 ? "th" : (number % 10) switch { 1 => "st", 2 => "nd", 3 => "rd", _ => "th" };
            return number + suffix;
        }
    }
}
