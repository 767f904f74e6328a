/*
 * MvvmCross converter that formats numbers, or strings holding numbers, in the en-US currency
 * format whatever the device culture.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Themes.Resources
{
    /// <summary>
    /// An amount as US dollars, e.g. 1234.5 gives "$1,234.50"; a value that is not a number is
    /// passed on as text, and null gives null.
    /// </summary>
    public sealed class CurrencyValueConverter : MvxValueConverter
    {
        /// <summary>
        /// A fixed culture, so the symbol and separators ignore the culture argument passed to
        /// Convert.
        /// </summary>
        private static readonly CultureInfo DollarCulture = CultureInfo.GetCultureInfo("en-US");

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case null:
                    return null;
                case decimal amount:
                    return amount.ToString("C", DollarCulture);
                case double amount:
                    return amount.ToString("C", DollarCulture);
                case float amount:
                    return amount.ToString("C", DollarCulture);
                // Whole numbers still get two decimals: 5 gives "$5.00".
                case int amount:
                    return amount.ToString("C", DollarCulture);
                case long amount:
                    return amount.ToString("C", DollarCulture);
                // Text is parsed with the invariant culture and NumberStyles.Number, so "1,234.5"
                // gives "$1,234.50". "$12" fails to parse and falls to the default case, which
                // returns it unchanged.
                case string text when decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out var amount):
                    return amount.ToString("C", DollarCulture);
                default:
                    return value.ToString();
            }
        }
    }
}
