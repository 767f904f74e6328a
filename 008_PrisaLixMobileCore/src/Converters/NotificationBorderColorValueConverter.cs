using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Plugin.Color;

namespace PrisaLix.Mobile.Core.Converters
{
    /// <summary>
    /// Border colour for each NotificationType.
    /// </summary>
    public sealed class NotificationBorderColorValueConverter : MvxColorValueConverter<NotificationType>
    {
        /// <summary>
        /// No setup beyond the base constructor.
        /// </summary>
        public NotificationBorderColorValueConverter() : base()
        {
        }
    }
}
