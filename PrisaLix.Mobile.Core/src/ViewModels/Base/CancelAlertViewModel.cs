/*
 * Replaces a plain cancel with a yes/no confirmation. The cancel command raises an interaction
 * that asks the view to show the alert, with OnUserResponse as the callback, and then waits until
 * an answer arrives or five minutes pass. A Positive answer completes the wait and closes the
 * screen with a false result; any other answer only completes the wait. The expectOnUserResponse
 * flag is set before the alert is raised and cleared by the first answer, so later callbacks for
 * the same alert do nothing.
 */
using System.Threading.Tasks;
using MvvmCross.ViewModels;

using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    public abstract class CancelAlertViewModel : CancelViewModel
    {
        private MvxInteraction<CancelConfirmAlertQuestion> _interaction;
        public MvxInteraction<CancelConfirmAlertQuestion> Interaction
        {
            get => _interaction;
            protected set => _interaction = value;
        }

        private bool expectOnUserResponse;
        private TaskCompletionSource<bool> _userResponse;

        protected CancelAlertViewModel()
        {
            Interaction = new MvxInteraction<CancelConfirmAlertQuestion>();
        }

        protected override async Task DoCancellationLogic()
        {
            expectOnUserResponse = true;
            _interaction.Raise(new CancelConfirmAlertQuestion
            {
                Question = GetTextFromResource("AreYouSureYouWantToCancel"),
                CancelOption = new InteractionDialogAnswer { Text = GetTextFromResource("No"), OptionResult = DialogOptionResult.CANCEL },
                ConfirmOption = new InteractionDialogAnswer { Text = GetTextFromResource("Yes"), OptionResult = DialogOptionResult.Positive },
                Callback = OnUserResponse
            });
            // The task finishes even without an answer, because WhenAny also completes on the
            // five-minute delay; the cancel then ends without closing the screen.
            await WaitForOnUserResponseOrTimeoutAsync();
        }

        /// <summary>
        /// Waits for the answer to the alert, for five minutes at most.
        /// </summary>
        private Task WaitForOnUserResponseOrTimeoutAsync()
        {
            _userResponse = new TaskCompletionSource<bool>();
            return Task.WhenAny(_userResponse.Task, Task.Delay(System.TimeSpan.FromMinutes(5)));
        }

        /// <summary>
        /// A confirmed cancel leaves the screen with a false result.
        /// </summary>
        private void Callback(bool cancelConfirmed)
        {
            // TrySetResult leaves an already completed task as it is instead of throwing.
            _userResponse?.TrySetResult(cancelConfirmed);
            if (cancelConfirmed)
            {
                // Close is not awaited; the discard keeps this callback synchronous.
                _ = NavigationService.Close(this, false);
            }
        }

        protected void OnUserResponse(DialogOptionResult result)
        {
            if (!expectOnUserResponse) return;
            expectOnUserResponse = false;
            Callback(result == DialogOptionResult.Positive);
        }
    }
}
