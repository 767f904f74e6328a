using MvvmCross.Converters;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Converts a confirmation number reteuned from Dorrizo into a user friendly 
    /// account number.
    /// 
    /// Dorrizo returns a string that has the account's short lan number, which makes
    /// us lose some precision so we have to "guess" the account number by padding with 0s.
    /// </summary>
    public sealed class ConfirmationNumberConverter : MvxValueConverter<string, string>
    {
        /// <summary>
        /// Pads the short number with leading 0s to the 10 digits of an account number.
        /// </summary>
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
            => value?.Trim().PadLeft(10, '0') ?? string.Empty;
    }
}
