/*
 * Abstract base for payment-entry screens. Setting AccountData builds AccountPaymentDetails, and
 * that setter in turn creates the amount and wallet fields, the frequency and the date picker,
 * each field getting warning rules and handlers as it is assigned. So AccountData must be set
 * before the account-reading properties or the date command are used. Past-due and charge-off
 * states are fed to each field's manual rule once, when the details are built. Subclasses supply
 * the screen flags, AmountDue and OnReviewPayment; the generic subclass adds the MvvmCross
 * navigation parameter hook.
 */
using MvvmCross;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Extensions;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Core.ViewModels.Parameters.Base.Payment;
using PrisaLix.Mobile.Models;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Plugin.Messenger;
using System;

namespace PrisaLix.Mobile.Core.ViewModels.Base.Payment
{
    public abstract partial class BasePaymentViewModel : BaseViewModel
    {
        #region Fields

        /// <summary>
        /// Resolved from the IoC container in the constructor and shared with subclasses.
        /// </summary>
        protected readonly IPaymentsMediator _paymentsMediator;

        protected BasePaymentViewModel()
        {
            _paymentsMediator = Mvx.IoCProvider.Resolve<IPaymentsMediator>();
            // The command hands the picked date to OnUpdatePaymentDate.
            UpdatePaymentDateCommand = new MvxCommand<DateTimeOffset>(OnUpdatePaymentDate);
            // The async command runs the subclass's OnReviewPayment.
            ReviewPaymentCommand = new MvxAsyncCommand(OnReviewPayment);
        }

        private Account _accountData;
        private AccountPaymentDetails _accountPaymentDetails;
        private RecurringPayment _autoPay;
        private ValidatableObject<decimal?> _enteredTotalAmountDue;
        private PaymentFrequencyType _paymentFrequency;
        private ValidatableObject<Wallet> _selectedWallet;

        private DatePickerViewModel _paymentDatePicker;

        private readonly Action _autoPayChanged;

        #endregion
        #region Abstract properties

        /// <summary>
        /// Abstract flags each subclass supplies for its screen.
        /// </summary>
        public abstract bool CanChoosePaymentMethod { get; }

        public abstract bool CanChoosePaymentFrequency { get; }

        public abstract bool CanChoosePaymentDate { get; }

        /// <summary>
        /// The figure the two warning rules on EnteredTotalAmountDue compare the entered amount
        /// with.
        /// </summary>
        public abstract decimal AmountDue { get; }

        public abstract bool ShowAmountDue { get; }

        #endregion

        #region Properties
        public AccountPaymentDetails AccountPaymentDetails
        {
            get => _accountPaymentDetails;
            // Runs only for a different instance, by reference; the value must not be null, since
            // its members are read at once. IsPastDue and IsChargeOff are read here, so the two
            // manual rules hold a snapshot that only a new details object refreshes.
            set
            {
                if (_accountPaymentDetails != value)
                {
                    _accountPaymentDetails = value;
                    // The amount field starts invalid, with the past-due message key, when the
                    // account is past due.
                    EnteredTotalAmountDue = new ValidatableObject<decimal?>(_accountPaymentDetails.EnteredPaymentAmount, new ManualTriggerRule<decimal?>(IsPastDue, AppStrings.WarningPastDue));
                    // The wallet field starts invalid, with the charge-off message key, when the
                    // account is charged off.
                    SelectedWallet = new ValidatableObject<Wallet>(_accountPaymentDetails.SelectedPaymentMethod, new ManualTriggerRule<Wallet>(IsChargeOff, AppStrings.WarningChargeOff));
                    // The stored frequency text is parsed into the enum through the EnumFromString
                    // extension.
                    PaymentFrequency = _accountPaymentDetails.PaymentFrequency.EnumFromString<PaymentFrequencyType>();
                    // The picker starts on the details' selected date and is given OnSelectDate as
                    // its callback.
                    PaymentDatePicker = new DatePickerViewModel(_accountPaymentDetails.SelectedPaymentDate, OnSelectDate);
                }
            }
        }

