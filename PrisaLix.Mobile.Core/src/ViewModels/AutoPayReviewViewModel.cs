/*
 * Reviews an autopay plan before it is created: the user enters a receipt e-mail, accepts the
 * terms, then schedules. Prepare copies the plan parameter into display properties, creates the
 * e-mail field and its validation rules, and builds the commands. Scheduling runs in a fixed
 * order: validate both fields, run paperless enrollment through the auto-link service, write the
 * e-mail and flags back into the same parameter object, and send the create-autopay request. Only
 * if that request succeeds does it navigate to the confirmation screen with that object. If the
 * user declines an auto-link prompt, the paperless step closes this screen instead.
 */
using System;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;
using Acr.UserDialogs;
using PrisaLix.Mobile.Api.Models.Request.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Core.Interfaces;
using System.Collections.Generic;
using System.Linq;
using ValidationResource = PrisaLix.Mobile.Core.Resources.ValidationResources;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class AutoPayReviewViewModel : BaseViewModel<ConfirmationAutoPaymentParameter, ConfirmationAutoPaymentParameter>
    {
        /// <summary>
        /// The parameter as received. The scheduling step writes into it and passes it both to the
        /// request builder and to the confirmation screen.
        /// </summary>
        ConfirmationAutoPaymentParameter _data;
        StringInputValidatableObject _email;
        InputValidatableObject<bool> _termsAndConditionsField;
        
        readonly IAccountMediator _accountMediator;
        readonly IPaymentsMediator _paymentsMediator;
        readonly IAutoLinkService _autoLinkService;

        public AutoPayReviewViewModel(IAccountMediator accountMediator, IPaymentsMediator paymentsMediator, IAutoLinkService autoLinkService)
        {
            _accountMediator = accountMediator;
            _paymentsMediator = paymentsMediator;
            _autoLinkService = autoLinkService;
        }

        /// <summary>
        /// The accounts to enroll in paperless, filled from the auto-link search.
        /// </summary>
        List<PaperlessEnrollmentModel> AccountCollection { get; } = new List<PaperlessEnrollmentModel>();

        /// <summary>
        /// False until the first validation; only SetViewModelDataValid changes it.
        /// </summary>
        public bool IsViewModelDataValid { get; private set; }
        
        public BrandLogoType BrandType { get; private set; }

        public string MakeAndYear { get; private set; }

        public string ImageUrl { get; private set; }

        public string MonthlyPaymentText { get; private set; }

        public DateTimeOffset? DueDate { get; private set; }

        public DateTimeOffset? StartDate { get; private set; }

        public DateTimeOffset? EndDate { get; private set; }

        public long AccountNumber { get; private set; }

        public AccountState AccountState { get; private set;  }

        public bool IsPastDue { get; private set; }

        public bool IsChargeOff { get; private set; }

        public decimal? PaymentAmount { get; private set; }

        public string PaymentMethod { get; private set; }
        
        public string Frequency { get; private set; }
        
        public StringInputValidatableObject Email
        {
            get => _email;
            set => _email = value;
        }
        
        public InputValidatableObject<bool> TermsAndConditionsField
        {
            get => _termsAndConditionsField;
            set => _termsAndConditionsField = value;
        }

        public bool ShowFinalPaymentNotice { get; private set; }
        
        public string TermsAndConditionsText => string.Format(PaymentLocalization.AutomatedPaymentBody, AccountNumber);

        /// <summary>
        /// The terms page the checkbox's link opens.
        /// </summary>
        public string TermsAndConditionsUri => Urls.TermsAndConditionsUrl;

        public string EditScheduleButtonTitle => TextConstants.ButtonText_ScheduleAutoPay;
        
        public IMvxCommand<bool> OnTermsAndConditionsCheckedCommand { get; private set; }
        
        public IMvxCommand ScheduleCommand { get; private set; }

        public sealed override void Prepare(ConfirmationAutoPaymentParameter parameter)
        {
            _data = parameter;
            BrandType = parameter.BrandType;
            MonthlyPaymentText = parameter.MonthlyPaymentText;
            MakeAndYear = parameter.MakeAndYear;
            ImageUrl = parameter.ImageUrl;
            // A null payment method leaves this text null.
            PaymentMethod = parameter.PaymentMethod?.AccountName;
            Frequency = parameter.PaymentFrequency;
            AccountState = parameter.AccountState;
            IsPastDue = parameter.IsPastDue;
            IsChargeOff = parameter.IsChargeOff;
            DueDate = parameter.DueDate;
            StartDate = parameter.StartDate;
            EndDate = parameter.EndDate;
            AccountNumber = parameter.AccountNumber;
            PaymentAmount = parameter.PaymentAmount;
            ShowFinalPaymentNotice = parameter.ShowFinalPaymentNotice;
            // The field must exist before AddValidations, which adds rules to _email directly;
            // swapping these two lines would throw a null reference.
            Email = new StringInputValidatableObject();
            AddValidations();
            
            // The async work runs inside the command's lambda; the command itself does not wait
            // for it.
            ScheduleCommand = new MvxCommand(async () => await ScheduleButtonClicked());
            OnTermsAndConditionsCheckedCommand = new MvxCommand<bool>(OnTermsAndConditionsChecked);
        }

        protected sealed override string TitleLocalizationResource => nameof(PaymentConfirmLocalization.LabelBarScheduleAutoPayment);

        public sealed override void SendAnalytics()
        {
        }

        void AddValidations()
        {
            TermsAndConditionsField = new InputValidatableObject<bool>();
            // The terms rule fails until the box is checked.
            _termsAndConditionsField.Validations.Add(new IsCheckedRule { ValidationMessage = AppResources.Onboarding_IAgreeWithTermAndConditionError });
            
            // Three rules run in order: required, address format, then at most 50 characters. A
            // 51-character address fails the last rule with the same invalid-address message as a
            // bad format.
            _email.Validations.Add(new IsRequiredRule { ValidationMessage = ValidationResource.Email_Error_Required });
            _email.Validations.Add(new EmailRule { ValidationMessage = ValidationResource.Email_Error_IsInvalid });
            _email.Validations.Add(new MaxLengthRule(50) { ValidationMessage = ValidationResource.Email_Error_IsInvalid });
        }
        
        void OnTermsAndConditionsChecked(bool selected)
        {
            // Checking the box revalidates both fields, so e-mail errors can appear at this point
            // too.
            _termsAndConditionsField.Value = selected;
            
            SetViewModelDataValid();
        }

        void SetViewModelDataValid()
        {
            // The terms are validated into a variable first so both Validate calls always run.
            // Inside the && expression, a failing e-mail would skip the terms check and its
            // message.
            var termsValid = _termsAndConditionsField.Validate();
            IsViewModelDataValid = _email.Validate() && termsValid;
        }

        async Task ScheduleButtonClicked()
        {
            // The e-mail and the terms are checked first; a failing one shows its message.
            SetViewModelDataValid();
            if (!IsViewModelDataValid)
            {
                return;
            }

            // False only when the user declines the auto-link prompt, in which case this screen is
            // already closed.
            var canContinue = await EnrollPaperless();
            if (!canContinue)
            {
                return;
            }

            UpdateConfirmationViewModelData();
            // The plan is sent before its confirmation opens: one the server refuses keeps this
            // screen open, and its notification tells why.
            if (!await TryExecutePendingRequestAsync(() => _paymentsMediator.CreateAutopay(AutoPayConfirmationViewModel.GetAutopayRequest(_data))))
            {
                return;
            }
            // Navigation starts without being awaited, and the same parameter object is passed on.
            _ = NavigationService.Navigate<AutoPayConfirmationViewModel, ConfirmationAutoPaymentParameter>(_data);
        }

        void UpdateConfirmationViewModelData()
        {
            // True only when no value was set before; any value already present, true or false,
            // becomes false.
            _data.ShowContinueToHomeButton = _data.ShowContinueToHomeButton == null;
            _data.ConfirmationEmail = _email.Value;
            // Marks the plan as new only for accounts in the SetupAutopay state.
            _data.IsNewAutoPay = AccountState == AccountState.SetupAutopay;
        }

        async Task<bool> EnrollPaperless()
        {
            // A failed search skips paperless enrollment entirely and lets scheduling go on.
            var wasSearchSuccessful = await _autoLinkService.RunAutolinkSearchForAccount(_data.AccountNumber);
            if (!wasSearchSuccessful)
            {
                return true;
            }
            
            var step1 = await _autoLinkService.GetEnrollmentStatus();
            // Only None and Step2 act; any other step goes straight to the unlinked-account check.
            switch (step1)
            {
                case AutoLinkEnrollmentStep.None:
                    await GetAutoLinkLinkType();
                    break;
                case AutoLinkEnrollmentStep.Step2:
                    var shouldContinue = await UserDialogs.Instance.ConfirmAsync(ValidationResource.AutoLinkStep2Message, ValidationResource.AutoLinkStep2Title, ValidationResource.ButtonContinue, ValidationResource.ButtonCancel);
                    if (!shouldContinue)
                    {
                        // Declining undoes the new account's setup in the mediator and the wallet,
                        // closes this screen and returns false so scheduling stops.
                        _accountMediator.RemoveGmfAccount(_data.AccountNumber.ToString());
                        // Rollback save to wallet for new account. Which was done before continuing to autolink
                        await _paymentsMediator.RemoveFromWallet(_data.AccountNumber);
                        await NavigationService.Close(this);
                        return false;
                    }

                    break;
            }

            var accounts = _autoLinkService.GetAutoLinkAccounts();

            // With no unlinked-accounts entry, or an empty one, scheduling continues without
            // enrollment.
            if ((!accounts.ContainsKey("unlinkedaccounts") || accounts["unlinkedaccounts"].Count <= 0)) return true;

            var autoLinkPaperlessEnrollmentData = await _autoLinkService.GetAutoPaperLessEmail();
            // The service's e-mail only decides whether enrollment runs; the request is sent with
            // the address typed on this screen.
            if (!string.IsNullOrEmpty(autoLinkPaperlessEnrollmentData.EmailAddress))
            {
                SetPaperlessAccountCollection(accounts);
                // Scheduling continues whatever this enrollment returns.
                await PerformEnrollment(_email.Value);
            }
            return true;
        }

        void SetPaperlessAccountCollection(Api.Models.Response.Profile.Accounts.AutoLink.AutoLinkSearch accounts)
        {
            // Called with false and then true, both times adding into the same AccountCollection
            // for this account number.
            _autoLinkService.GetPaperlessEnrollmentAccountCollection(AccountCollection, _data.AccountNumber.ToString(), false, accounts);
            _autoLinkService.GetPaperlessEnrollmentAccountCollection(AccountCollection, _data.AccountNumber.ToString(), true, accounts);
        }

        async Task<bool> PerformEnrollment(string emailAddress)
        {
            var profile = await _accountMediator.GetProfileAsync();
            // The phone comes from the first account's contact info; a missing link anywhere in
            // that chain gives an empty phone in the request.
            var phone = profile.Accounts?.FirstOrDefault()?.ContactInfo?.OtherPhone;

            var request = new PaperlessUpdateRequest
            {
                AccountCollection = AccountCollection,
                EmailAddress = emailAddress,
                Phone = phone ?? string.Empty
            };
            var response = await _autoLinkService.PaperlessEnroll(request);
            if (response.Status != PaperlessUpdateStatus.Success)
            {
                // A non-success status only shows an error dialog; the user's choice in it is not
                // read.
                await UserDialogs.Instance.ConfirmAsync(ValidationResource.PaperlessErrorUnknownMessage,
                    ValidationResource.PaperlessErrorUnknownTitle,
                    ValidationResource.ButtonOk,
                    ValidationResource.ButtonCancel);
            }

            return false;
        }

        async Task GetAutoLinkLinkType()
        {
            // Runs before UpdateConfirmationViewModelData, so the e-mail typed on this screen is
            // read directly from the field rather than from ConfirmationEmail.
            var autoLinkType = await _autoLinkService.GetLinkType(_data.AccountNumber.ToString(), _email.Value);
            // The link is added as an unmasked e-mail link, with the type the service just
            // returned for this account and address.
            await _autoLinkService.AddLink("email", _data.AccountNumber.ToString(), _email.Value, autoLinkType,
                MaskingLevel.Unmasked);
        }
    }
}
