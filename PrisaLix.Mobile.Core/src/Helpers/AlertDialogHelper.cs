using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Interfaces;
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Messages;
using Acr.UserDialogs;
using MvvmCross;
using MvvmCross.Localization;

namespace PrisaLix.Mobile.Core.Helpers
{
    public static class AlertDialogHelper
    {
        /// <summary>
        /// Resolved on every access, with no caching, unlike the culture providers elsewhere.
        /// </summary>
        /// <summary>
        /// Shows the message in an alert.
        /// </summary>
        public static void ShowNotificationAlert(this object source, string message)
        {
            UserDialogs.Instance.AlertAsync(message);
        }

        private static IMvxLanguageBinder LocalizedTextSource { [MethodImpl(MethodImplOptions.NoInlining)] get => Mvx.IoCProvider.Resolve<IMvxLanguageBinder>(); }
    }
}
