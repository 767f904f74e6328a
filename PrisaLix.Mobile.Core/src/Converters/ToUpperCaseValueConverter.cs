/*
 * Upper-cases bound text for display.
 */
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Upper-cases the bound string.
    /// </summary>
    public sealed class ToUpperCaseValueConverter : MvxValueConverter<string, string>
    {
        /// <summary>
        /// Uses the current culture's casing rules; null passes through as null.
        /// </summary>
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
            => value?.ToUpper();
    }
}
