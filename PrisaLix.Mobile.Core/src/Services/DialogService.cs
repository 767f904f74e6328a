using System;
using System.Threading.Tasks;
using Acr.UserDialogs;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Alerts whose text is built with the dialog helper.
    /// </summary>
    public static class DialogService
    {
        public static Task ShowAlert(Func<DialogHelper, string> message, string okText)
        {
            return UserDialogs.Instance.AlertAsync(message(new DialogHelper()), okText: okText);
        }

        /// <summary>
        /// An alert; onDismiss runs once the user has closed it.
        /// </summary>
        public static async Task ShowAlert(string title, string message, Action onDismiss)
        {
            await UserDialogs.Instance.AlertAsync(message, title);
            onDismiss?.Invoke();
        }

        /// <summary>
        /// With no cancel text a plain alert (the result is true), otherwise a confirm; onResult
        /// gets whether the OK button was tapped.
        /// </summary>
        public static async Task ShowAlert(string title, string message, string cancelText, string okText, Action<bool> onResult)
        {
            var confirmed = true;
            if (cancelText == null)
            {
                await UserDialogs.Instance.AlertAsync(message, title, okText);
            }
            else
            {
                confirmed = await UserDialogs.Instance.ConfirmAsync(message, title, okText, cancelText);
            }

            onResult?.Invoke(confirmed);
        }
    }

    public sealed class DialogHelper
    {
        public string GetLocalizedResource(string key) => AppSession.AppResources.GetString(key) ?? key;

        public string GetDisplayFriendlyPhoneNumber(string number) => Extensions.StringExtensions.ApplyPhoneNumberMask(number);
    }
}
