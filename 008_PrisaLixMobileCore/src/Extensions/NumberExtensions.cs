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
    }
}
