using System.Globalization;
using PrisaLix.Mobile.Core.Interfaces;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Formats values for display, holding its own percentage number format.
    /// </summary>
    public sealed class DisplayFormatter : IDisplayFormatter
    {
        private readonly NumberFormatInfo PercentageFormat;

        public DisplayFormatter()
        {
            PercentageFormat = new NumberFormatInfo { PercentDecimalDigits = 2, PercentPositivePattern = 1, PercentNegativePattern = 1 };
        }

        /// <summary>
        /// A rate in percent: 4.5 becomes "4.50%"; no value gives an empty text.
        /// </summary>
        public string FormatPercentage(decimal? amount) => amount.HasValue ? (amount.Value / 100).ToString("P", PercentageFormat) : string.Empty;
    }
}
