/*
 * Collects an additional phone number and returns it to the screen that opened this one. Prepare
 * loads the session from the passed account, creates an empty phone field and builds the commands.
 * Verify vibrates briefly, then closes with a success result carrying the number, but only if the
 * field validates. Cancel closes without a result. A toggle shows or hides an extra disclaimer and
 * swaps its button caption.
 */
using PrisaLix.Mobile.Core.Resources;
using System;
using Acr.UserDialogs;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed partial class AddOtherPhoneNumberViewModel : BaseViewModel<Account, AddOtherPhoneResultParameter>
    {
        #region Readonly fields

        private readonly IAccountMediator _accountMediator;

        public AddOtherPhoneNumberViewModel(IAccountMediator accountMediator)
        {
            _accountMediator = accountMediator;
        }

        #endregion

        #region Private Fields

        private UpdateContactInfoRequest _contactInfoRequest;
        private PhoneNumberValidatableObject _cellPhoneField;
        private bool _isAdditionalDisclaimerVisible;

        #endregion

        #region Properties

        public string VerifyPhoneButtonText => CachedResources.AccountInformationVerifyButton;

        public string CancelButtonText => CachedResources.AccountInformationCancelButton;

        /// <summary>
        /// The caption follows the disclaimer state: the consent-given text while it is shown, the
        /// consent-requested text while it is hidden.
        /// </summary>
        public string ShowHideButtonText => _isAdditionalDisclaimerVisible ? CachedResources.ConsentGiven : CachedResources.ConsentRequested;

        public PhoneNumberValidatableObject CellPhoneField
        {
            get => _cellPhoneField;
            set => SetProperty(ref _cellPhoneField, value);
        }

        public bool IsAdditionalDisclaimerVisible
        {
            get => _isAdditionalDisclaimerVisible;
            set => SetProperty(ref _isAdditionalDisclaimerVisible, value);
        }

        #endregion

        #region Commands

        public IMvxAsyncCommand CancelCommand { get; private set; }
        public IMvxAsyncCommand VerifyPhoneCommand { get; private set; }
        public IMvxCommand ShowHideCommand { get; private set; }

        #endregion

        public override void SendAnalytics() => AnalyticsService.TrackState(AnalyticsState.PreferenceCenterPhoneUpdate, pageName: nameof(AddOtherPhoneNumberViewModel));

        /// <summary>
        /// The Account parameter gives the primary phone number shown; the commands are built.
        /// </summary>
        public override void Prepare(Account parameter)
        {
            LoadUserSession(parameter);
            CellPhoneField = new PhoneNumberValidatableObject();
            CancelCommand = new MvxAsyncCommand(() => NavigationService.Close(this));
            VerifyPhoneCommand = new MvxAsyncCommand(async () =>
            {
                // The 10 ms vibration runs before validation, so it fires even when the number is
                // rejected.
                await Mvx.IoCProvider.Resolve<IVibrationService>().VibrateAsync(TimeSpan.FromMilliseconds(10));
                await VerifyPhoneCommandHandler();
            });
            ShowHideCommand = new MvxCommand(ShowHide);
        }

        protected override string TitleLocalizationResource => LocalizationResourceKeys.AccountInformationAddOtherPhoneNumberScreenTitleCaption;

        #region General Methods

        /// <summary>
        /// A valid number closes the screen with it; an invalid one shows the field's message.
        /// </summary>
        private async System.Threading.Tasks.Task VerifyPhoneCommandHandler()
        {
            // A null field and a failed check both stop here and leave the screen open.
            if (CellPhoneField?.Validate() != true)
            {
                return;
            }

            await NavigationService.Close(this, new AddOtherPhoneResultParameter(true, CellPhoneField.Value));
        }

        private void ShowHide()
        {
            IsAdditionalDisclaimerVisible = !IsAdditionalDisclaimerVisible;

            // ShowHideButtonText is computed from the flag, and the flag's SetProperty raises only
            // the flag's own name, so the caption needs its own notification.
            RaisePropertyChanged(nameof(ShowHideButtonText));
        }

        #endregion
    }
}
