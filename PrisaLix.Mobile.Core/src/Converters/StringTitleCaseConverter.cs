/*
 * Title-cases bound text after lowering it first, since ToTitleCase leaves all-caps words alone;
 * "MAIN STREET" becomes "Main Street".
 */
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    public sealed class StringTitleCaseConverter : MvxValueConverter<string, string>
    {
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
            => value == null ? null : CultureInfo.CurrentCulture.TextInfo.ToTitleCase(value.ToLower());
    }
}
