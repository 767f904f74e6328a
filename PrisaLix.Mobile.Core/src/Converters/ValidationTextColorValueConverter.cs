/*
 * Chooses the text colour of an input field from its validation state.
 */
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Plugin.Color;
using System.Drawing;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Text colour for each ValidationType.
    /// </summary>
    public sealed class ValidationTextColorValueConverter : MvxColorValueConverter<ValidationType>
    {
        /// <summary>
        /// Error and Warning get their own text colours; any other state uses TextOnLight1, the
        /// same default as the account state converters.
        /// </summary>
        protected override Color Convert(ValidationType value, object parameter, CultureInfo culture)
            => value switch
            {
                ValidationType.Error => Colors.ValidationErrorTextColor,
                ValidationType.Warning => Colors.Warning3,
                _ => Colors.TextOnLight1
            };
    }
}
