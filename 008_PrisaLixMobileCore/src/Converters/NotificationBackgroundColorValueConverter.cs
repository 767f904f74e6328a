using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Plugin.Color;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Background colour for each NotificationType.
    /// </summary>
    public sealed class NotificationBackgroundColorValueConverter : MvxColorValueConverter<NotificationType>
    {
        /// <summary>
        /// No setup beyond the base constructor.
        /// </summary>
        public NotificationBackgroundColorValueConverter() : base()
        {
        }
    }
}
