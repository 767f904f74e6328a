/*
 * Wraps the shared user dialogs so callers pass resource keys. Every text goes through Translate
 * before it reaches the loading indicator, the alert or the confirm, and the confirm's boolean
 * answer becomes a DialogOptionResult.
 */
using System.Threading.Tasks;
using Acr.UserDialogs;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Dialogs whose texts are resource keys, shown through the user dialogs.
    /// </summary>
    public static class DialogManager
    {
        public static void ShowLoading(string titleKey) => UserDialogs.Instance.ShowLoading(titleKey.Translate());

        public static void HideLoading() => UserDialogs.Instance.HideLoading();

        public static Task CreateSimpleDialog(string titleKey, string messageKey) => UserDialogs.Instance.AlertAsync(messageKey.Translate(), titleKey.Translate());

        public static async Task<DialogOptionResult> CreateDialogWithTitle(string titleText, string messageText, string positiveAnswerInput, string negativeAnswerInput)
        {
            var confirmed = await UserDialogs.Instance.ConfirmAsync(messageText.Translate(), titleText.Translate(), positiveAnswerInput.Translate(), negativeAnswerInput.Translate());
            // Tapping the positive button gives CONFIRM, and any other way of closing the confirm
            // gives CANCEL.
            return confirmed ? DialogOptionResult.CONFIRM : DialogOptionResult.CANCEL;
        }
    }
}
