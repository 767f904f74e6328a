using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;
using PrisaLix.Mobile.Core.Resources;

namespace PrisaLix.Mobile.Core.ViewModels
{   
    /// <summary>
    /// Links a loan account by account number, tax ID and accepted terms, then returns the outcome
    /// to the caller.
    /// </summary>
    public sealed class AddAccountViewModel
        : BaseViewModel<bool, AddAccountReturnParameter>
    {
        Account _account;
        bool _isHereFromLogin;
        bool _isPaperlessEligible;
        bool _isPaperlessEnrolled;
        
        StringInputValidatableObject _accountNumber;
        bool _ssnChanged;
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
        /// Write-only input that passes raw text to TrimSSN instead of storing it, so the stored
        /// value may differ from what was typed.
        /// </summary>
        public string EnteredSSN
        {
            set => TrimSSN(value);
        }

        /// <summary>
        /// Despite its name this sets _ssnChanged, recording that the entered value was altered.
        /// </summary>
        public bool IsSsnTrimmed
        {
            set => SetProperty(ref _ssnChanged, value);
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

        private readonly IAuthenticationMediator _authenticationMediator;

        private readonly IAccountMediator _accountMediator;

        public AddAccountViewModel(IAuthenticationMediator authenticationMediator, IAccountMediator accountMediator)
        {
            _authenticationMediator = authenticationMediator;
            _accountMediator = accountMediator;
        }

        /// <summary>
        /// True means the screen was opened during sign-in rather than from inside the app.
        /// </summary>
        public override void Prepare(bool parameter)
        {
            _isHereFromLogin = parameter;
        }

        protected override string TitleLocalizationResource => AppResources.linkAccount_title;

        public override void SendAnalytics()
        {
        }

        void AddValidations()
        {
        }

        void OnTermsAndConditionsChecked(bool selected)
        {
        }

        void TrimSSN(string ssn)
        {
        }
    }
}
