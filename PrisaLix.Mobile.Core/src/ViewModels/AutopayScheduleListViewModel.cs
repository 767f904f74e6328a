/*
 * Shows the autopay schedule of one open loan chosen from a dropdown. Each time the view appears,
 * the profile's open accounts are loaded into the dropdown, and the first is selected if none is
 * selected yet. A selection then fetches that loan's autopay plan and turns its payment dates into
 * table rows. The paid fraction of the loan term and a status message are derived on read from the
 * selected account's figures and the first row's date. All properties are re-raised after each
 * load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base;
using Acr.UserDialogs;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class AutopayScheduleListViewModel : BaseViewModel
    {
        /// <summary>
        /// Set from the selected account; together with the term quantity it feeds
        /// PaymentPercentage.
        /// </summary>
        long _remainingPayments;
        long _originalTermMonthlyQuantity;
        RecurringPayment _recurringPaymentSchedule;
        /// <summary>
        /// Rebuilt on each appearance from the profile's accounts.
        /// </summary>
        List<DropdownItem<Api.Models.Response.Account>> _accountDropdownItems;
        DropdownItem<Api.Models.Response.Account> _selectedAccountDropdownItem;
        List<RecurringPaymentScheduleCellItem> _recurringPaymentScheduleCellItem;
        readonly IAccountMediator _accountMediator;
        readonly IPaymentsMediator _paymentsMediator;

        public AutopayScheduleListViewModel(IAccountMediator accountMediator, IPaymentsMediator paymentsMediator)
        {
            _accountMediator = accountMediator;
            _paymentsMediator = paymentsMediator;
            // Built in the constructor, so it is available before the view appears.
            PaymentHistoryCommand = new MvvmCross.Commands.MvxCommand(() => NavigationService.Navigate<PaymentHistoryViewModel>());
        }
        
        /// <summary>
        /// Null until an account has been selected.
        /// </summary>
        public Api.Models.Response.Account SelectedAccount => _selectedAccountDropdownItem?.Data;
        public float PaymentPercentage => CalculatePaymentPercentage();
        public string PaymentMessagingLabel => DecoratedMessagingLabel();

        /// <summary>
        /// Index of the account shown selected in the dropdown.
        /// </summary>
        public int SourceIndex { get; set; }

        public long RemainingPayments
        {
            set => _remainingPayments = value;
        }

        public long OriginalTermMonthlyQuantity
        {
            set => _originalTermMonthlyQuantity = value;
        }

        public List<DropdownItem<Api.Models.Response.Account>> AccountDropdownItems
        {
            get => _accountDropdownItems;
            set => _accountDropdownItems = value;
        }

        /// <summary>
        /// The loan picked in the dropdown; its own schedule is loaded.
        /// </summary>
        public DropdownItem<Api.Models.Response.Account> SelectedAccountDropdownItem
        {
            // The load starts without being awaited; the selected item is stored inside
            // InitializeRecurringPayment, not here.
            set => _ = InitializeRecurringPayment(value);
        }

        RecurringPayment RecurringPaymentSchedule
        {
            set => _recurringPaymentSchedule = value;
        }
        
        public List<RecurringPaymentScheduleCellItem> RecurringPaymentsScheduleCellItems
        {
            get => _recurringPaymentScheduleCellItem;
            set => _recurringPaymentScheduleCellItem = value;
        }

        /// <summary>
        /// The table shows only when the schedule has payments.
        /// </summary>
        public bool ShouldDisplayStatementsTable => _recurringPaymentScheduleCellItem?.Count > 0;

        public string PaymentDateLabel => Constants.TextConstants.Text_PaymentDateHeader;

        public string PaymentAmountLabel => Constants.TextConstants.Text_PaymentAmountHeader;

        /// <summary>
        /// Whether the account dropdown is open.
        /// </summary>
        public DropdownMenuOptions ViewMenuOptions { get; } = new DropdownMenuOptions();

        /// <summary>
        /// Opens the payment history.
        /// </summary>
        public MvvmCross.Commands.IMvxCommand PaymentHistoryCommand { get; private set; }
        
        protected sealed override string TitleLocalizationResource => "AutopaySchedule_Title";

        public sealed override void SendAnalytics()
        {
        }

        async Task GetAccountsDropdownItems()
        {
            // IsBusy covers only the profile fetch and is cleared before the schedule loads.
            IsBusy = true;
            var assets = await _accountMediator.GetProfileAsync();
            // The title is the vehicle year and model separated by a space. Items are built for
            // every account, and only those in the Open state are kept.
            AccountDropdownItems = assets.Accounts.Select(account => new DropdownItem<Api.Models.Response.Account>(account) { Title = $"{account.Vehicle?.VehicleYear} {account.Vehicle?.VehicleModel}" })
                .Where(paymentItem => paymentItem.Data.AccountState == AccountState.Open)
                .ToList();
            IsBusy = false;
            
            // The first item is auto-selected only when nothing was selected before; on later
            // appearances the list is rebuilt but the earlier selection stays.
            if (_selectedAccountDropdownItem == null && _accountDropdownItems.Count > 0)
            {
                SourceIndex = 0;
                await InitializeRecurringPayment(_accountDropdownItems.First());
            }
        }

        async Task InitializeRecurringPayment(DropdownItem<Api.Models.Response.Account> selected)
        {
            _selectedAccountDropdownItem = selected;
            // A loan without AutoPay answers null: it has no plan, so no payments are listed.
            RecurringPaymentSchedule = await _paymentsMediator.GetAutoPayAsync(SelectedAccount.AccountNumberString, SelectedAccount.ProductType);
            // The term figures come from the account, not from the plan.
            RemainingPayments = SelectedAccount.RemainingPayments;
            OriginalTermMonthlyQuantity = SelectedAccount.OriginalTermMonthlyQuantity;
            
            // Every payment date becomes a row carrying the plan's base amount. A null plan
            // becomes an empty array, so AmountBase is never read in that case.
            RecurringPaymentsScheduleCellItems = (_recurringPaymentSchedule?.PaymentDates ?? new DateTimeOffset?[0]).Select(dueDate => new RecurringPaymentScheduleCellItem(
                _recurringPaymentSchedule.AmountBase,
                dueDate
            )).ToList();
            // The screen reads the account's figures, the schedule and the message again.
            await RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// The share of the original term already paid: a 60-month term with 15 payments remaining
        /// gives (60 - 15) / 60 = 0.75. The division is done in float, so a term of 0 gives NaN or
        /// infinity instead of throwing.
        /// </summary>
        float CalculatePaymentPercentage() => ((float)_originalTermMonthlyQuantity - _remainingPayments) / _originalTermMonthlyQuantity;

        string DecoratedMessagingLabel()
        {
            // A loan without a plan has no first payment, so its data is not available.
            var firstPaymentDate = _recurringPaymentScheduleCellItem.FirstOrDefault()?.PaymentScheduleDate;

            // When AfterCurrentTime holds for the first date, the ahead-of-time message takes
            // precedence over the others.
            if (firstPaymentDate.HasValue && DateTimeHelper.AfterCurrentTime(firstPaymentDate.Value))
            {
                return string.Format(AutopayScheduleLists.AheadOfTime, firstPaymentDate.Value.ToString(PaymentLocalization.PaymentDateFormat));
            }

            // A fraction of 1 or more means the remaining payments are 0 or fewer.
            if (PaymentPercentage >= 1 && firstPaymentDate.HasValue)
            {
                // The label reads "last payment" but uses the first item's due date.
                var lastPaymentDate = DateTimeHelper.DateTimeFromTicks(_recurringPaymentScheduleCellItem.First().PaymentScheduleDate.Value.Ticks);
                return String.Format(AutopayScheduleLists.FuturePayment, lastPaymentDate.ToString(PaymentLocalization.PaymentDateFormat));
            }

            // A null date, whatever the percentage, has no data to show.
            if (firstPaymentDate == null)
            {
                return AutopayScheduleLists.DataNotAvailable;
            }

            // Otherwise the first date is shown in numeric form with slashes.
            return String.Format(AutopayScheduleLists.PaymentStatusLabel, firstPaymentDate.GetNumericalDateFmtWithSlashes());
        }
        
        /// <summary>
        /// Async void again: exceptions other than handled HTTP errors and API errors are not handled
        /// here. Runs every time the view appears.
        /// </summary>
        public override async void ViewAppearing()
        {
            try
            {
                await GetAccountsDropdownItems();
            }
            catch (Api.Exceptions.HandledHttpRequestException ex)
            {
                // The error is only logged; the screen keeps whatever it had before the failure.
                LogErrorException(ex);
            }
            catch (Api.Exceptions.APIException ex)
            {
                LogErrorException(ex);
            }
        }
    }
}
