using PrisaLix.Mobile.Core.Models;
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// Converts a NotificationItem to a height constant for layout bindings.
    /// </summary>
    public sealed class StaticNotificationNullToHeightConstantConverter : MvxValueConverter<NotificationItem, nfloat>
    {
        /// <summary>
        /// The height the static notification takes when there is one to show.
        /// </summary>
        public static readonly nfloat NotificationHeight = 44;

        public StaticNotificationNullToHeightConstantConverter()
        {
        }

        /// <summary>
        /// No notification takes no height; a notification takes the parameter's height when one
        /// is given, else NotificationHeight.
        /// </summary>
        protected override nfloat Convert(NotificationItem value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return 0;
            }
            return parameter == null ? NotificationHeight : (nfloat)System.Convert.ToDouble(parameter, CultureInfo.InvariantCulture);
        }
    }
}
