/*
 * Chooses an input field's background colour from its validation state, matching the border and
 * text converters for the same states.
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
    /// Background colour for each ValidationType.
    /// </summary>
    public sealed class ValidationBackgroundColorValueConverter : MvxColorValueConverter<ValidationType>
    {
        /// <summary>
        /// Error and Warning get their own backgrounds; any other state, including values outside
        /// the enum, keeps the normal entry background.
        /// </summary>
        protected override Color Convert(ValidationType value, object parameter, CultureInfo culture)
            => value switch
            {
                ValidationType.Error => Colors.Alert2,
                ValidationType.Warning => Colors.WarningMessageBackgroundColor,
                _ => Colors.EntryBackgroundColor
            };
    }
}
