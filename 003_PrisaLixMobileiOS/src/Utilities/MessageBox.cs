using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Models;
using UIKit;

namespace PrisaLix.Mobile.iOS.Utilities
{
    /// <summary>
    /// Alerts that a view model's question is asked through, on the screen on top.
    /// </summary>
    public static class MessageBox
    {
        /// <summary>
        /// Shows the question with its cancel and confirm options; the task ends with the result of
        /// the option touched.
        /// </summary>
        public static Task<DialogOptionResult> AlertWithOption(CancelConfirmAlertQuestion question)
        {
            var completion = new TaskCompletionSource<DialogOptionResult>();
            var dialog = UIAlertController.Create(question.Question, question.Message, UIAlertControllerStyle.Alert);
            if (question.CancelOption != null)
            {
                dialog.AddAction(UIAlertAction.Create(question.CancelOption.Text, UIAlertActionStyle.Cancel, a => completion.TrySetResult(question.CancelOption.OptionResult)));
            }
            if (question.ConfirmOption != null)
            {
                dialog.AddAction(UIAlertAction.Create(question.ConfirmOption.Text, UIAlertActionStyle.Default, a => completion.TrySetResult(question.ConfirmOption.OptionResult)));
            }

            var top = UIApplication.SharedApplication.KeyWindow?.RootViewController;
            while (top?.PresentedViewController != null)
            {
                top = top.PresentedViewController;
            }
            top?.PresentViewController(dialog, true, null);
            return completion.Task;
        }
    }
}
