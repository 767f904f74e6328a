using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System.Linq;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Lists the selected account's payments, newest first, and opens the detail screen for a
    /// tapped row.
    /// </summary>
    public sealed class PaymentHistoryViewModel : BaseViewModel
    {
        readonly IAccountMediator _accountMediator;

        public PaymentHistoryViewModel(IAccountMediator accountMediator)
        {
            _accountMediator = accountMediator;
        }

        List<DropdownItem<Account>> _accountDropdownItems;
        DropdownItem<Account> _selectedAccountDropdownItem;

        public List<PaymentHistoryCellItem> PaymentHistoryAndNotesCellCollection { get; set; } = new List<PaymentHistoryCellItem>();

        public List<DropdownItem<Account>> AccountDropdownItems
        {
            set
            {
                _accountDropdownItems = value;

                RaisePropertyChanged(nameof(AccountDropdownItems));
            }
        }

        public DropdownItem<Account> SelectedAccountDropdownItem
        {
            set
            {
                _selectedAccountDropdownItem = value;

                RaisePropertyChanged(nameof(SelectedAccountDropdownItem));
            }
        }

        public Account SelectedAccount => _selectedAccountDropdownItem?.Value;
        /// <summary>
        /// The progress bar also shows whenever the list is empty, so an empty list and the
        /// empty-state view can both be visible only while IsBusy is false.
        /// </summary>
        public bool IsProgressBarVisible => PaymentHistoryAndNotesCellCollection.Count == 0 || IsBusy;
        public bool IsEmptyStateVisible => PaymentHistoryAndNotesCellCollection.Count == 0 && !IsBusy;
        public bool IsPaymentNoteVisible => PaymentHistoryAndNotesCellCollection.Count > 0;
        public string EmptyStateHeaderCopy => Copy.EmptyStateHeaderCopyPaymentHistory;
        public string EmptyStateMessageCopy => Copy.EmptyStateMessageCopyPaymentHistory;
        /// <summary>
        /// The transaction history note appears only when customer settings provide a message; an
        /// empty string still counts as present.
        /// </summary>
        public bool IsTransactionHistoryVisible => CustomerSettings.TransactionHistoryMessage != null;
        public string TransactionHistoryNoteText => CustomerSettings.TransactionHistoryMessage;

        public IMvxAsyncCommand<object> ShowPaymentDetailCommand { get; private set; }
        public IMvxAsyncCommand ShowTransactionHistoryCommand { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void SendAnalytics()
        {
            Analytics.TrackPageView(
                Bootstrap.MobileAppPages.PaymentHistory,
                new Dictionary<string, string>
                {
                    { "Module", Bootstrap.ModuleIdentifier }
                });
        }

        protected override sealed string TitleLocalizationResource => Constants.TitleLocalizationKeys.PaymentHistory;

        async Task showPaymentDetailAsync(object selectedCell)
        {
            IsBusy = true;
            // The detail screen returns a result parameter; it may be null, which is treated as no
            // change.
            PaymentHistoryDetailReturnParameter response = await NavigationService.Navigate<PaymentHistoryDetailViewModel, PaymentHistoryAndAccount, PaymentHistoryDetailReturnParameter>(
                new PaymentHistoryAndAccount(
                    SelectedAccount,
                    ((PaymentHistoryCellItem)selectedCell).PaymentHistory));

            if (response?.HasAccountHistoryChanged == true)
            {
                // The reload runs in the background, so the outer IsBusy = false below can run
                // before this task finishes and set IsBusy back to true.
                Task.Run(async () =>
                {
                    IsBusy = true;
                    // Fresh payments are stored on the account and written to the cache before
                    // rebuilding the rows, so the list and cache agree.
                    SelectedAccount.Payments = await ProfileService.GetPaymentHistory(SelectedAccount.Id);
                    CacheService.Update(SelectedAccount);

                    UpdatePaymentHistoryFromAccount();
                    IsBusy = false;
                });
            }
            IsBusy = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdatePaymentHistoryFromAccount()
        {
            // Null or empty payments return early and keep the previous rows, so a refresh that
            // empties the list does not clear old entries.
            if (SelectedAccount.Payments == null
                || !SelectedAccount.Payments.Any())
            {
                return;
            }

            var allCellItems = SelectedAccount.Payments
                .Select((history, count) =>
                {
                    var historyCell = new PaymentHistoryCellItem
                    {
                        PaymentHistory = history
                    };

                    return historyCell;
                })
                .OrderByDescending(x => x.MostRecentPaymentDatesDisplayValue)
                .ToList();

            PaymentHistoryAndNotesCellCollection = allCellItems;
        }
    }
}
