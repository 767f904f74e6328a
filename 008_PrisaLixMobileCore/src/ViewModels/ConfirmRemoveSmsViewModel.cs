using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.ViewModels.Base;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Confirms removal of text-message verification; the string parameter carries the factor
    /// value.
    /// </summary>
    public sealed class ConfirmRemoveSmsViewModel : BaseViewModel<string>
    {
        private string _futureFactorValue;

        protected override string TitleLocalizationResource { get; }

        public string FutureMfaFactorMessage { get; }

        public override void Prepare(string parameter)
        {
            _futureFactorValue = parameter;
        }

        public string VerificationRemovedHeaderText => Resources.CommonResources.VerificationRemovedHeaderText;

        public string CloseButtonLabel => Resources.CommonResources.ConfirmRemoveSms_CloseButtonLabel;
    }
}
