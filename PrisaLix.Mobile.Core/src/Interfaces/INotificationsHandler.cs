using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Models;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// Owns the observable list of notifications bound to the Notifications view. HasNotifications
    /// reflects that list, and HideNotificationCommand lets the view dismiss one item without
    /// calling code directly.
    /// </summary>
    public interface INotificationsHandler
    {
        /// <summary>
        /// If there are notifications to present in the Notifications View
        /// </summary>
        bool HasNotifications { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// The list of notifications
        /// </summary>
        MvxObservableCollection<NotificationItem> NotificationItems { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Show the provided notification
        /// </summary>
        /// <param name="notification">The notification to show</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ShowNotification(NotificationItem notification);

        /// <summary>
        /// Hides the provided notification, if present
        /// </summary>
        /// <param name="notification">The notification to hide</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void HideNotification(NotificationItem notification);

        /// <summary>
        /// Called to clear the list of notifications
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void HideNotifications();

        /// <summary>
        /// Hide the given notification in the list of notifications
        /// </summary>
        IMvxCommand<NotificationItem> HideNotificationCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
