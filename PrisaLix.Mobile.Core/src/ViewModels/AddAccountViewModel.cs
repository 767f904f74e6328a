/*
 * Collects an account number, the last four SSN digits and agreement to the terms, links the
 * account through the account mediator, and returns the linked number and its paperless state to
 * the caller. Each input is a validatable object, and AddValidations attaches its rules in the
 * constructor. AddAccountCommand validates all three inputs, calls LinkAccountAsync, then reloads
 * the profile to find the new account. If that account can go paperless and is not yet enrolled,
 * it navigates to AddAccountPaperlessViewModel and reads the enrollment again before closing. The
 * SSN field is filled through EnteredSSN, which strips non-digits.
 */
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;
using PrisaLix.Mobile.Core.Resources;
using LinkAccount = PrisaLix.Mobile.Api.Models.Request.LinkAccount;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Exceptions;
using PrisaLix.Mobile.Core.Enums.Messages;

namespace PrisaLix.Mobile.Core.ViewModels
{   
    public sealed class AddAccountViewModel
        : BaseViewModel<bool, AddAccountReturnParameter>
    {
        Account _account;
        bool _isHereFromLogin;
        /// <summary>
        /// These two back the write-only properties below and are read directly when deciding
        /// whether to offer paperless and what to return.
        /// </summary>
        bool _isPaperlessEligible;
        bool _isPaperlessEnrolled;
        
        StringInputValidatableObject _accountNumber;
        bool _ssnTrimmed;
        StringInputValidatableObject _ssn;
        InputValidatableObject<bool> _termsAndConditions;

        public bool IsPaperlessEligible
        {
            set => SetProperty(ref _isPaperlessEligible, value);
        }

        public bool IsPaperlessEnrolled
        {
            set => SetProperty(ref _isPaperlessEnrolled, value);
        }

        public StringInputValidatableObject AccountNumber
        {
            get => _accountNumber;
            set => SetProperty(ref _accountNumber, value);
        }

        /// <summary>
        /// Write-only entry point for typed text; it never stores the raw input, only the digits
        /// TrimSSN keeps in SSN.Value.
        /// </summary>
        public string EnteredSSN
        {
            set => TrimSSN(value);
        }

        public bool IsSsnTrimmed
        {
            set => SetProperty(ref _ssnTrimmed, value);
        }

        public StringInputValidatableObject SSN
        {
            get => _ssn;
            set => SetProperty(ref _ssn, value);
        }

        public InputValidatableObject<bool> TermsAndConditions
        {
            get => _termsAndConditions;
            set => SetProperty(ref _termsAndConditions, value);
        }

        public string TermsAndConditionsText { get; }

        public IMvxCommand<bool> OnTermsAndConditionsCheckedCommand { get; private set; }
        public IMvxAsyncCommand AddAccountCommand { get; private set; }

        bool _showValidation;

        /// <summary>
        /// Set once a submit finds a field invalid.
        /// </summary>
        public bool ShowValidation
        {
            get => _showValidation;
            set => SetProperty(ref _showValidation, value);
        }

        public string ValidAccountNumberFormat => Strings.GetString("AccountNumber");
        public string ValidSSNNumberFormat => Strings.GetString("Last4SSN");
        public string AccountNumberInfoMessage => Strings.GetString("Notification_Text_LoginProfileStatus_UnconfirmedProfile");
        public string SSNInfoMessage => Strings.GetString("Last4SSN");
        public string AddAccountText => AppResources.linkAccount_title;
        public bool ToggleAgreementIsAvailable => true;

        /// <summary>
        /// Shows the help text given as the parameter.
        /// </summary>
        public IMvxAsyncCommand<string> AccountNumberInfoCommand { get; private set; }
        public IMvxAsyncCommand<string> SSNInfoCommand { get; private set; }
        public IMvxCommand ShowStatementOnlineTermsCommand { get; private set; }

        private readonly IAuthenticationMediator _authenticationMediator;

        private readonly IAccountMediator _accountMediator;

        public AddAccountViewModel(IAuthenticationMediator authenticationMediator, IAccountMediator accountMediator)
        {
            _authenticationMediator = authenticationMediator;
            _accountMediator = accountMediator;
            AccountNumber = new StringInputValidatableObject();
            SSN = new StringInputValidatableObject();
            TermsAndConditions = new InputValidatableObject<bool>();
            TermsAndConditionsText = Strings.GetString("AgreeToTerms");
            AddValidations();
            OnTermsAndConditionsCheckedCommand = new MvxCommand<bool>(OnTermsAndConditionsChecked);
            AddAccountCommand = new MvxAsyncCommand(AddAccountAsync);
            AccountNumberInfoCommand = new MvxAsyncCommand<string>(message => UserDialogs.Instance.AlertAsync(message, Title));
            SSNInfoCommand = new MvxAsyncCommand<string>(message => UserDialogs.Instance.AlertAsync(message, Title));
            ShowStatementOnlineTermsCommand = new MvxCommand(() => MvvmCross.Mvx.IoCProvider.Resolve<IDeviceHelper>().OpenUrl(Urls.TermsAndConditionsUrl));
        }

        public override void Prepare(bool parameter)
        {
            _isHereFromLogin = parameter;
        }

        protected override string TitleLocalizationResource => nameof(AppResources.linkAccount_title);

        public override void SendAnalytics()
        {
        }

        void AddValidations()
        {
            // An account number must be present and made only of digits: "12345" passes and
            // "12-345" fails, and the length is not limited here.
            AccountNumber.Validations.Add(new IsRequiredRule { ValidationMessage = Strings.GetString("AccountNumber") });
            AccountNumber.Validations.Add(new RegexRule(@"^\d+$") { ValidationMessage = Strings.GetString("AccountNumber") });
            // The SSN must be exactly four digits. Because TrimSSN already strips non-digits,
            // "12-34" arrives as "1234" and passes, while "123" fails.
            SSN.Validations.Add(new RegexRule(@"^\d{4}$") { ValidationMessage = Strings.GetString("Last4SSN") });
            TermsAndConditions.Validations.Add(new IsCheckedRule { ValidationMessage = Strings.GetString("AgreeToTerms") });
        }

        void OnTermsAndConditionsChecked(bool selected)
        {
            // The checkbox value feeds the IsCheckedRule added in AddValidations.
            TermsAndConditions.Value = selected;
        }

        /// <summary>
        /// Keeps the digits of what was typed; IsSsnTrimmed records whether anything was dropped.
        /// </summary>
        void TrimSSN(string ssn)
        {
            // Example: "12-34" gives digits "1234" and IsSsnTrimmed true, while "1234" leaves it
            // false. Null becomes an empty string, which also counts as trimmed because it differs
            // from null.
            var digits = new string((ssn ?? string.Empty).Where(char.IsDigit).ToArray());
            IsSsnTrimmed = digits != ssn;
            SSN.Value = digits;
        }

        /// <summary>
        /// Links the account when every field is valid, offers paperless statements for it, then closes
        /// with the linked account number and whether it went paperless.
        /// </summary>
        async Task AddAccountAsync()
        {
            // All three Validate calls run even when an earlier one fails, because their results
            // are stored before being combined; putting them straight into && would skip the later
            // ones after a failure.
            var accountValid = AccountNumber.Validate();
            var ssnValid = SSN.Validate();
            var termsValid = TermsAndConditions.Validate();
            ShowValidation = !(accountValid && ssnValid && termsValid);
            // Validation runs and ShowValidation is updated even while an earlier submit is still
            // busy.
            if (ShowValidation || IsBusy)
                return;

            IsBusy = true;
            // A message left by an earlier attempt goes with the new one.
            HideNotifications();
            try
            {
                // After the digits-only rule has passed, long.Parse cannot fail on format. A
                // number too large for a long throws OverflowException, which the general catch
                // below turns into the couldn't-link alert.
                await _accountMediator.LinkAccountAsync(new LinkAccount { AccountNumber = long.Parse(AccountNumber.Value), SSN4 = SSN.Value });
            }
            catch (BadRequestException ex) when (ex.ModelValidationResponseError?.ModelState?.ContainsKey("ssN4") == true)
            {
                // The server names the SSN digits as the field that did not match.
                IsBusy = false;
                // Shown as an in-screen notification rather than a dialog; IsBusy was cleared, so
                // the user can correct the SSN and submit again.
                ShowNotification(new NotificationItem(NotificationType.Error, TextConstants.Notification_Title_InvalidSSN, TextConstants.Notification_Text_InvalidSSN, null, null, MessageType.Error));
                return;
            }
            catch (System.Exception ex)
            {
                IsBusy = false;
                // Any other failure is logged and reported in a dialog, and the screen stays open.
                LogErrorException(ex);
                await UserDialogs.Instance.AlertAsync(Strings.GetString("Notification_Text_CouldntLinkAccount"), Strings.GetString("Notification_Title_CouldntLinkAccount"));
                return;
            }

            // The profile now holds the linked account; paperless statements are offered when it
            // can go paperless and does not yet.
            _account = (await _accountMediator.GetProfileAsync(true))?.Accounts?.FirstOrDefault(account => account.AccountNumberString == AccountNumber.Value);
            // Matching uses the string form of the account number as entered. If the profile or
            // the account is missing, both flags end up false and paperless is not offered.
            IsPaperlessEligible = _account?.IsPaperlessEligible == true;
            IsPaperlessEnrolled = _account?.EBillEnroll == true;
            IsBusy = false;
            if (_isPaperlessEligible && !_isPaperlessEnrolled)
            {
                // The bool the paperless screen returns is not used; enrollment is read back from
                // the mediator on the next line instead.
                await NavigationService.Navigate<AddAccountPaperlessViewModel, List<string>, bool>(new List<string> { AccountNumber.Value });
                // This answer replaces the enrollment value read from the profile, so the result
                // reports the state after the paperless screen.
                IsPaperlessEnrolled = await _accountMediator.GetPaperlessEnrolled(AccountNumber.Value, false);
            }

            // When paperless was not offered, DidEnrollInPaperless is the profile's EBillEnroll
            // value, or false if the account was not found.
            await NavigationService.Close(this, new AddAccountReturnParameter { AccountNumber = AccountNumber.Value, DidEnrollInPaperless = _isPaperlessEnrolled });
        }
    }
}
