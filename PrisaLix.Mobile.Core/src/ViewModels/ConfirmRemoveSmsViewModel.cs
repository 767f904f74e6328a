using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Confirms removal of text-message verification; the string parameter carries the factor
    /// value.
    /// </summary>
    public sealed class ConfirmRemoveSmsViewModel : BaseViewModel<string, bool>
    {
        private string _futureFactorValue;

        public ConfirmRemoveSmsViewModel()
        {
            CloseAndGoBackCommand = new MvxAsyncCommand(() => NavigationService.Close(this, true));
        }

        protected override string TitleLocalizationResource { get; }

        /// <summary>
        /// Where codes go from now on: the phone factor left, else email (no phone factor, or no
        /// factors given).
        /// </summary>
        public string FutureMfaFactorMessage => string.IsNullOrEmpty(_futureFactorValue)
            ? Resources.CommonResources.ConfirmRemoveSms_FutureMfaByEmail
            : string.Format(Resources.CommonResources.ConfirmRemoveSms_FutureMfaFactorMessage, _futureFactorValue);

        /// <summary>
        /// Closes the confirmation and goes back past the removal question it answers.
        /// </summary>
        public IMvxAsyncCommand CloseAndGoBackCommand { get; }

        public override void Prepare(string parameter)
        {
            _futureFactorValue = parameter;
        }

        public string VerificationRemovedHeaderText => Resources.CommonResources.VerificationRemovedHeaderText;

        public string CloseButtonLabel => Resources.CommonResources.ConfirmRemoveSms_CloseButtonLabel;
    }
}
