using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.iOS.Views.Custom;

namespace PrisaLix.Mobile.iOS.Extensions
{
    public static class MfaViewModelExtensions
    {
        /// <summary>
        /// The resend button, label and text take their enabled state from whether resend can run.
        /// </summary>
        public static void EnableSendPasscodeLabels(this BaseMfaViewModel viewModel, PaddedButton button, LabelWithLeftIcon label, PaddedTextView text)
        {
            var enabled = viewModel.ResendMfaEnabled;
            button.Enabled = enabled;
            label.UserInteractionEnabled = enabled;
            text.UserInteractionEnabled = enabled;
        }
    }
}
