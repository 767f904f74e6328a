/*
 * Chooses an input field's border colour from its validation state.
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
    /// Border colour for each ValidationType.
    /// </summary>
    public sealed class ValidationBorderColorValueConverter : MvxColorValueConverter<ValidationType>
    {
        /// <summary>
        /// Error shows ErrorRed and Warning the warning border; every other state, including values
        /// outside the enum, keeps the default border.
        /// </summary>
        protected override Color Convert(ValidationType value, object parameter, CultureInfo culture)
            => value switch
            {
                ValidationType.Error => Colors.ErrorRed,
                ValidationType.Warning => Colors.WarningMessageBorderColor,
                _ => Colors.DefaultBorderColor
            };
    }
}
