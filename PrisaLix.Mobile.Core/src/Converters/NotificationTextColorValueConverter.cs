/*
 * Chooses a notification's text colour from its type; each converter falls back on its own, so a
 * type's group must match here and in the background and border converters.
 */
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Plugin.Color;
using System.Drawing;
using System.Globalization;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Text colour for each NotificationType.
    /// </summary>
    public sealed class NotificationTextColorValueConverter : MvxColorValueConverter<NotificationType>
    {
        /// <summary>
        /// No setup beyond the base constructor.
        /// </summary>
        public NotificationTextColorValueConverter() : base()
        {
        }

        /// <summary>
        /// Any value not listed as an error type or ViewWarning gets the success text colour.
        /// </summary>
        protected override Color Convert(NotificationType value, object parameter, CultureInfo culture)
            => value switch
            {
                NotificationType.Error or NotificationType.ErrorTypeOne or NotificationType.ErrorTypeTwo or NotificationType.Fail => Colors.DisconnectFontColor,
                NotificationType.ViewWarning => Colors.WarningMessageFontColor,
                _ => Colors.SuccessFontColor
            };
    }
}
