using PrisaLix.Mobile.Core.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Screen where the user confirms a phone number before factor lookup; it leads to code entry
    /// or straight to the dashboard.
    /// </summary>
    public sealed class MfaPhoneEntryViewModel : BaseViewModel
    {
        #region Private Member Variables

        private readonly IFactorMediator _factorMediator;
        private PhoneNumberValidatableObject _cellPhoneField;

        #endregion

        #region Public Member Variables

        public bool SubmitPhoneEnabled { get; } = true;
            
        #endregion

        #region Constructors

        public MfaPhoneEntryViewModel(IFactorMediator factorMediator)
        {
            _factorMediator = factorMediator;
            // Unlike a contact phone, the phone to text the code to can't be left empty.
            CellPhoneField = new PhoneNumberValidatableObject { ByPassValidationIfEmpty = false };
        }

        #endregion

        #region Commands

        public IMvxAsyncCommand GetMfaCodeCommand { get; private set; }

        public IMvxAsyncCommand GoToDashboardCommand { get; private set; }

        #endregion

        #region View Lifecycle

        public sealed override async void ViewAppearing()
        {
            SetupCommands();
        }

        #endregion

        #region Properties

        public PhoneNumberValidatableObject CellPhoneField
        {
            get => _cellPhoneField;
            set => _cellPhoneField = value;
        }

        /// <summary>
        /// Where the enrollment was opened from; the screen offers skipping only when it is named.
        /// </summary>
        public string From { get; set; }

        protected sealed override string TitleLocalizationResource => nameof(LocalizedStrings.StepIDENTITY_VERIFICATION);

        #endregion

        #region Private Helper Methods

        private void SetupCommands()
        {
            // Commands are built on each appearance, so bindings pick up fresh instances whenever
            // the view comes back.
            GetMfaCodeCommand = new MvxAsyncCommand(async () =>
            {
                // With no phone field bound, validation is skipped and the factor lookup runs
                // anyway.
                var shouldValidateCellphone = _cellPhoneField != null;

                if (shouldValidateCellphone && !_cellPhoneField.Validate())
                    return;

                // The text-message terms are accepted before a code is sent to the phone.
                if (!await NavigationService.Navigate<SmsDisclaimerViewModel, bool>())
                    return;

                SetIsBusy(true);
                var originalNavigationButton = HidesBackButton;
                // Back navigation is hidden while the requests run; every exit path below puts the
                // earlier value back.
                HidesBackButton = true;

                FactorResponse factorResponse;
                IReadOnlyList<Factor> factors;
                bool factorComplete;

                // The calls run in order: the phone is enrolled as a text factor, then the
                // profile's factors tell whether that factor is already active.
                try
                {
                    factorResponse = await _factorMediator.EnrollFactorAsync(new EnrollFactorRequest(FactorType.Sms, _cellPhoneField?.Value));

                    factors = await _factorMediator.GetFactorsAsync();

                    factorComplete = factors.Any(factor => factor.FactorId == factorResponse.FactorId && factor.FactorStatus == FactorStatus.Active);
                }
                catch (Exception e) when (e is TaskCanceledException || e is OperationCanceledException)
                {
                    // Restores previous back navigation button
                    HidesBackButton = originalNavigationButton;
                    return;
                }
                catch (Exception e)
                {
                    DisplayAlert(
                        LocalizedStrings.ErrorOopsTitle,
                        LocalizedStrings.LogInErrorManageFactors + "\n\n" + e.Message,
                        new AlertButton(LocalizedStrings.ErrorDismissOption, async () =>
                        {
                            await NavigationService.Close(this);
                        }));

                    // Restores previous back navigation button
                    HidesBackButton = originalNavigationButton;
                    return;
                }
                finally
                {
                    // Runs on success, cancel and error alike, so the busy state is always
                    // cleared.
                    SetIsBusy(false);
                }

                // Restores previous back navigation button
                HidesBackButton = originalNavigationButton;

                // An incomplete factor means a code still has to be entered on the text-message code
                // screen, which activates the new factor; otherwise the user goes straight to the
                // dashboard.
                if (factorComplete == false)
                {
                    await NavigationService.Navigate<SmsMfaViewModel, MfaParameter>(new MfaParameter(0, factors.Where(factor => factor.FactorId == factorResponse.FactorId).ToList()) { Source = ViewModelSource.Profile });
                }
                else
                {
                    await NavigationService.Navigate<DashboardTabViewModel>();
                }
            });

            GoToDashboardCommand = new MvxAsyncCommand(async () =>
            {
                await NavigationService.Navigate<DashboardTabViewModel>();
            });
        }
            
        #endregion

        public string EnterPhonePageTitle => Resources.CommonResources.EnterPhonePageTitle;

        public string EnterPhoneText => Resources.CommonResources.EnterPhoneText;
    }
}
