using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Models;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// A view model's dialog answers as alert actions, and an alert whose touched action is
    /// awaited as the answer's result.
    /// </summary>
    public static class AlertActionExtensions
    {
        private static readonly ConditionalWeakTable<UIAlertAction, InteractionDialogAnswer> Answers = new ConditionalWeakTable<UIAlertAction, InteractionDialogAnswer>();

        private static event Action<UIAlertAction> ActionTouched;

        public static UIAlertAction ToAlertAction(this InteractionDialogAnswer answer)
        {
            var style = answer.OptionResult == DialogOptionResult.CANCEL ? UIAlertActionStyle.Cancel
                : answer.IsDestructiveAction ? UIAlertActionStyle.Destructive : UIAlertActionStyle.Default;
            var action = UIAlertAction.Create(answer.Text, style, a => ActionTouched?.Invoke(a));
            Answers.Add(action, answer);
            return action;
        }

        /// <summary>
        /// Presents the alert; the task ends with the result of the action touched, CANCEL for the
        /// action at cancelButtonIndex.
        /// </summary>
        public static Task<DialogOptionResult> PresentAlertAsync(this UIViewController controller, UIAlertController alert, int cancelButtonIndex)
        {
            var completion = new TaskCompletionSource<DialogOptionResult>();
            Action<UIAlertAction> touched = null;
            touched = action =>
            {
                var index = Array.IndexOf(alert.Actions, action);
                if (index < 0)
                {
                    return;
                }
                ActionTouched -= touched;
                completion.TrySetResult(index == cancelButtonIndex ? DialogOptionResult.CANCEL
                    : Answers.TryGetValue(action, out var answer) ? answer.OptionResult : DialogOptionResult.None);
            };
            ActionTouched += touched;
            controller.PresentViewController(alert, true, null);
            return completion.Task;
        }
    }
}
