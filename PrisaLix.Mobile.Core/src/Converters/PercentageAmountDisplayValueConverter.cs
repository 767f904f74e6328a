/*
 * Formats an optional percentage for display by handing it to an injected IDisplayFormatter. The
 * rounding, the sign and the text for null all come from that formatter.
 */
using PrisaLix.Mobile.Core.Interfaces;
using MvvmCross.Converters;
using MvvmCross;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Converts percentages to visual values.
    /// </summary>
    public sealed class PercentageAmountDisplayValueConverter : MvxValueConverter<decimal?, string>
    {
        private readonly IDisplayFormatter _displayFormatter;

        /// <summary>
        /// The formatter arrives only through this constructor, so instances must be built by
        /// dependency injection or be given one explicitly.
        /// </summary>
        public PercentageAmountDisplayValueConverter(IDisplayFormatter displayFormatter) : base()
            => _displayFormatter = displayFormatter;

        protected override string Convert(decimal? value, Type targetType, object parameter, CultureInfo culture)
            => _displayFormatter.FormatPercentage(value);
    }
}
