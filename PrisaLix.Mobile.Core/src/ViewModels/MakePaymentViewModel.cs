/*
 * Runs the make-payment screen. Prepare stores the navigation parameter and account, then builds
 * validated amount and date inputs whose rules depend on the account state and on whether
 * alternative payment methods are allowed. SendAnalytics starts a background refresh of the
 * account and the wallet list, which picks a wallet and shows a banner for the account state. An
 * amount change rebuilds the payment breakdown and re-checks the date-based warnings. A date
 * change schedules a delayed validation that switches the manual late-date rules on or off. The
 * commands check the amount with the payments mediator and then go to wallet selection, the
 * autopay override screen or the review screen.
 */
using PrisaLix.Mobile.Core.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Core.Validation;
using MvvmCross.Commands;
using Acr.UserDialogs;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed partial class MakePaymentViewModel : BaseViewModel<MakePaymentParameter>
    {
        #region Constants

        /// <summary>
        /// Rule ids that ValidatePaymentDate matches, by RuleId, to set IsTriggered on the manual
        /// date rules built in AddValidations.
        /// </summary>
        private const string LESS_THAN_AMOUNT_DUE_RULE_ID = "AmountEnteredLessThanAmountDue";
        private const string LATE_BY_29_DAYS_RULE_ID = "PaymentDateLateBy29LessDaysRule";
        private const string LATE_BY_30MORE_DAYS_RULE_ID = "PaymentDateLateBy30PlusDaysRule";

        #endregion

        #region Readonly Variables

        /// <summary>
        /// Supplies wallets, amount limits, payment approval and the inline-editable flag.
        /// </summary>
        private readonly IPaymentsMediator _paymentsMediator;
        private readonly ITimeService _timeService;
        /// <summary>
        /// Supplies the refreshed profile account and the account's recurring payments.
        /// </summary>
        private readonly IAccountMediator _accountMediator;

        #endregion

        #region Backing Variables

        /// <summary>
        /// Set from the parameter in Prepare and possibly replaced by CacheAccountData; most
        /// derived properties and warnings read it directly.
        /// </summary>
        private Account _accountData;
        private bool _accountDataHasError;
        private AccountPaymentDetails _accountPaymentDetails;
        private bool _paymentDatePickerVisible;
        /// <summary>
        /// Built in AddValidations, which runs from Prepare; before that it is null.
        /// </summary>
        private ValidatableObject<decimal?> _enteredTotalAmountDue;
        /// <summary>
        /// Only built when the parameter allows alternative payment methods, so code reading it
        /// uses null checks.
        /// </summary>
        private ValidatableObject<DateTimeOffset?> _selectedPaymentDate;
        private DateTimeOffset? _minDatePickerDate;
        private ValidatableObject<Wallet> _selectedWallet;
        private List<Wallet> _paymentMethods;
        /// <summary>
        /// Callback set by the view and invoked before each date validation.
        /// </summary>
        private Action _paymentDatePickerVisibilityChanged;
        private IPaymentBreakdown _paymentBreakdown;

        #endregion

        #region Properties

        /// <summary>
        /// Plain setter with no change notification.
        /// </summary>
        public AccountPaymentDetails AccountPaymentDetails
        {
            get => _accountPaymentDetails;
            set => _accountPaymentDetails = value;
        }

        /// <summary>
        /// Nothing shown here assigns the backing field, so the value falls back to the current
        /// time at each read.
        /// </summary>
        public DateTimeOffset MinDatePickerDate => _minDatePickerDate ?? DateTimeOffset.Now;
        /// <summary>
        /// Recomputed on each read from the priority amount and the account dates.
        /// </summary>
        public DateTimeOffset MaxDatePickerDate => GetMaxDateBasedOnPriority();
        public bool PaymentDatePickerVisible
        {
            get => _paymentDatePickerVisible;
            set => SetProperty(ref _paymentDatePickerVisible, value);
        }
        /// <summary>
        /// Shares the same parameter flag as ShowAmountDue.
        /// </summary>
        public bool PaymentDateAllowed => Parameter.AllowAlternativePaymentMethods;
        public bool WarnOfAutomaticPaymentPending => Parameter.RecurringPayment;

        /// <summary>
        /// Write-only. The view hands in the callback that CallValidatePaymentDate invokes.
        /// </summary>
        public Action PaymentDatePickerVisibilityChanged
        {
            set => _paymentDatePickerVisibilityChanged = value;
        }
        /// <summary>
        /// Write-only. Other code reads the backing field, and mostly changes its Value rather than
        /// replacing the object.
        /// </summary>
        public ValidatableObject<Wallet> SelectedWallet
        {
            set => SetProperty(ref _selectedWallet, value);
        }
        /// <summary>
        /// Galrotec wallets show the account identifier instead of a masked account number; this
        /// dereferences the selected wallet's value and the account data, so both must be loaded
        /// before the binding reads it.
        /// </summary>
        public string SelectedWalletAccountName => _selectedWallet.Value.IsGalrotec
                ? $"{_accountData.AccountNumberString}"
                : $"{_selectedWallet.Value.ToAccountString(false)}";
        /// <summary>
        /// Notifies, so the bound breakdown refreshes each time an amount change rebuilds it.
        /// </summary>
        public IPaymentBreakdown PaymentBreakdown
        {
            get => _paymentBreakdown;
            set => SetProperty(ref _paymentBreakdown, value);
        }
        public ValidatableObject<decimal?> EnteredTotalAmountDue
        {
            get => _enteredTotalAmountDue;
            set => SetProperty(ref _enteredTotalAmountDue, value);
        }
        public ValidatableObject<DateTimeOffset?> SelectedPaymentDate
        {
            get => _selectedPaymentDate;
            set => SetProperty(ref _selectedPaymentDate, value);
        }

        /// <summary>
        /// Write-only with no notification; GetPaymentMethods raises all properties after setting
        /// it.
        /// </summary>
        private List<Wallet> PaymentMethods
        {
            set => _paymentMethods = value;
        }

        /// <summary>
        /// Set in Prepare; any member reading it before then throws a NullReferenceException.
        /// </summary>
        private MakePaymentParameter Parameter { get; set; }

        /// <summary>
        /// No notification here either; callers that need the UI refreshed raise it themselves.
        /// </summary>
        private Account AccountData
        {
            set => _accountData = value;
        }
        public bool ShowAmountDue => Parameter.AllowAlternativePaymentMethods;
        /// <summary>
        /// Asks the mediator on every read instead of caching the answer.
        /// </summary>
        public bool IsInlineEditable => _paymentsMediator.GetCustomerChoicePaymentAmount();

        /// <summary>
        /// Like the account-based properties below, this reads the current backing field, so it
        /// changes when CacheAccountData swaps the account.
        /// </summary>
        public decimal AmountDue => _accountPaymentDetails.AmountDue;

        public string MakeAndYear => $"{_accountData.Vehicle.VehicleMake} {_accountData.Vehicle.VehicleYear}";

        public AccountState AccountState => _accountData.AccountState;

        public BrandLogoType BrandLogoType => _accountData.Vehicle.BrandLogoType;

        protected sealed override string TitleLocalizationResource => "makePayment_title";

        #endregion

        #region Commands

        public IMvxAsyncCommand GoToAmountToPayCommand { get; private set; }
        public IMvxAsyncCommand ReviewPaymentCommand { get; private set; }
        public IMvxAsyncCommand GoToPaymentMethodCommand { get; private set; }
        public IMvxCommand ShowDatePickerCommand { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Dependencies come through the constructor; the account and parameter arrive later in
        /// Prepare.
        /// </summary>
        public MakePaymentViewModel(IPaymentsMediator paymentsMediator, ITimeService timeService, IAccountMediator accountMediator)
        {
            _paymentsMediator = paymentsMediator;
            _timeService = timeService;
            _accountMediator = accountMediator;
            // An empty wallet holder is created here so that GetPaymentMethods and the commands
            // can assign Value without a null check.
            SelectedWallet = new ValidatableObject<Wallet>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Starts both loads without awaiting them, so they run at the same time and this method
        /// returns before either finishes.
        /// </summary>
        public sealed override void SendAnalytics()
        {
            CacheAccountData()
                .ConfigureAwait(false);

            GetPaymentMethods()
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Validations are built here from the account the screen was opened with, before the
        /// account data is cached again.
        /// </summary>
        public sealed override void Prepare(MakePaymentParameter parameter)
        {
            Parameter = parameter;
            AccountData = parameter.Account;
            // The priority amount is the account's past-due amount; for example, a PastDueAmount
            // of 120 gives a PriorityAmount of 120, which the amount limits and the picker's
            // maximum date read.
            AccountPaymentDetails = new AccountPaymentDetails(parameter.Account, (decimal?)null) { PriorityAmount = parameter.Account.PastDueAmount };

            // Must come after the three assignments above, because the rules read Parameter, the
            // account state and the payment details.
            AddValidations();
        }

        /// <summary>
        /// Picks a banner from the account state. A PastDue account whose AutoCallDays is 0 to 14
        /// gets DueDateSoon, and any other AutoCallDays (for example 20) clears the notifications.
        /// Due and DueSoon get StillDue, and every other state gets NotDue.
        /// </summary>
        private void ShowAnyMakePaymentWarnings()
        {
            switch (AccountState)
            {
                case AccountState.PastDue:
                    if (_accountData.AutoCallDays >= 0 && _accountData.AutoCallDays <= 14)
                    {
                        // notification.noticetype: withDueDateSoon
                        ShowWarningNotification(InputValidationMessaging.DueDateSoon);
                    }
                    else
                    {
                        // HideWarningNotification clears every notification through
                        // HideNotifications, not just the one named.
                        HideWarningNotification(InputValidationMessaging.DueDateSoon);
                    }
                    break;

                case AccountState.DueSoon:
                case AccountState.Due:
                    {
                        // notification.noticetype: stillDue
                        ShowWarningNotification(InputValidationMessaging.StillDue);
                        break;
                    }
                default:
                    {
                        // notification.noticetype: notDue
                        ShowWarningNotification(InputValidationMessaging.NotDue);
                        break;
                    }
            }
        }

        /// <summary>
        /// Builds the amount input with limits equal to AmountDue plus PriorityAmount, builds the
        /// date input if dates are allowed, wires the change handlers, then creates the commands.
        /// </summary>
        protected sealed override void AddValidations()
        {
            // Starts from the mediator's inline-editable flag and forces it off for the states
            // listed below.
            var isAmountEditable = IsInlineEditable;

            // AccountState.PendingPayoff excluded
            if (AccountState == AccountState.PostCharged ||
                AccountState == AccountState.Complete ||
                AccountState == AccountState.PaidOff ||
                AccountState == AccountState.Charged ||
                AccountState == AccountState.NoOwnership ||
                AccountState == AccountState.OutToRepo ||
                AccountState == AccountState.Unknown ||
                AccountState == AccountState.WebExcluded ||
                AccountState == AccountState.Loan)
            {
                isAmountEditable = false;
            }

            if (isAmountEditable)
            {
                // Editable amounts must be present and must not exceed the total. For example,
                // AmountDue 300 plus PriorityAmount 120 gives a maximum of 420.
                var amountDueRule = new CustomerChoicePaymentAmountRule<decimal?>
                {
                    ValidationMessage = StringResources.Cf_inline_payment_amount_limit_error_failed,
                    MaxValue = (decimal)_accountPaymentDetails.AmountDue + _accountPaymentDetails.PriorityAmount
                };

                // The field starts at AmountDue alone, without the priority amount.
                EnteredTotalAmountDue = new ValidatableObject<decimal?>(_accountPaymentDetails.AmountDue)
                {
                    Validations = new List<IValidationRule<decimal?>>
                    {
                        new IsNotNullOrEmptyRule<decimal?>
                        {
                            ValidationMessage = StringResources.Cf_inline_payment_amount_field_empty_failed
                        },
                        amountDueRule
                    }
                };
            }
            else
            {
                // AccountState.PendingPayoff
                // AccountState.PostCharged,
                // AccountState.Complete,
                // AccountState.PaidOff,
                // AccountState.Charged,
                // AccountState.NoOwnership,
                // AccountState.OutToRepo
                // AccountState.Unknown
                // AccountState.WebExcluded
                // AccountState.Loan
                var amountDueRule = new CustomerChoicePaymentAmountRule<decimal?>
                {
                    ValidationMessage = StringResources.Cf_inline_payment_amount_limit_error_failed,
                    MinValue = (decimal)_accountPaymentDetails.AmountDue + _accountPaymentDetails.PriorityAmount,
                    MaxValue = (decimal)_accountPaymentDetails.AmountDue + _accountPaymentDetails.PriorityAmount
                };

                // Non-editable amounts have MinValue equal to MaxValue, so only the exact total
                // (420 in the example above) passes this rule.
                EnteredTotalAmountDue = new ValidatableObject<decimal?>(_accountPaymentDetails.AmountDue)
                {
                    Validations = new List<IValidationRule<decimal?>>
                    {
                        amountDueRule
                    }
                };
            }

            // only validate date selected if AllowAlternativePaymentMethods is true.
            if (PaymentDateAllowed)
            {
                // The value starts empty, so the not-empty rule fails until the customer picks a
                // date.
                SelectedPaymentDate = new ValidatableObject<DateTimeOffset?>
                {
                    Value = null,
                    Validations = new List<IValidationRule<DateTimeOffset?>>
                    {
                        new IsNotNullOrEmptyRule<DateTimeOffset?>
                        {
                            ValidationMessage = StringResources.Cf_inline_change_date_payment_field_failed_label
                        },
                        new CustomerChoicePaymentDateRule<DateTimeOffset?>
                        {
                            DateTimeOffset = MinDatePickerDate,
                            ValidationMessage = StringResources.cf_date_error_message_1,
                            ValidationMessage2 = StringResources.cf_date_error_message_2,
                            ValidationMessage3 = StringResources.cf_date_error_message_3,
                            ValidationMessage4 = StringResources.cf_date_error_message_4,
                            ValidationMessage5 = StringResources.cf_date_error_message_5
                        },
                        new CustomerChoicePaymentDateRule<DateTimeOffset?>
                        {
                            DateTimeOffset = MinDatePickerDate,
                            ValidationMessage = StringResources.cf_date_error_message_1,
                            ValidationMessage2 = StringResources.cf_date_error_message_2,
                            RuleId = LESS_THAN_AMOUNT_DUE_RULE_ID,
                            IsManualRule = true
                        },
                        new CustomerChoicePaymentDateRule<DateTimeOffset?>
                        {
                            DateTimeOffset = MinDatePickerDate,
                            ValidationMessage = GetCustomerAccountStateRenewalMessage(),
                            RuleId = LATE_BY_29_DAYS_RULE_ID,
                            IsManualRule = true
                        },
                        new CustomerChoicePaymentDateRule<DateTimeOffset?>
                        {
                            DateTimeOffset = MinDatePickerDate,
                            ValidationMessage = GetCustomerAccountStateRenewalMessage(),
                            RuleId = LATE_BY_30MORE_DAYS_RULE_ID,
                            IsManualRule = true
                        }
                    }
                };

                // Every date change refreshes the formatted date at once and schedules a
                // validation that runs 300 ms later.
                SelectedPaymentDate.PropertyChanged += (sender, args) =>
                {
                    RaisePropertyChanged(nameof(SelectedPaymentDateFormatted));
                    var validatePaymentDate = new Action(() =>
                    {
                        ValidatePaymentDate();
                        RaisePropertyChanged(nameof(SelectedPaymentDate));
                    });

                    // When intercepting the PropertyChanged event for additional programmatic
                    // functionality such as validations, wait 300 ms to omit possibly unnecessary
                    // validations in case user does not select a value in the time expected if
                    // they are viewing the picker population and scrolling
                    new TimeDelay().Delay(TimeSpan.FromMilliseconds(300), () => validatePaymentDate());
                };
            }

            // The breakdown is made from the starting amount and rebuilt on every amount change,
            // before the date-based warnings read it.
            EnteredTotalAmountDue.PropertyChanged += (sender, args) =>
            {
                // Re-raises the change so bindings on the wrapper object refresh.
                RaisePropertyChanged(nameof(EnteredTotalAmountDue));
                // Rebuilt from the fixed due and priority amounts plus the newly entered value,
                // before the date warnings read it.
                PaymentBreakdown = new PaymentBreakdown(_accountPaymentDetails.AmountDue, _accountPaymentDetails.PriorityAmount, EnteredTotalAmountDue.Value);
                SetPaymentAmountRulesBasedOnDate();
            };
            // The breakdown starts from the initial amount so it is never null before the first
            // edit.
            PaymentBreakdown = new PaymentBreakdown(_accountPaymentDetails.AmountDue, _accountPaymentDetails.PriorityAmount, EnteredTotalAmountDue.Value);

            // Goes from the amount step to wallet selection after a minimal amount check.
            GoToAmountToPayCommand = new MvxAsyncCommand(async () =>
            {
                // Clears any banner left from an earlier attempt.
                GenericWarningsToDefault();

                if (IsInlineEditable)
                {
                    // Only an inline-editable amount can be blank; the banner appears only when
                    // alternative payment methods are allowed, but the alert always appears.
                    if (EnteredTotalAmountDue.Value == null)
                    {
                        if (Parameter.AllowAlternativePaymentMethods)
                        {
                            ShowWarningNotification(InputValidationMessaging.AmountError);
                        }

                        await UserDialogs.Instance.AlertAsync(GetTextFromResource("notification_payment_int_error_txt"), GetTextFromResource("notification_payment_error_title"));
                        return;
                    }
                }

                PaymentStatus paymentStatus;
                // With alternative methods allowed, no limit check is made here and the flow goes
                // straight on.
                if (!Parameter.AllowAlternativePaymentMethods)
                {
                    // The entered amount is checked against the payment limits.
                    paymentStatus = _paymentsMediator.ValidatePaymentAmountAllowed(EnteredTotalAmountDue.Value, Parameter.RecurringPayment);
                }
                else
                {
                    paymentStatus = PaymentStatus.Success;
                }

                // Only Success has a case, so any other status ends the command quietly.
                switch (paymentStatus)
                {
                    case PaymentStatus.Success:
                        {
                            // An unpicked date, or a form without one, falls back to now.
                            var paymentDate = SelectedPaymentDate?.Value == null ? DateTimeOffset.Now : SelectedPaymentDate.Value.Value;
                            // Stores the entered amount and the chosen date in the shared payment
                            // details that the review screen later receives.
                            _accountPaymentDetails.UpdateAmountAndPriority((decimal)EnteredTotalAmountDue.Value, paymentDate, ConvertToSafeDecimal(EnteredTotalAmountDue.Value));

                            // The navigation result is not read here; the selected wallet changes
                            // only through GoToPaymentMethodCommand.
                            await NavigationService.Navigate<PaymentMethodsViewModel, PaymentMethodsParameter, PaymentMethodsResultParameter>(new PaymentMethodsParameter(_accountData, _paymentMethods, _selectedWallet.Value, true, false));
                        }

                        break;
                }
            });

            // Validates the amount, asks the mediator to approve the payment, then routes to the
            // autopay override screen, the review screen, or an error alert.
            ReviewPaymentCommand = new MvxAsyncCommand(async () =>
            {
                // Clears banners from earlier attempts before the checks run again.
                GenericWarningsToDefault();

                // The amount's own rules (entered, within the limit) show their message on the
                // form and stop the review.
                if (!EnteredTotalAmountDue.Validate())
                {
                    return;
                }

                // Same fallback as in the amount command: no date means now.
                var paymentDate = SelectedPaymentDate?.Value == null ? DateTimeOffset.Now : SelectedPaymentDate.Value.Value;

                // The entered amount is checked against the payment limits, with the payment date.
                var paymentStatus = _paymentsMediator.ValidatePayment(EnteredTotalAmountDue.Value, Parameter.RecurringPayment, paymentDate);
                switch (paymentStatus)
                {
                    case PaymentStatus.Success:
                        {
                            RecurringPayment existingRecurringPayment = null;
                            // Existing autopays are looked up only when the entered amount (blank
                            // counts as 0) equals AmountDue exactly. For example, 300 against a
                            // due amount of 300 triggers the lookup, but 250 goes straight to
                            // review.
                            var shouldCheckForExistingAutomaticPayments = ConvertToSafeDecimal(EnteredTotalAmountDue.Value) == _accountPaymentDetails.AmountDue;
                            if (shouldCheckForExistingAutomaticPayments)
                            {
                                var recurringPayments = await _accountMediator.GetRecurringPaymentAsync(_accountData);
                                if (recurringPayments.IsSuccessful)
                                {
                                    var recurringPayment = _paymentsMediator.GetActiveGALROTECWalletRecurringPayments(recurringPayments.Data);
                                    if (recurringPayment != null)
                                    {
                                        existingRecurringPayment = recurringPayment;
                                    }
                                }
                                else
                                {
                                    // A failed lookup stops the flow with an alert, so the
                                    // customer never reaches review without the autopay check.
                                    await UserDialogs.Instance.AlertAsync(GetTextFromResource("notification_modifyRecurringPayment_failure_txt"), GetTextFromResource("notification_payment_error_title"));
                                    return;
                                }
                            }

                            // An active Galrotec autopay sends the customer to the override screen
                            // instead of the review.
                            if (existingRecurringPayment != null)
                            {
                                // Hands over both the existing recurring payment and a proposed
                                // monthly one, built from the entered amount, the chosen wallet
                                // and the date (now if none was picked).
                                await NavigationService.Navigate<AutoPayRecurringPaymentOverrideViewModel, RecurringPaymentOverrideParameter, bool>(new RecurringPaymentOverrideParameter
                                {
                                    Wallet = _selectedWallet.Value,
                                    NewPayment = new RecurringPayment
                                    {
                                        EndDate = null,
                                        Frequency = PaymentFrequencyType.Monthly.ToString(),
                                        AmountBase = ConvertToSafeDecimal(EnteredTotalAmountDue.Value),
                                        BankAccountType = _selectedWallet.Value.AccountType,
                                        ScheduledPaymentDate = ConvertToSafeDateTimeOffset(SelectedPaymentDate?.Value),
                                        PaymentSystemType = _selectedWallet.Value.IsGalrotec ? PaymentSystemType.GALROTEC : PaymentSystemType.VPS,
                                        DebitAccount = _selectedWallet.Value.DebitAccount,
                                        DebitRouting = _selectedWallet.Value.DebitRouting,
                                    },
                                    Loan = _accountData,
                                    RecurringPayment = existingRecurringPayment
                                });
                            }
                            else
                            {
                                // The breakdown passed on reflects the last amount edit, and the
                                // shared details object goes along with it.
                                await NavigationService.Navigate<ReviewPaymentViewModel, ReviewPaymentParameter, ReviewPaymentParameter>(new ReviewPaymentParameter(PaymentBreakdown, _accountData, _selectedWallet.Value, ConvertToSafeDateTimeOffset(SelectedPaymentDate?.Value))
                                {
                                    AccountPaymentDetails = _accountPaymentDetails
                                });
                            }
                        }

                        break;
                    // Status-specific alerts; any status not listed gets the generic payment
                    // error.
                    case PaymentStatus.InvalidDate:
                        await UserDialogs.Instance.AlertAsync(StringResources.cf_date_error_message_1, GetTextFromResource("notification_payment_error_title"));
                        break;
                    case PaymentStatus.AmountAboveMaximum:
                        await UserDialogs.Instance.AlertAsync(StringResources.Cf_inline_payment_amount_limit_error_failed, GetTextFromResource("notification_payment_error_title"));
                        break;
                    default:
                        await UserDialogs.Instance.AlertAsync(GetTextFromResource("notification_payment_int_error_txt"), GetTextFromResource("notification_payment_error_title"));
                        break;
                }
            });

            // The wallet tapped in the list comes back as the result and pays.
            GoToPaymentMethodCommand = new MvxAsyncCommand(async () =>
            {
                // Opens the wallet list with the current wallets and selection.
                var result = await NavigationService.Navigate<PaymentMethodsViewModel, PaymentMethodsParameter, PaymentMethodsResultParameter>(new PaymentMethodsParameter(_accountData, _paymentMethods, _selectedWallet.Value, true, false));
                // A null result, or one without a wallet, leaves the current selection as it is.
                if (result?.SelectedWallet != null)
                {
                    _selectedWallet.Value = result.SelectedWallet;
                    // The wallet name is derived, so it has to be raised by hand after Value
                    // changes.
                    RaisePropertyChanged(nameof(SelectedWalletAccountName));
                }
            });

            // Opening the picker runs the same callback and validation as ShowHideDatePicker.
            ShowDatePickerCommand = new MvxCommand(ShowHideDatePicker);
        }

        /// <summary>
        /// Chooses a banner only when the picked date falls 1 to 5 days after the next due date.
        /// For example, a due date of the 10th (taken at midnight) and a pick of the 13th at noon
        /// gives 3.5 days, so the banner is chosen; a pick of the 16th at noon gives 6.5 days and
        /// nothing changes.
        /// </summary>
        private void SetPaymentAmountRulesBasedOnDate()
        {
            if (_selectedPaymentDate?.Value == null)
                return;
            // A missing next payment date becomes the default value, which puts any real pick far
            // outside the 1 to 5 day window.
            var daysUntilPaymentDate = (_selectedPaymentDate.Value - _accountData.NextPaymentDate.GetValueOrDefault().Date).GetValueOrDefault().TotalDays;
            if (daysUntilPaymentDate > 5 || daysUntilPaymentDate < 1)
                return;
            // A late portion in the breakdown outranks everything else; next, paying at least the
            // due amount shows DueDateSoon only when AutoCallDays is 0 to 14, and otherwise
            // nothing new is shown.
            if (PaymentBreakdown.LatePaymentAmount > 0)
            {
                // notification.noticetype: stillDue
                ShowWarningNotification(InputValidationMessaging.StillDue);
            }
            else if (PaymentBreakdown.AmountToPay >= AmountDue)
            {
                if (_accountData.AutoCallDays >= 0 && _accountData.AutoCallDays <= 14)
                {
                    // notification.noticetype: dueDateSoon
                    ShowWarningNotification(InputValidationMessaging.DueDateSoon);
                }
            }
            else
            {
                // notification.noticetype: notDue
                ShowWarningNotification(InputValidationMessaging.NotDue);
            }
        }

        /// <summary>
        /// Invokes the view's callback first, then validates; PaymentDatePickerVisible is not
        /// changed here.
        /// </summary>
        private void CallValidatePaymentDate()
        {
            _paymentDatePickerVisibilityChanged?.Invoke();

            ValidatePaymentDate();
        }

        public void ShowHideDatePicker()
        {
            CallValidatePaymentDate();
        }

        /// <summary>
        /// Refreshes the account from the profile and shows the banner its state calls for.
        /// </summary>
        private async Task CacheAccountData()
        {
            // Uses the string account number when present, else the numeric one. A null profile
            // result keeps the current account.
            AccountData = await _accountMediator.GetProfileAccountAsync(_accountData.AccountNumberString ?? _accountData.AccountNumber.ToString()) ?? _accountData;
            // Runs after the swap, so the banner reflects the refreshed account state.
            ShowAnyMakePaymentWarnings();
        }

        /// <summary>
        /// Loads the wallets and keeps the one chosen (else the preferred one) while the account
        /// still has it; otherwise selects the first.
        /// </summary>
        private async Task GetPaymentMethods()
        {
            // Uses the same account-number fallback as CacheAccountData, plus the product type.
            PaymentMethods = await _paymentsMediator.GetWalletAsync(_accountData.AccountNumberString ?? _accountData.AccountNumber.ToString(), _accountData.ProductType);
            var chosen = _selectedWallet.Value ?? Settings.PreferredWallet;
            // For example, if the chosen wallet id is not in the returned list, the first wallet
            // is selected; if the list is null, the selection becomes null.
            _selectedWallet.Value = _paymentMethods?.FirstOrDefault(wallet => wallet.WalletId == chosen?.WalletId) ?? _paymentMethods?.FirstOrDefault();
            // Refreshes every binding, since the wallet list, the selection and possibly the
            // account all changed without notifications.
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// The message of the late-date rules: past-due accounts are told about 30+ days late.
        /// </summary>
        private string GetCustomerAccountStateRenewalMessage() => AccountState == AccountState.PastDue
            ? TextConstants.ValidationText_PaymentDateLateBy30MoreDaysErrorMessage
            : TextConstants.ValidationText_PaymentDateLateBy29LessDaysErrorMessage;

        /// <summary>
        /// With a past-due (priority) amount the payment must be made by the due date; otherwise
        /// up to the latest future date the account allows.
        /// </summary>
        private DateTimeOffset GetMaxDateBasedOnPriority() => _accountPaymentDetails?.PriorityAmount > 0
            ? _accountData.NextPaymentDate ?? MinDatePickerDate
            : _accountData.FutureDate;

        /// <summary>
        /// Fires the manual date rules by how late the date is after the next due date, then
        /// validates the date.
        /// </summary>
        private void ValidatePaymentDate()
        {
            // A form that allows no future date has no date to check.
            if (_selectedPaymentDate == null)
                return;
            // A positive value means the pick is after the next due date. For example, a due date
            // of the 1st and a pick of the 15th gives 14, which triggers the under-29-days rule; a
            // pick 31 days later gives 31 and triggers the 30-plus rule. If either date is missing
            // the value is 0 and no manual rule fires.
            var daysLate = (_selectedPaymentDate.Value - _accountData.NextPaymentDate)?.TotalDays ?? 0;
            foreach (var rule in _selectedPaymentDate.Validations.OfType<CustomerChoicePaymentDateRule<DateTimeOffset?>>())
            {
                switch (rule.RuleId)
                {
                    case LESS_THAN_AMOUNT_DUE_RULE_ID:
                        // A late pick also fires this rule when the entered amount (blank counts
                        // as 0) is below AmountDue.
                        rule.IsTriggered = daysLate > 0 && ConvertToSafeDecimal(EnteredTotalAmountDue.Value) < AmountDue;
                        break;
                    case LATE_BY_29_DAYS_RULE_ID:
                        rule.IsTriggered = daysLate > 0 && daysLate < 30;
                        break;
                    case LATE_BY_30MORE_DAYS_RULE_ID:
                        rule.IsTriggered = daysLate >= 30;
                        break;
                }
            }

            // Runs after the triggers are set, so the manual rules are checked in their new state.
            _selectedPaymentDate.Validate();
        }

        private void GenericWarningsToDefault()
        {
            // Clears all notifications, not only warnings.
            HideNotifications();
        }

        /// <summary>
        /// A blank amount counts as zero in comparisons and in new payments.
        /// </summary>
        private static decimal ConvertToSafeDecimal(decimal? value) => value ?? 0;

        /// <summary>
        /// A missing date becomes the time of the call.
        /// </summary>
        private static DateTimeOffset ConvertToSafeDateTimeOffset(DateTimeOffset? value) => value ?? DateTimeOffset.Now;

        private void ShowWarningNotification(InputValidationMessaging validationMessaging)
        {
            // Before showing the banner, stamps the account with the pending-confirmation flag and
            // the local transaction date (as MM/dd/yyyy, or empty when there is none), for the
            // banner to use.
            _accountData.PendingConfirmation = _accountPaymentDetails != null && _accountPaymentDetails.HasPendingConfirmation;
            _accountData.FormattedTransactionDate = _accountPaymentDetails?.TransactionDate == null ? "" : _accountPaymentDetails.TransactionDate.Value.ToLocalTime().ToString("MM/dd/yyyy");
            // The id is the enum name, and the title comes from the resource key made of the enum
            // type name, an underscore and the value name, such as
            // InputValidationMessaging_StillDue.
            ShowNotification(new NotificationItem { NotificationType = NotificationType.ViewWarning, Id = validationMessaging.ToString(), Title = GetTextFromResource($"{nameof(InputValidationMessaging)}_{validationMessaging}") });
        }

        private void HideWarningNotification(InputValidationMessaging validationMessaging)
        {
            // Updates the same account fields as ShowWarningNotification, then clears every
            // notification.
            _accountData.PendingConfirmation = _accountPaymentDetails != null && _accountPaymentDetails.HasPendingConfirmation;
            _accountData.FormattedTransactionDate = _accountPaymentDetails?.TransactionDate == null ? "" : _accountPaymentDetails.TransactionDate.Value.ToLocalTime().ToString("MM/dd/yyyy");
            HideNotifications();
        }
        #endregion
    }
}
