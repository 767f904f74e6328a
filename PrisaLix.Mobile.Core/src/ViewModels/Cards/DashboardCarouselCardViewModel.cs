/*
 * Builds the display state of one account card on a dashboard carousel. The constructor stores the
 * services and the account and creates the payment command. The fields that ReloadFromAccount
 * fills keep their defaults until Update is called. Update swaps in an account and reloads the
 * masked linked-account list, the amount and date texts, the past-due texts and the button label.
 * The Show and Is properties read those fields, mostly the system-of-record state and the account
 * state, to decide what is visible. Within the reload the system-of-record state is set from the
 * account and may then be overridden, and the later steps and all visibility checks see the
 * overridden value.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Constants;
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.Extensions;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Core.ViewModels.Cards
{
    public partial class DashboardCarouselCardViewModel : BaseNotifyPropertyChanged
    {
        /// <summary>
        /// States in which the amount due is shown; CanShowPaymentDates reuses them, so the payment
        /// date lines follow the same states.
        /// </summary>
        private static readonly IReadOnlyCollection<SystemOfRecordState> _ShowAmountStates =
            new List<SystemOfRecordState>
            {
                SystemOfRecordState.Current, SystemOfRecordState.PastDue, SystemOfRecordState.FinalPaymentDue
            };

        /// <summary>
        /// Static initializers run in textual order, so _ShowAmountStates must stay declared above
        /// this one. Otherwise Concat would get null and the type would fail to initialize. Payment
        /// is allowed in the amount states and also in Delinquent.
        /// </summary>
        private static readonly IReadOnlyCollection<SystemOfRecordState> _AllowPayment =
            _ShowAmountStates.Concat(new[] { SystemOfRecordState.Delinquent }).ToList();

        /// <summary>
        /// Account states that show a deficiency balance; the same four states gate the
        /// account-state half of HasVehicleImage.
        /// </summary>
        private static readonly IReadOnlyCollection<AccountState> _ShowDeficiencyBalance = new[]
        {
            AccountState.NonAccrual,
            AccountState.PaidAndClosed,
            AccountState.Closing,
            AccountState.Closed
        };


        private bool _bigMessageHidden;
        private bool _smallMessageHidden;
        private bool _isVehicleImageLoading;
        private string _vehicleImageUrl;
        private Account _account;
        private ObservableCollection<AccountLinkViewModel> _accountLinks;
        private string _totalAmountDue;
        private string _accountNumber;
        private string _dueOrScheduledDateText;
        private string _pendingPaymentDateText;
        private string _autoPayDateText;
        private string _lastPaymentDateText;

        private DashboardAccountViewState _dashboardViewState;

        /// <summary>
        /// Set through the SystemOfRecordState setter during a reload. It can differ from
        /// Account.SystemOfRecordState, because DMF and FinalPaymentPending accounts get a replaced
        /// state.
        /// </summary>
        private SystemOfRecordState _systemOfRecordState;
        private string _bigMessage;
        private string _smallMessage;
        private IMvxAsyncCommand _makePaymentCommand;

        private readonly IMvxNavigationService _navigationService;
        private readonly IMvxLog _log;
        private readonly IAccountMediator _accountMediator;
        private readonly IAnalyticsService _analyticsService;
        private IPaymentsMediator _paymentsMediator;
        private readonly string _profileEmail;
        private readonly ITimeService _timeService;

        /// <summary>
        /// HasPendingPaymentDate and HasAutoPayDate are cleared and then set again on every reload.
        /// </summary>
        private bool HasPendingPaymentDate { set; get; }
        private bool HasLastPaymentDate { set; get; }
        private bool HasAutoPayDate { set; get; }
        private bool CanShowAmount => _ShowAmountStates.Contains(_systemOfRecordState);
        private bool CanShowPaymentDates => CanShowAmount;
        public bool CanMakePayment => _AllowPayment.Contains(_systemOfRecordState);
        /// <summary>
        /// Debit payment also needs an open or DMF account.
        /// </summary>
        private bool CanMakeDebitPayment =>
             CanMakePayment && (AccountState == AccountState.OpenAccount || AccountState == AccountState.DMF);
        private bool IsAutoPayEnrolled => _account.RecurringPaymentInfo != null && (ShowAmountDue || ShowMakePaymentButton);
        /// <summary>
        /// With a recurring plan the plain and debit payment buttons are hidden, and the
        /// edit-AutoPay button takes their place.
        /// </summary>
        private bool ShowMakeDebitPaymentButton => CanMakeDebitPayment && !IsAutoPayEnrolled;
        private bool ShowMakePaymentButton => CanMakePayment && !IsAutoPayEnrolled;
        private bool ShowEditAutoPayButton => 
            CanMakePayment && (AccountState == AccountState.OpenAccount || 
                               AccountState == AccountState.DMF) && IsAutoPayEnrolled;
        private string NextPaymentDate { set; get; }
        /// <summary>
        /// Needs both an amount state and non-empty text. After a reload the text is always set
        /// from ToString("0.00"); before the first Update it is null, so this is false.
        /// </summary>
        public bool ShowAmountDue => CanShowAmount && !string.IsNullOrEmpty(_totalAmountDue);
        public bool IsPaymentRemainingVisible => ShowAmountDue;
        /// <summary>
        /// Example: an open account in Current with a recurring plan and the amount shown.
        /// IsAutoPayEnrolled is true, so both pay buttons are false, the edit button is true, and
        /// this is visible.
        /// </summary>
        public bool IsPaymentButtonVisible => ShowMakePaymentButton || ShowMakeDebitPaymentButton || ShowEditAutoPayButton;
        public bool IsRewardsButtonVisible => false;
        /// <summary>
        /// A null list and an empty list both hide the links; a reload sets null for the account
        /// states listed there.
        /// </summary>
        public bool IsAccountLinksVisible => _accountLinks != null && _accountLinks.Count != 0;
        public bool IsBrandLogoVisible => true;
        /// <summary>
        /// Needs a vehicle, a closing-type account state and one of the listed system-of-record
        /// states, all three together.
        /// </summary>
        public bool HasVehicleImage => VehicleInformation != null && 
            (// Account state specific
              _account.AccountState == AccountState.NonAccrual ||
              _account.AccountState == AccountState.PaidAndClosed ||
              _account.AccountState == AccountState.Closing ||
              _account.AccountState == AccountState.Closed)
            &&
            // All System Of Records Specific
            (_systemOfRecordState == SystemOfRecordState.Paidoff ||
             _systemOfRecordState == SystemOfRecordState.Voluntary ||
             _systemOfRecordState == SystemOfRecordState.PaidInFull ||
             _systemOfRecordState == SystemOfRecordState.ChargedOff ||
             _systemOfRecordState == SystemOfRecordState.ChargedOffPaidin ||
             _systemOfRecordState == SystemOfRecordState.DiscretionaryBankruptcy ||
             _systemOfRecordState == SystemOfRecordState.CourtHolds ||
             _systemOfRecordState == SystemOfRecordState.Transfer ||
             _systemOfRecordState == SystemOfRecordState.Voluntary ||
             _systemOfRecordState == SystemOfRecordState.Buyout ||
             _systemOfRecordState == SystemOfRecordState.Restructure ||
             _systemOfRecordState == SystemOfRecordState.Skip ||
             _systemOfRecordState == SystemOfRecordState.KeyCond ||
             _systemOfRecordState == SystemOfRecordState.UnknownCond ||
             _systemOfRecordState == SystemOfRecordState.NCO);
        public string FinalPaymentPendingText => Strings.GetString("Dashboard_Label_FinalPaymentPending");
        public Vehicle VehicleInformation => _account.Vehicle;
        public bool ShowPendingPaymentDate => CanShowPaymentDates && HasPendingPaymentDate;
        public bool ShowAutoPayDate => CanShowPaymentDates && HasAutoPayDate;
        public bool ShowLastPaymentDate => CanShowPaymentDates && HasLastPaymentDate;
        public bool ShowDueOrScheduledDate => CanShowPaymentDates;
        /// <summary>
        /// True whenever payment dates can be shown, because ShowDueOrScheduledDate equals
        /// CanShowPaymentDates. A Reversal state or any of the account's reinstatement, refinance
        /// or payoff flags also turn it on.
        /// </summary>
        public bool HasMessageInCardBottom => !_bigMessageHidden || 
            !_smallMessageHidden || 
            _account.ShowReinstatement || 
            _account.ShowRefinance || 
            _account.ShowPayoff || 
            ShowPendingPaymentDate || 
            ShowAutoPayDate ||
            ShowLastPaymentDate || 
            ShowDueOrScheduledDate || 
            (_systemOfRecordState == SystemOfRecordState.Reversal);
        public bool AndroidNeedsSpacingUnderPageIndicators => DeviceInfo.Platform == DevicePlatform.Android;
        public bool ShowDeficiencyBalance => _ShowDeficiencyBalance.Contains(AccountState);
        /// <summary>
        /// Reads the possibly overridden state. Example: a DMF account that is PastDue with three
        /// payments left becomes Current, so its past-due texts are filled but both of these are
        /// false.
        /// </summary>
        public bool ShowPastDueDays => _systemOfRecordState == SystemOfRecordState.PastDue;
        public bool ShowPastDueNextPayment => _systemOfRecordState == SystemOfRecordState.PastDue;
        public string DeficiencyBalance { get; set; }
        public string DaysPastDueText { get; set; }
        public string PastDueNextPaymentText { get; set; }
        public string PaymentButtonText { get; set; }
        public string AccountMessaging { get; set; }
        public AccountState AccountState => _account.AccountState;

        // Main subview
        public Account Account
        {
            get => _account;
            private set
            {
                SetProperty(ref _account, value);
            }
        }

        public ObservableCollection<AccountLinkViewModel> AccountLinks
        {
            get => _accountLinks;
            set => SetProperty(ref _accountLinks, value);
        }

        /// <summary>
        /// Write-only; ShowAmountDue reads the backing field.
        /// </summary>
        public string TotalAmountDue
        {
            set => SetProperty(ref _totalAmountDue, value);
        }

        public string AccountNumber
        {
            set => SetProperty(ref _accountNumber, value);
        }

        /// <summary>
        /// UpdateDueOrScheduledDateText writes the backing field directly and bypasses this setter.
        /// Only the AutoPay step of the reload goes through SetProperty.
        /// </summary>
        public string DueOrScheduledDateText
        {
            get => _dueOrScheduledDateText;
            set => SetProperty(ref _dueOrScheduledDateText, value);
        }

        public string PendingPaymentDateText
        {
            set => SetProperty(ref _pendingPaymentDateText, value);
        }

        public string AutoPayDateText
        {
            set => SetProperty(ref _autoPayDateText, value);
        }
        public string LastPaymentDateText
        {
            get => _lastPaymentDateText;
            set => SetProperty(ref _lastPaymentDateText, value);
        }

        public DashboardAccountViewState DashboardCardViewState
        {
            set => SetProperty(ref _dashboardViewState, value);
        }

        public SystemOfRecordState SystemOfRecordState
        {
            set => SetProperty(ref _systemOfRecordState, value);
        }

        public string BigMessage
        {
            set => SetProperty(ref _bigMessage, value);
        }

        public string SmallMessage
        {
            set => SetProperty(ref _smallMessage, value);
        }

        // Payment Command handling
        public IMvxAsyncCommand MakePaymentCommand { get; private set; }
        /// <summary>
        /// Resolved from the IoC container on first read and cached in _paymentsMediator for later
        /// reads.
        /// </summary>
        private IPaymentsMediator PaymentsMediator => _paymentsMediator ?? (_paymentsMediator = Mvx.IoCProvider.Resolve<IPaymentsMediator>());

        public DashboardCarouselCardViewModel(IMvxNavigationService navigationService,
            IMvxLog log,
            IAccountMediator accountMediator,
            IAnalyticsService analyticsService,
            Account account,
            string profileEmail,
            ITimeService timeService)
        {
            // The command only runs after construction, so _navigationService is assigned by the
            // time OnMakePayment reads it.
            MakePaymentCommand = new MvxAsyncCommand(OnMakePayment);

            _navigationService = navigationService;
            _log = log;
            _accountMediator = accountMediator;
            _analyticsService = analyticsService;
            Account = account;
            _profileEmail = profileEmail;
            _timeService = timeService;
        }

        /// <summary>
        /// Account must be assigned before the reload, because every step reads Account or
        /// _account.
        /// </summary>
        public void Update(Account account)
        {
            Account = account;
            ReloadFromAccount();
        }

        private void ReloadFromAccount()
        {
            ObservableCollection<AccountLinkViewModel> accountLinks = null;

            // Links are built only when the account state is null or not in this list; for every
            // listed state AccountLinks becomes null.
            if (Account.AccountState == null ||
                (Account.AccountState != AccountState.PayoffInProgress &&
                 Account.AccountState != AccountState.OpenAccount &&
                 Account.AccountState != AccountState.DMF &&
                 Account.AccountState != AccountState.PaidOff &&
                 Account.AccountState != AccountState.ChargeOffOfDFS &&
                 Account.AccountState != AccountState.DAB &&
                 Account.AccountState != AccountState.ChargeOffPaidInFull &&
                 Account.AccountState != AccountState.FactorySpecialFinance &&
                 Account.AccountState != AccountState.NonAccrual &&
                 Account.AccountState != AccountState.PaidAndClosed &&
                 Account.AccountState != AccountState.Closing &&
                 Account.AccountState != AccountState.Closed &&
                 Account.AccountState != AccountState.Transfer &&
                 Account.AccountState != AccountState.Unknown &&
                 Account.AccountState != AccountState.PendingOpen &&
                 Account.AccountState != AccountState.FutureOpen &&
                 Account.AccountState != AccountState.StateCompliance &&
                 Account.AccountState != AccountState.ChargedOffNoPayment &&
                 Account.AccountState != AccountState.ApprovedCriteriaNotMet))
            {
                accountLinks = new ObservableCollection<AccountLinkViewModel>();
                // We take all the profile memberships accounts (account numbers)
                if (Account.ProfileMemberships != null)
                {
                    // Each membership adds one link per qualifying account number, carrying the
                    // member's email and first and last name.
                    foreach (var item in Account.ProfileMemberships)
                    {
                        if (item.Accounts != null)
                        {
                            // Keeps account numbers whose first character is 1 to 9; an empty
                            // entry or one that starts otherwise is skipped.
                            var filteredAccountNumberItems = item.Accounts.Where(num =>
                                !string.IsNullOrEmpty(num) && num[0] >= '1' && num[0] <= '9');
                            foreach (var accountNumberItem in filteredAccountNumberItems)
                            {
                                // Substring(Length - 4) throws when the number is shorter than
                                // four characters.
                                var secondPartAccountNumber = accountNumberItem.Substring(accountNumberItem.Length - 4);
                                // Example: "123456789" gives "XXXXXXXXXX6789": only the last
                                // four digits show.
                                var maskedAccountNumber = "XXXXXXXXXX" + secondPartAccountNumber;
                                // The note is a leading space, the localized account-number label
                                // and the masked number.
                                var note = $" {Strings.GetString("Account_Label_AccountNumber")} {maskedAccountNumber}";
                                accountLinks.Add(new AccountLinkViewModel(item.Email,
                                    item.FirstName + " " + item.LastName, maskedAccountNumber,
                                    note));
                            }
                        }
                    }
                }
            }
            // Assigned even when null, so links from a previously shown account are cleared.
            AccountLinks = accountLinks;

            // Amounts are held in dollars, e.g. 123.45. The format uses the current culture's
            // decimal separator.
            TotalAmountDue = Account.TotalAmountDue.ToString("0.00");
            AccountNumber = Account.AccountNumberString;
            // Reads only Account, so it can run before the system-of-record state is updated
            // below.
            UpdateDueOrScheduledDateText(Account.NextPaymentDate);

            var lastPayment = Account.LastPaymentPostDate;
            var remainingPaymentsCount = Account.RemainingPayments;
            // Only when there is neither a pending nor a last payment is the last-payment text
            // rewritten as first-payment-due. It uses the next payment date in the culture's short
            // format, or null when there is none. Otherwise the text keeps its earlier value.
            if (Account.FuturePaymentDate == null && lastPayment == null)
            {
                var firstPaymentDate = _account?.NextPaymentDate?.ToString("d")?.Trim();
                if (firstPaymentDate != null) {
                    LastPaymentDateText = string.Format(Strings.GetString("Dashboard_Label_FirstPaymentDue_DueDateText"), firstPaymentDate);
                } else {
                    LastPaymentDateText = null;
                }
            }

            // Outside these states DeficiencyBalance keeps whatever it held before.
            if (ShowDeficiencyBalance)
            {
                DeficiencyBalance = Account.DeficiencyBalance.ToString("0.00");
            }

            // Picks the singular wording when exactly one payment remains and the plural wording
            // otherwise.
            if (Account.SystemOfRecordState == SystemOfRecordState.PastDue)
            {
                var remainingPaymentsStr = string.Format(Strings.GetString("Dashboard_Label_RemainingPaymentCount_plural"),
                    remainingPaymentsCount);
                if (remainingPaymentsCount == 1) 
                {
                    remainingPaymentsStr = string.Format(Strings.GetString("Dashboard_Label_RemainingPaymentCount_num"), remainingPaymentsCount);
                }
                DaysPastDueText = string.Format(Strings.GetString("Dashboard_Label_LateStatus_DaysPastDue_num"),
                    Account.DaysDelinquent, remainingPaymentsStr);

                // Example: with one payment left the singular key is used for the days-past-due
                // text, and this text always formats the plain count.
                PastDueNextPaymentText = string.Format(Strings.GetString("Dashboard_Label_RemainingPaymentCount"), remainingPaymentsCount);
            }

            DashboardCardViewState = Account.AccountViewState;
            // First assignment of the state; the DMF and FinalPaymentPending steps below may
            // replace it, and the last assignment is the one the visibility properties use.
            SystemOfRecordState = Account.SystemOfRecordState;

            // Uses the culture's short date, or the not-available text when the account has no
            // next payment date.
            NextPaymentDate = _account?.NextPaymentDate?.DateTime.ToShortDateString() ??
                              Strings.GetString("Domain_NotAvailableAbbreviation");

            // A card updated with another account shows only that account's lines.
            HasPendingPaymentDate = HasAutoPayDate = false;
            // FormatPaymentDate writes _pendingPaymentDateText through the ref, bypassing the
            // PendingPaymentDateText setter.
            if (Account.FuturePaymentDate != null)
            {
                FormatPaymentDate(Account.FuturePaymentDate,
                    Strings.GetString("Dashboard_Label_PendingPayment"), ref _pendingPaymentDateText,
                    out var hasPendingDate);
                HasPendingPaymentDate = hasPendingDate;
            }

            // An AutoPay plan shows the day(s) of the month it debits.
            var paymentStream = Account.RecurringPaymentInfo;
            if (paymentStream != null)
            {
                // Takes the day of ScheduledPaymentDate, or of StartDate when that is null; the
                // entry is null when both are null.
                var daysOfMonth = new List<int?> { (paymentStream.ScheduledPaymentDate ?? paymentStream.StartDate)?.Day };
                // Example: day 3 gives "3" plus "rd", so "3rd". With a null day both parts are
                // empty.
                var autoPayFormatted = $"{daysOfMonth?.FirstOrDefault()}{GetDateSuffix(daysOfMonth?.FirstOrDefault())}";
                if (daysOfMonth.Count == 2)
                    autoPayFormatted =
                        $"{autoPayFormatted} & {daysOfMonth.LastOrDefault()}{GetDateSuffix(daysOfMonth.LastOrDefault())}";
                var text = string.Format(Strings.GetString("Dashboard_Label_AutoPay"), autoPayFormatted);
                AutoPayDateText = text;
                // Set for any recurring plan, even when no day could be found.
                HasAutoPayDate = true;
            }

            // Decided from the account's own state before any override; when payment is not
            // allowed the label is left as it was.
            if (_AllowPayment.Contains(Account.SystemOfRecordState))
            {
                PaymentButtonText = Strings.GetString("Dashboard_Label_MakePayment");
            }
            // For DMF accounts a PastDue state becomes FinalPaymentDue when exactly one payment
            // remains, and Current otherwise. Any other state passes through unchanged.
            if (Account.AccountState == AccountState.DMF)
            {
                SystemOfRecordState = _account.SystemOfRecordState == SystemOfRecordState.PastDue
                    ? Account.RemainingPayments == 1
                        ? SystemOfRecordState.FinalPaymentDue
                        : SystemOfRecordState.Current
                    : _account.SystemOfRecordState;
            }

            if (Account.RecurringPaymentInfo != null)
            {
                PaymentButtonText = Strings.GetString("Dashboard_Label_EditPayment");
            }

            if (Account.AccountState == AccountState.FinalPaymentPending)
            {
                PaymentButtonText = Strings.GetString("Dashboard_Label_FinalPaymentPending");
                SystemOfRecordState = SystemOfRecordState.FinalPaymentDue;
            }

            // This step runs last, so with a recurring plan this label replaces both the edit
            // label and the final-payment-pending label.
            if (Account.RecurringPaymentInfo != null)
            {
                PaymentButtonText = Strings.GetString("Common_PaymentDue");
                // Checks the overridden state. Example: a FinalPaymentPending account was just set
                // to FinalPaymentDue, so its date text becomes the payment-due text, replacing
                // what UpdateDueOrScheduledDateText built.
                if (_systemOfRecordState == SystemOfRecordState.FinalPaymentDue ||
                    _systemOfRecordState == SystemOfRecordState.PastDue)
                    DueOrScheduledDateText = Strings.GetString("Dashboard_Label_PaymentDue");
            }
        }

        /// <summary>
        /// Pays the account, or edits its AutoPay plan when it has one.
        /// </summary>
        private Task OnMakePayment() => _account?.RecurringPaymentInfo != null
            ? _navigationService.Navigate<AutoPayViewModel, Parameters.AutoPayParameter>(new Parameters.AutoPayParameter(_account))
            : _navigationService.Navigate<MakePaymentViewModel, Parameters.MakePaymentParameter>(new Parameters.MakePaymentParameter(_account));

        /// <summary>
        /// Fills the text from the label and the date, and tells whether there was a date.
        /// </summary>
        private static void FormatPaymentDate(DateTimeOffset? date, string label, ref string text, out bool hasDate)
        {
            // Without a date the text becomes empty; the label must take the date as its {0}
            // argument.
            hasDate = date != null;
            text = hasDate ? string.Format(label, GetNormalizedDateText(date)) : string.Empty;
        }

        /// <summary>
        /// The ordinal suffix of a day of the month ("st" of 1st); no day gives none.
        /// </summary>
        private static string GetDateSuffix(int? day) => day.HasValue ? day.Value.AddSuffix().Substring(day.Value.ToString().Length) : string.Empty;

        /// <summary>
        /// The date as month/day/year, or the text of the fallback key when there is none.
        /// </summary>
        private static string GetNormalizedDateText(DateTimeOffset? date, string fallbackKey = "Domain_NotAvailableAbbreviation") =>
            date?.ToString("MM/dd/yyyy") ?? Strings.GetString(fallbackKey);

        /// <summary>
        /// Builds one or two parts, joins them with ", " and ends the result with a period; a null
        /// date leaves the text empty.
        /// </summary>
        private void UpdateDueOrScheduledDateText(DateTimeOffset? dueOrScheduleDate)
        {
            if (dueOrScheduleDate == null)
            {
                _dueOrScheduledDateText = string.Empty;
            }
            else
            {
                var infoTexts = new List<string>();
                var dueOrScheduleDateText = string.Format(Strings.GetString("Dashboard_Label_NextPayment"),
                    GetNormalizedDateText(dueOrScheduleDate, "Domain_NotAvailableAbbreviation"));
                infoTexts.Add(dueOrScheduleDateText);

                // The promise part is added only for a DMF account with a positive promise amount
                // and a promise date.
                if (Account.AccountState == AccountState.DMF &&
                    Account.NextPromiseAmount > 0 &&
                    Account.NextPromiseDate != null)
                {
                    // N2 adds group separators and two decimals under the current culture, e.g.
                    // 1234.5 gives 1,234.50 under an English culture.
                    var minimumAmount =
                        $"{Strings.GetString("Domain_Currency")}{Account.NextPromiseAmount:N2}";
                    var istallmentPaymentDueDate = GetNormalizedDateText(
                        Account.NextPromiseDate);
                    var dmfPaymentPlanDetails = string.Format(Strings.GetString("Dashboard_Label_DmfPaymentPlan"),
                        minimumAmount, istallmentPaymentDueDate);
                    infoTexts.Add(dmfPaymentPlanDetails);
                }

                // Example: next-payment text A plus DMF plan text B gives "A, B.".
                _dueOrScheduledDateText = string.Join(", ", infoTexts) + ".";
            }
        }
    }
}
