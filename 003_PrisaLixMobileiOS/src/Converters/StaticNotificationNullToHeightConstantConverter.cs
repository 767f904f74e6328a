using PrisaLix.Mobile.Core.Models;
using MvvmCross.Converters;
using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Converters
{
    /// <summary>
    /// Converts a NotificationItem to a height constant for layout bindings.
    /// </summary>
    public sealed class StaticNotificationNullToHeightConstantConverter : MvxValueConverter<NotificationItem, nfloat>
    {
        public StaticNotificationNullToHeightConstantConverter()
        {
        }
    }
}
