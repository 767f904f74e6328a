using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.iOS.Themes.Resources
{
    /// <summary>
    /// A name in title case, e.g. "JANE DOE" gives "Jane Doe".
    /// </summary>
    public sealed class TitlesValueConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value as string;
            return text == null ? null : CultureInfo.GetCultureInfo("en-US").TextInfo.ToTitleCase(text.ToLowerInvariant());
        }
    }

    /// <summary>
    /// A date as month/day/year, e.g. "03/07/2026"; a date given as text is read first, and other
    /// values are shown as they are.
    /// </summary>
    public sealed class DateValueConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Format(value);
        }

        public static string Format(object value)
        {
            switch (value)
            {
                case null:
                    return null;
                case DateTimeOffset date:
                    return date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                case DateTime date:
                    return date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                case string text when DateTimeOffset.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsed):
                    return parsed.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                default:
                    return value.ToString();
            }
        }
    }
}