        public ValidatableObject<decimal?> EnteredTotalAmountDue
        {
            get => _enteredTotalAmountDue;
            set
            {
                // Each new field object gets its own pair of warning rules and its own handler.
                if (_enteredTotalAmountDue != value)
                {
                    _enteredTotalAmountDue = value;
                    // Together with the next rule, this passes only when the amount equals
                    // AmountDue: with AmountDue 100, 80 fails this rule, 120 fails the next, and
                    // 100 passes both; a null amount fails both, since lifted comparisons with
                    // null give false.
                    _enteredTotalAmountDue.WarningValidationRules.Add(new ActionValidationRule<decimal?>((amount) => { return amount >= AmountDue ? true : false; }));
                    _enteredTotalAmountDue.WarningValidationRules.Add(new ActionValidationRule<decimal?>((amount) => { return amount <= AmountDue ? true : false; }));

                    // Only AreWarningsVisible changes matter; nameof ignores the generic argument,
                    // so nameof on ValidatableObject<Wallet> gives the same name as on the
                    // decimal? field.
                    _enteredTotalAmountDue.PropertyChanged += (sender, e) =>
                    {
                        if (e.PropertyName == nameof(ValidatableObject<Wallet>.AreWarningsVisible))
                        {
                            if (_enteredTotalAmountDue.AreWarningsVisible)
                            {
                                ShowWarningNotification(InputValidationMessaging.Amount);
                            }
                            else
                            {
                                // Hides through HideNotifications, which does not single out the
                                // amount input.
                                HideWarningNotification(InputValidationMessaging.Amount);
                            }
                        }
                    };
                }
            }
        }

        public ValidatableObject<Wallet> SelectedWallet
        {
            get => _selectedWallet;
            set
            {
                if (_selectedWallet != value)
                {
                    _selectedWallet = value;
                    // The rule always returns true, so it never raises a warning; it is used for
                    // its side effect, which on a null wallet swaps in the preferred wallet and
                    // shows an alert toast.
                    _selectedWallet.WarningValidationRules.Add(new ActionValidationRule<Wallet>((wallet) =>
                    {
                        if (wallet == null)
                        {
                            SetDefaultSelectedWallet();
                            ShowNotification(new NotificationItem { Title = GetTextFromResource(AppStrings.ToastTitleAlert), StaticSubText = GetTextFromResource(AppStrings.ToastNoPaymentMethodSelected) });
                        }
                        return true;
                    }));
                }
            }
        }

        /// <summary>
        /// Empty when there is no wallet field or no wallet chosen.
        /// </summary>
        public string SelectedPaymentMethodName => _selectedWallet?.Value?.AccountName ?? string.Empty;

