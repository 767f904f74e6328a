/*
 * Abstract base for payment review screens. It keeps the account and the chosen amount, method,
 * frequency and date, plus the email and terms fields, and each write-only setter raises a change
 * notice only when the value differs. Setting AccountData builds AccountPaymentDetails the same
 * way the entry screen does, but here the details setter only stores them. Subclasses decide the
 * email and terms flags and perform the submit. The two-argument generic subclass cancels its
 * pending close result when the view finishes.
 */
using MvvmCross;
using System;
using System.Threading.Tasks;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Models;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Api.Extensions;

namespace PrisaLix.Mobile.Core.ViewModels.Base.Payment
{
    public abstract class BaseReviewPaymentViewModel : BaseViewModel
    {
        #region Fields

        private readonly IAccountMediator _accountMediator;

        protected BaseReviewPaymentViewModel()
        {
            // Resolved from the IoC container at construction.
            _accountMediator = Mvx.IoCProvider.Resolve<IAccountMediator>();
            // The command passes the checkbox state to OnSelectTermsAndConditions.
            SelectTermsAndConditionsCommand = new MvxCommand<bool>(OnSelectTermsAndConditions);
            SubmitPaymentCommand = new MvxAsyncCommand(OnSubmitPayment);
        }

        private Account _accountData;
        private AccountPaymentDetails _accountPaymentDetails;
        private StringInputValidatableObject _emailField;
        private decimal? _paymentAmount;
        private DateTimeOffset? _paymentDate;
        private PaymentFrequencyType _paymentFrequency;
        private Wallet _paymentMethod;
        private InputValidatableObject<bool> _termsAndConditionsField;

        #endregion

        #region Abstract properties

        protected abstract bool CanChooseEmail { get; }

        protected abstract bool CanAcceptTermsAndConditions { get; }

        public abstract decimal AmountDue { get; }

        public abstract bool ShowAmountDue { get; }

        #endregion

        #region Properties

        public AccountPaymentDetails AccountPaymentDetails
        {
            get => _accountPaymentDetails;
            // Only stores the instance; no fields are rebuilt and no change is raised.
            set
            {
                if (_accountPaymentDetails != value)
                {
                    _accountPaymentDetails = value;
                }
            }
        }

        protected Account AccountData
        {
            set
            {
                // The same pick as the entry screen: a zero NextDueAmount falls back to
                // NextPaymentAmount, e.g. 0 and 250 give 250.
                _accountData = value;
                if (_accountData.IsAutomaticallyEnrolledIntoPaymentDistribution)
                {
                    AccountPaymentDetails = new AccountPaymentDetails(_accountData);
                }
                else
                {
                    AccountPaymentDetails = _accountData.NextDueAmount == 0 ? new AccountPaymentDetails(_accountData, _accountData.NextPaymentAmount) : new AccountPaymentDetails(_accountData, _accountData.NextDueAmount);
                }
            }
        }

        /// <summary>
        /// Like the setters below it, write-only and raising a change under its own name only when
        /// the value differs.
        /// </summary>
        protected decimal? PaymentAmount
        {
            set
            {
                if (_paymentAmount != value)
                {
                    _paymentAmount = value;
                    RaisePropertyChanged();
                }
            }
        }

        public Wallet PaymentMethod
        {
            set
            {
                if (_paymentMethod != value)
                {
                    _paymentMethod = value;
                    RaisePropertyChanged();
                }
            }
        }

        public PaymentFrequencyType PaymentFrequency
        {
            set
            {
                if (_paymentFrequency != value)
                {
                    _paymentFrequency = value;
                    RaisePropertyChanged();
                }
            }
        }

        public DateTimeOffset? PaymentDate
        {
            set
            {
                if (_paymentDate != value)
                {
                    _paymentDate = value;
                    RaisePropertyChanged();
                }
            }
        }

        public StringInputValidatableObject EmailField
        {
            get => _emailField;
            set
            {
                if (_emailField != value)
                {
                    _emailField = value;
                    RaisePropertyChanged();
                }
            }
        }

        public InputValidatableObject<bool> TermsAndConditionsField
        {
            get => _termsAndConditionsField;
            set
            {
                if (_termsAndConditionsField != value)
                {
                    _termsAndConditionsField = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Like the other account-reading members here, this needs AccountData set first.
        /// </summary>
        protected Vehicle Vehicle => _accountData.Vehicle;

        public string MakeAndYear => _accountData.Vehicle.VehicleYear + " " + _accountData.Vehicle.VehicleMake;

        public BrandLogoType BrandLogoType => _accountData.Vehicle.BrandLogoType;

        protected string AccountNumber => _accountData.AccountNumberString;

        /// <summary>
        /// Gives None before AccountData is set, so IsPastDue is then false.
        /// </summary>
        public AccountState AccountState => _accountData == null ? AccountState.None : _accountData.AccountState;

        public bool IsPastDue => AccountState.Equals(AccountState.PastDue);

        public bool IsChargeOff => _accountData.IsChargeOff;

        public bool IsBankrupt => _accountData.IsBankrupt;

        /// <summary>
        /// When bankrupt, the charge-off flag is not read.
        /// </summary>
        public bool IsBankruptOrChargeOff => IsBankrupt || IsChargeOff;

        /// <summary>
        /// The kind of payment under review; it picks the screen's tracking types.
        /// </summary>
        public bool IsTryNowPayment { get; protected set; }

        public bool IsMakePayment { get; protected set; }

        public bool IsFuturePayment { get; protected set; }

        public string EmailTitleText => Constants.TextConstants.Text_EmailHeader;

        public string TermsOfServiceText => Constants.TextConstants.Text_CheckboxTerms;

        public virtual string DisclaimerText => Constants.TextConstants.Text_PaymentTypesDisclaimer;

        public string SubmitButtonText => Constants.TextConstants.ButtonText_SubmitPayment;

        public string CancelButtonText => Constants.TextConstants.ButtonText_Cancel;

        #endregion

        #region Commands

        public IMvxCommand SubmitPaymentCommand { get; }

        public IMvxCommand<bool> SelectTermsAndConditionsCommand { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Subclasses send the reviewed payment.
        /// </summary>
        protected abstract Task OnSubmitPayment();

        protected void OnSelectTermsAndConditions(bool selected)
        {
            // Needs TermsAndConditionsField assigned first; the field's setter validates on each
            // real change, since a bool never equals the empty string.
            _termsAndConditionsField.Value = selected;
        }

        #endregion
    }

    /// <summary>
    /// Adds a result for MvvmCross navigation: the navigation layer awaits CloseCompletionSource to
    /// learn how the screen closed.
    /// </summary>
    public abstract class BaseReviewPaymentViewModel<TParameter, TResult> : BaseReviewPaymentViewModel<TParameter>, IMvxViewModel<TParameter, TResult>, IMvxViewModelResult<TResult>
    {
        #region Fields

        TaskCompletionSource<object> _closeCompletionSource;

        #endregion

        #region Properties

        public TaskCompletionSource<object> CloseCompletionSource
        {
            get { return _closeCompletionSource; }
            set { _closeCompletionSource = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Sealed, so subclasses cannot add cleanup when the view is destroyed.
        /// </summary>
        public override sealed void ViewDestroy(bool viewFinishing = true)
        {
            // Only a finishing view cancels the pending close, so a caller awaiting the result
            // sees cancellation; TrySetCanceled does nothing if the result is already set.
            if (viewFinishing)
                _closeCompletionSource?.TrySetCanceled();
            // The base teardown runs after the cancel.
            base.ViewDestroy(viewFinishing);
        }

        #endregion
    }

}
