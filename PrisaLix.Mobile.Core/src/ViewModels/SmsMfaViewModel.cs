/*
 * Drives the text-message step of multi-factor sign-in on top of the shared MFA view model: it
 * fixes the factor to SMS, sets how long resending a code stays disabled, and offers a switch to
 * an e-mail code or a different phone number.
 */
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Constants;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;

namespace PrisaLix.Mobile.Core.ViewModels
{
	public sealed class SmsMfaViewModel : BaseMfaViewModel
	{
		protected override FactorType FactorType => FactorType.Sms;

		public IMvxAsyncCommand GoToPhoneEntryAsyncCommand { get; private set; }

		protected override int SendAnotherCodeStartDuration => ApiConstants.DisableResendSmsMfaSecondsForDelay;

		public IMvxAsyncCommand UseEmailMfaCommand { get; private set; }

		public SmsMfaViewModel()
		{
			// The same sign-in continues with a code sent by e-mail, once asked for.
			UseEmailMfaCommand = new MvxAsyncCommand(() => NavigationService.Navigate<SelectEmailMfaViewModel, MfaParameter>(_mfaParameter));
			// Unlike the e-mail route, this navigation passes no parameter, so the phone-entry
			// screen gets no copy of _mfaParameter.
			GoToPhoneEntryAsyncCommand = new MvxAsyncCommand(() => NavigationService.Navigate<MfaPhoneEntryViewModel>());
		}

		public string UseDifferentPhone => Resources.CommonResources.SmsMfa_UseDifferentPhone;

		public string UseEmail => Resources.CommonResources.SmsMfa_UseEmail;
	}
}
