using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Utilities.DateTimeExtensions
{
    /// <summary>
    /// A UTC date shown as local time in the format given as the parameter (DateOnlyFormat when
    /// none is given); a value that is no date gives null.
    /// </summary>
    public sealed class UtcDateToTextConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var format = parameter as string ?? DateConstants.DateOnlyFormat;
            switch (value)
            {
                case DateTimeOffset date:
                    return date.ToLocalTime().ToString(format, CultureInfo.InvariantCulture);
                case DateTime date:
                    return DateTime.SpecifyKind(date, DateTimeKind.Utc).ToLocalTime().ToString(format, CultureInfo.InvariantCulture);
                case string text when DateTimeOffset.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var parsed):
                    return parsed.ToLocalTime().ToString(format, CultureInfo.InvariantCulture);
                default:
                    return null;
            }
        }
    }
}
