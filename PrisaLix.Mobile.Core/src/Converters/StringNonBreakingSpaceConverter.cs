using System;
using System.Globalization;
using MvvmCross.Converters;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Joins the words of the text with non-breaking spaces, so the text is not wrapped.
    /// </summary>
    public sealed class StringNonBreakingSpaceConverter : MvxValueConverter<string, string>
    {
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
            => value?.Replace(' ', '\u00A0');
    }
}
