/*
 * Shows the payment history for the profile's accounts. Initialize loads the profile and builds
 * one dropdown item per account. It then selects the item matching the account held in the app's
 * data store and fetches that account's payments, which become cells ordered newest first. Tapping
 * a cell opens the detail screen and waits for its result. When a payment was deleted there, the
 * history is fetched again in the background and the cells are rebuilt. The visibility flags
 * derive from the cell count and IsBusy, and they refresh because each rebuild raises change
 * notifications for every property.
 */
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
    public sealed class PaymentHistoryViewModel : BaseViewModel
    {
        readonly IAccountMediator _accountMediator;

        public PaymentHistoryViewModel(IAccountMediator accountMediator)
        {
            _accountMediator = accountMediator;
            ShowPaymentDetailCommand = new MvxAsyncCommand<object>(showPaymentDetailAsync);
            // The lambda reads SelectedAccount only when it runs, so it passes the current
            // selection's transaction history and account number string.
            ShowTransactionHistoryCommand = new MvxAsyncCommand(() => NavigationService.Navigate<TransactionHistoryViewModel, TransactionHistoryParameter>(
                new TransactionHistoryParameter(SelectedAccount.TransactionHistory, SelectedAccount.AccountNumberString)));
        }

        /// <summary>
        /// Lists the profile's accounts, selects the one the dashboard shows and loads its payments.
        /// </summary>
        public override async Task Initialize()
        {
            IsBusy = true;
            var profile = await _accountMediator.GetProfileAsync();
            AccountDropdownItems = profile.Accounts.Select(account => new DropdownItem<Account>(account)).ToList();
            // The account held by the data store decides the first selection. Items are matched to
            // it by account number.
            var selected = MvvmCross.Mvx.IoCProvider.Resolve<Services.IDataStore>().GetAccount();
            SelectedAccountDropdownItem = _accountDropdownItems.FirstOrDefault(item => item.Data.AccountNumber == selected?.AccountNumber);
            // The fetched list is stored on the account object itself, which is where
            // UpdatePaymentHistoryFromAccount reads it.
            SelectedAccount.PaymentHistory = await _accountMediator.GetAccountPaymentHistoryAsync(SelectedAccount.AccountNumber.ToString(), SelectedAccount.ProductType);
            UpdatePaymentHistoryFromAccount();
            IsBusy = false;
        }

        List<DropdownItem<Account>> _accountDropdownItems;
        DropdownItem<Account> _selectedAccountDropdownItem;

        public List<PaymentHistoryCellItem> PaymentHistoryAndNotesCellCollection { get; set; } = new List<PaymentHistoryCellItem>();

        /// <summary>
        /// Write-only: views learn of new items through the change notification, while the code
        /// reads the backing field.
        /// </summary>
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

        /// <summary>
        /// Null until an item is selected. Every payment lookup and navigation reads the account
        /// through here.
        /// </summary>
        public Account SelectedAccount => _selectedAccountDropdownItem?.Data;
        /// <summary>
        /// With no cells the bar shows even when idle. For example, zero cells with IsBusy false
        /// make both this and the empty state visible.
        /// </summary>
        public bool IsProgressBarVisible => PaymentHistoryAndNotesCellCollection.Count == 0 || IsBusy;
        public bool IsEmptyStateVisible => PaymentHistoryAndNotesCellCollection.Count == 0 && !IsBusy;
        public bool IsPaymentNoteVisible => PaymentHistoryAndNotesCellCollection.Count > 0;
        public string EmptyStateHeaderCopy => Constants.TextConstants.Text_PaymentHistory_EmptyTitle;
        public string EmptyStateMessageCopy => Constants.TextConstants.Text_PaymentHistory_EmptyMessage;
        /// <summary>
        /// True whenever the note resource is not null, so showing the transaction-history link
        /// depends only on that text.
        /// </summary>
        public bool IsTransactionHistoryVisible => Constants.TextConstants.Text_PaymentHistory_Note != null;
        public string TransactionHistoryNoteText => Constants.TextConstants.Text_PaymentHistory_Note;

        public IMvxAsyncCommand<object> ShowPaymentDetailCommand { get; private set; }
        public IMvxAsyncCommand ShowTransactionHistoryCommand { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void SendAnalytics()
        {
            AnalyticsService.TrackState(nameof(PaymentHistoryViewModel), new Dictionary<string, string>());
        }

        protected override sealed string TitleLocalizationResource => nameof(Constants.TextConstants.PageTitles_PaymentHistory);

        async Task showPaymentDetailAsync(object selectedCell)
        {
            IsBusy = true;
            // Casts the tapped item to PaymentHistoryCellItem. The awaited result arrives only
            // when the detail screen closes.
            PaymentHistoryDetailReturnParameter response = await NavigationService.Navigate<PaymentHistoryDetailViewModel, PaymentHistoryAndAccount, PaymentHistoryDetailReturnParameter>(
                new PaymentHistoryAndAccount(
                    SelectedAccount,
                    ((PaymentHistoryCellItem)selectedCell).PaymentHistory));

            // A null result counts as no deletion.
            if (response?.EntryDeleted == true)
            {
                // The reload is not awaited, so the IsBusy = false below runs first, and the task
                // sets the flag again for its own duration.
                Task.Run(async () =>
                {
                    IsBusy = true;
                    // The extra true argument is the only difference from the first load in
                    // Initialize.
                    SelectedAccount.PaymentHistory = await _accountMediator.GetAccountPaymentHistoryAsync(SelectedAccount.AccountNumber.ToString(), SelectedAccount.ProductType, true);

                    UpdatePaymentHistoryFromAccount();
                    IsBusy = false;
                });
            }
            IsBusy = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdatePaymentHistoryFromAccount()
        {
            // A null or empty history leaves the current cell collection as it is.
            if (SelectedAccount.PaymentHistory == null
                || !SelectedAccount.PaymentHistory.Any())
            {
                return;
            }

            // Each payment becomes one cell carrying that payment, and the cells are sorted by
            // PaymentDate descending so the newest comes first.
            var allCellItems = SelectedAccount.PaymentHistory
                .Select((history, count) =>
                {
                    var historyCell = new PaymentHistoryCellItem(history)
                    {
                        PaymentHistory = history
                    };

                    return historyCell;
                })
                .OrderByDescending(x => x.PaymentDate)
                .ToList();

            PaymentHistoryAndNotesCellCollection = allCellItems;
            // The list and the states derived from it are read again.
            RaiseAllPropertiesChanged();
        }
    }
}
