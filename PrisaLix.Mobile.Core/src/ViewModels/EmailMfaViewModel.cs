/*
 * Email step of multi-factor sign-in: it fixes the factor type to email, gives the resend timer a
 * start value of 30, and offers a switch to the SMS step carrying the same MFA parameter.
 */
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class EmailMfaViewModel : BaseMfaViewModel
    {
        private bool _hasSmsMfa;

        public bool HasSmsMfa
        {
            // Write-only; the value comes from the parameter in Prepare.
            set => SetProperty(ref _hasSmsMfa, value);
        }

        protected override FactorType FactorType => FactorType.EMAIL;

        protected override int SendAnotherCodeStartDuration => 30;

        public IMvxAsyncCommand UseSmsMfaCommand { get; private set; }

        public EmailMfaViewModel()
        {
            // The same sign-in continues with a code sent by text message, once asked for.
            UseSmsMfaCommand = new MvxAsyncCommand(() => NavigationService.Navigate<SelectSmsMfaViewModel, MfaParameter>(_mfaParameter));
        }

        public override void Prepare(MfaParameter parameter)
        {
            // The base class handles the parameter before the SMS flag is copied from it.
            base.Prepare(parameter);

            HasSmsMfa = parameter.HasSmsMfa;
        }
    }
}
