using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Models;
using UIKit;

namespace PrisaLix.Mobile.iOS.Services
{
    /// <summary>
    /// Shows a cancel or confirm question as an alert on a controller and gives the option the user
    /// picked.
    /// </summary>
    public sealed class CancelConfirmAlertService
    {
        private readonly UIViewController _presenter;
        private readonly CancelConfirmAlertQuestion _question;
        private readonly TaskCompletionSource<DialogOptionResult> _result = new TaskCompletionSource<DialogOptionResult>();

        public CancelConfirmAlertService(UIViewController presenter, CancelConfirmAlertQuestion question)
        {
            _presenter = presenter;
            _question = question;
        }

        /// <summary>
        /// Presents the alert with the question's cancel and confirm options; the alert it shows is
        /// returned once presented.
        /// </summary>
        public async Task<UIAlertController> CreateCancelConfirmAlert()
        {
            var alert = UIAlertController.Create(_question.Question, _question.Message, UIAlertControllerStyle.Alert);
            AddOption(alert, _question.CancelOption, UIAlertActionStyle.Cancel);
            AddOption(alert, _question.ConfirmOption, UIAlertActionStyle.Default);
            await _presenter.PresentViewControllerAsync(alert, true);
            return alert;
        }

        /// <summary>
        /// The option the user picked.
        /// </summary>
        public Task<DialogOptionResult> WaitForResult() => _result.Task;

        private void AddOption(UIAlertController alert, InteractionDialogAnswer option, UIAlertActionStyle style)
        {
            if (option == null)
            {
                return;
            }

            alert.AddAction(UIAlertAction.Create(option.Text, option.IsDestructiveAction ? UIAlertActionStyle.Destructive : style, _ => _result.TrySetResult(option.OptionResult)));
        }
    }
}
