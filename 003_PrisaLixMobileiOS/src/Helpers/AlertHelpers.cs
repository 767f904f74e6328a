/*
 * Presents a cancel/confirm question as an alert and turns the touched option into a task result,
 * so callers can await the answer.
 */
using System.Threading.Tasks;
using MvvmCross.Logging;
using PrisaLix.Mobile.Core.Models;
using UIKit;

namespace PrisaLix.Mobile.iOS.Helpers
{
    public static class AlertHelpers
    {
        /// <summary>
        /// Shows the question over the controller with its cancel and confirm options; the task
        /// ends with the result of the option touched.
        /// </summary>
        public static Task<DialogOptionResult> ShowQuestion(UIViewController controller, CancelConfirmAlertQuestion question, IMvxLog log)
        {
            // Bridges the alert's button callbacks to the returned task; only a touched option
            // completes it.
            var completion = new TaskCompletionSource<DialogOptionResult>();
            var alert = UIAlertController.Create(question.Title, question.Message, UIAlertControllerStyle.Alert);
            foreach (var option in question.AlertActions)
            {
                // The cancel option takes Cancel style even if marked destructive; the others are
                // Destructive or Default by their flag.
                var style = option == question.CancelOption ? UIAlertActionStyle.Cancel
                    : option.IsDestructiveAction ? UIAlertActionStyle.Destructive : UIAlertActionStyle.Default;
                alert.AddAction(UIAlertAction.Create(option.Text, style, a =>
                {
                    log?.Trace("Question {0} answered {1}", question.Title, option.OptionResult);
                    // TrySetResult rather than SetResult, so a second callback cannot throw on an
                    // already completed task.
                    completion.TrySetResult(option.OptionResult);
                }));
            }
            controller.PresentViewController(alert, true, null);
            return completion.Task;
        }
    }
}