        public PaymentFrequencyType PaymentFrequency
        {
            get => _paymentFrequency;
            set
            {
                if (_paymentFrequency != value)
                {
                    _paymentFrequency = value;
                    RaisePropertyChanged();
                }
            }
        }
        public DatePickerViewModel PaymentDatePicker
        {
            get => _paymentDatePicker;
            set
            {
                if (_paymentDatePicker != value)
                {
                    _paymentDatePicker = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Null when there is no picker yet or no date picked.
        /// </summary>
        public DateTimeOffset? SelectedDate => _paymentDatePicker?.SelectedDate?.Value;

        protected Account AccountData
        {
            // The account is stored first because building the details reads IsPastDue and
            // IsChargeOff from it.
            set
            {
                _accountData = value;
                if (_accountData.IsAutomaticallyEnrolledIntoPaymentDistribution)
                {
                    // Assigning AccountData with a null value throws here.
                    AccountPaymentDetails = new AccountPaymentDetails(_accountData);
                }
                else
                {
                    // A zero due amount falls back to the next payment amount: with NextDueAmount
                    // 0 and NextPaymentAmount 250 the details use 250, and with NextDueAmount 120
                    // they use 120.
                    AccountPaymentDetails = _accountData.NextDueAmount == 0 ? new AccountPaymentDetails(_accountData, _accountData.NextPaymentAmount) : new AccountPaymentDetails(_accountData, _accountData.NextDueAmount);
                }
            }
        }

        /// <summary>
        /// Reads the account with no null check, so AccountData must be set first.
        /// </summary>
        public string AccountNumber => _accountData.AccountNumberString;

        /// <summary>
        /// True only when an autopay exists, belongs to this account's number and is not cancelled.
        /// </summary>
        public bool IsAutoPayEnrolled => _autoPay != null && _autoPay.AccountNumber.Equals(_accountData.AccountNumber) && !_autoPay.IsCancelled;

        public RecurringPayment AutoPay
        {
            set
            {
                // Stored before the callback runs, so handlers already see the new value through
                // IsAutoPayEnrolled.
                _autoPay = value;
                _autoPayChanged?.Invoke();
            }
        }

        protected Action AutoPayChanged => _autoPayChanged;

        /// <summary>
        /// False before AccountData is set, because AccountState then gives None.
        /// </summary>
        public bool IsPastDue => AccountState.Equals(AccountState.PastDue);

        /// <summary>
        /// The kind of payment the screen makes; it picks the screen's tracking types.
        /// </summary>
        public bool IsTryNowPayment { get; protected set; }

        public bool IsMakePayment { get; protected set; }

        public bool IsFuturePayment { get; protected set; }

        public string AmountTitleText => TextConstants.Text_PaymentAmountHeader;

        public string PaymentMethodTitleText => TextConstants.Text_PaymentMethodHeader;

        public string PaymentDateTitleText => TextConstants.Text_PaymentDateHeader;

        /// <summary>
        /// Unlike its neighbours, this title comes from a resource key rather than a text constant.
        /// </summary>
        public string PaymentFrequencyTitleText => GetTextFromResource("PaymentFrequencyLabel");

        /// <summary>
        /// Virtual so a subclass can show its own disclaimer.
        /// </summary>
        public virtual string DisclaimerText => TextConstants.Text_PaymentTypesDisclaimer;

        public string ReviewButtonText => TextConstants.ButtonText_ReviewPayment;

        public string CancelButtonText => TextConstants.ButtonText_Cancel;

        /// <summary>
        /// Unlike AccountState, this reads the account data with no null check.
        /// </summary>
        public bool IsChargeOff => _accountData.IsChargeOff;

        public bool IsBankrupt => _accountData.IsBankrupt;

        /// <summary>
        /// When bankrupt, the charge-off flag is not read.
        /// </summary>
        public bool IsBankruptOrChargeOff => IsBankrupt || IsChargeOff;

        /// <summary>
        /// Joins the vehicle's year and make with one space.
        /// </summary>
        public string MakeAndYear => _accountData.Vehicle.VehicleYear + " " + _accountData.Vehicle.VehicleMake;

        public AccountState AccountState => _accountData == null ? AccountState.None : _accountData.AccountState;

        public BrandLogoType BrandLogoType => _accountData.Vehicle.BrandLogoType;

        #endregion

        #region Commands

        public IMvxCommand EditPaymentAmountCommand { get; }

        public IMvxCommand EditPaymentMethodCommand { get; }

        public IMvxCommand EditPaymentFrequencyCommand { get; }

        public IMvxCommand ReviewPaymentCommand { get; }

        public IMvxCommand<DateTimeOffset> UpdatePaymentDateCommand { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Subclasses take the payment on to its review.
        /// </summary>
        protected abstract System.Threading.Tasks.Task OnReviewPayment();

        protected void SetDefaultSelectedWallet()
        {
            // Builds a new wallet field from the preferred wallet in Settings, with a fresh
            // charge-off rule; the setter attaches the null-wallet rule again.
            SelectedWallet = new ValidatableObject<Wallet>(Settings.PreferredWallet, new ManualTriggerRule<Wallet>(IsChargeOff, AppStrings.WarningChargeOff));
        }

        protected void ShowWarningNotification(AccountInformationCondition condition)
        {
            // Only PastDue and ChargeOff show anything; any other condition does nothing.
            switch (condition)
            {
                case AccountInformationCondition.PastDue:
                    ShowNotification(new NotificationItem { NotificationType = NotificationType.ViewWarning, Title = GetTextFromResource(AppStrings.WarningPastDue) });
                    break;
                case AccountInformationCondition.ChargeOff:
                    ShowNotification(new NotificationItem { NotificationType = NotificationType.ViewWarning, Title = GetTextFromResource(AppStrings.WarningChargeOff) });
                    break;
            }
        }

        protected void ShowWarningNotification(InputValidationMessaging messaging)
        {
            // Always shows the past-due warning title, whichever input is named.
            ShowNotification(new NotificationItem { NotificationType = NotificationType.ViewWarning, Title = GetTextFromResource(AppStrings.WarningPastDue) });
        }

        protected void HideWarningNotification(InputValidationMessaging messaging)
        {
            // Hides every notification, not just the one for the named input.
            HideNotifications();
        }
        /// <summary>
        /// The date picker's selection changed.
        /// </summary>
        protected virtual void OnSelectDate()
        {
            // Raised so that bindings read SelectedDate again.
            RaisePropertyChanged(nameof(SelectedDate));
        }

        /// <summary>
        /// The date picked on the screen's picker becomes the selected payment date.
        /// </summary>
        protected void OnUpdatePaymentDate(DateTimeOffset date)
        {
            // Needs the picker to exist, so the account details must be set first.
            _paymentDatePicker.SelectedDate.Value = date;
        }
        #endregion
    }

    /// <summary>
    /// Ties the payment screen to MvvmCross navigation with a parameter that derives from
    /// BasePaymentParameter; Prepare does nothing unless a subclass overrides it.
    /// </summary>
    public abstract class BasePaymentViewModel<TParameter> : BasePaymentViewModel, IMvxViewModel<TParameter>
        where TParameter : BasePaymentParameter
    {
        public virtual void Prepare(TParameter parameter)
        {

        }
    }
}
