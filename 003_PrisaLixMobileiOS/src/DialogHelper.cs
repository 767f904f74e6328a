/*
 * Shows a yes/no alert for a notification over whatever screen is on top and reports the choice
 * through the callback.
 */
using System;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.Models;
using UIKit;

namespace PrisaLix.Mobile.iOS
{
    public static class DialogHelper
    {
        /// <summary>
        /// Asks whether to open what a notification announces, on the screen on top: Yes answers
        /// POSITIVE, No NEGATIVE.
        /// </summary>
        public static void ShowNotificationInteractionDialog(string message, Action<InteractionDialogAnswer> onAnswer)
        {
            var dialog = UIAlertController.Create(null, message, UIAlertControllerStyle.Alert);
            // Each button calls onAnswer with its own answer, and the alert closes itself.
            dialog.AddAction(UIAlertAction.Create(LocalizableStrings.Yes, UIAlertActionStyle.Default, a => onAnswer(InteractionDialogAnswer.POSITIVE)));
            dialog.AddAction(UIAlertAction.Create(LocalizableStrings.No, UIAlertActionStyle.Cancel, a => onAnswer(InteractionDialogAnswer.NEGATIVE)));

            // UIKit won't present from a controller that is already presenting, so walk to the
            // last presented one.
            var top = UIApplication.SharedApplication.KeyWindow?.RootViewController;
            while (top?.PresentedViewController != null)
            {
                top = top.PresentedViewController;
            }
            // Without a key window or root controller nothing is shown and onAnswer is never
            // called.
            top?.PresentViewController(dialog, true, null);
        }
    }
}
