using System;
using System.Collections.Generic;
using System.Linq;
using PrisaLix.Mobile.Api.Helpers;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Models;
using MvvmCross.Commands;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class TransactionHistoryViewModel : BaseViewModel<TransactionHistoryParameter>
    {
		#region Fields

        private readonly IAccountMediator AccountMediator;
        private readonly IPdfService<PaymentHistoryPdfPrintModel> _pdfService;

        public TransactionHistoryViewModel(IAccountMediator accountMediator, IPdfService<PaymentHistoryPdfPrintModel> pdfService)
        {
            AccountMediator = accountMediator;
            _pdfService = pdfService;
        }

        private UserProfileResponse _profile;
        private List<TransactionHistory> UnconvertedTransactionHistory;
        private string _initialAccountNumber;

        #endregion

        #region Properties

        private List<TransactionHistoryCellItem> _selectedAccountTransactionHistory;
        private List<object> _transactionHistoryCellCollection;
        private List<DropdownItem<Account>> _accountDropdownItems;
        private DropdownItem<Account> _selectedAccountDropdownItem;

        public Account SelectedAccount => _selectedAccountDropdownItem?.Value;

        public List<TransactionHistoryCellItem> SelectedAccountTransactionHistory
        {
            set => SetProperty(ref _selectedAccountTransactionHistory, value);
        }

        public List<object> TransactionHistoryCellCollection
        {
            set => SetProperty(ref _transactionHistoryCellCollection, value);
        }

        public List<DropdownItem<Account>> AccountDropdownItems
        {
            set => SetProperty(ref _accountDropdownItems, value);
        }

        public DropdownItem<Account> SelectedAccountDropdownItem
        {
            set
            {
                if (SetProperty(ref _selectedAccountDropdownItem, value))
                {
                    // Falls back to the first account when the chosen item is null or not in the
                    // profile, so SelectedAccount is non-null below as long as Accounts is not
                    // empty.
                    _profile.SelectedAccount = _profile.Accounts.SingleOrDefault(account => account == value?.Value)
                                               ?? _profile.Accounts.First();
                    _profile.SaveToCache();

                    AddEventLogNewValueAPIparam("SelectedAccountNumber", SelectedAccount.AccountNumber);
                    RaisePropertyChanged(() => SelectedAccount);
                    RaisePropertyChanged(() => ContractDateLabel);

                    // NotifyAccountSelection runs before UpdateSelectedDropdownItem, so the
                    // history list is rebuilt for the newly selected account first.
                    NotifyAccountSelection();
                    UpdateSelectedDropdownItem();
                }
            }
        }

        public string ContractDateLabel => string.Format(Strings.Transaction_History_Contract_Date_Label, SelectedAccount.ContractDate.ToString(Constants.Formats.ShortMonthDayYearFormat));

        /// <summary>
        /// Only multi-account users see the empty state, and only when the first cell is the
        /// placeholder.
        /// </summary>
        public bool IsEmptyStateVisible => (_profile?.IsMultiAccountUser ?? false)
                                           && !string.IsNullOrEmpty((_transactionHistoryCellCollection?.FirstOrDefault() as TransactionHistoryCellItem)?.EmptyResult);

	    #endregion

        #region Properties - Commands

        public IMvxAsyncCommand<object> ShowTransactionDetailCommand { get; private set; }
        public IMvxCommand PrintPdfCommand { get; private set; }

        #endregion

        #region Properties - Commands - Methods

        /// <summary>
        /// async void: IsBusy stays true and the dropdown stays unset until both awaits finish, and
        /// an exception thrown here cannot be caught by the caller.
        /// </summary>
        public sealed override async void Prepare(TransactionHistoryParameter parameter)
        {
            _initialAccountNumber = parameter.AccountNumber;

            IsBusy = true;
            UnconvertedTransactionHistory = await ApiService.GetTransactionHistory();
            _profile = await Mediators.Profile.CurrentProfile;
            _accountDropdownItems = _profile.Accounts.Select(account => new DropdownItem<Account>(account)).ToList();

            // Must run after _profile and _accountDropdownItems are set, because
            // UpdateSelectedDropdownItem reads both and calls First(), which throws when the
            // profile has no accounts.
            UpdateSelectedDropdownItem();
        }

        public sealed override void SendAnalytics()
        {
            AppCenterService.SendAnalytics<TransactionHistoryViewModel>(GetConvertedEventLogAPIparams());
        }

        #endregion

	    protected sealed override string TitleLocalizationResource => Strings.Transaction_History_Title_Label;

	    #region Private Methods

        private void UpdateSelectedDropdownItem()
        {
            // The backing field is reset and then reassigned directly, so SetProperty is skipped;
            // the selection setter's caching and history rebuild do not run from here.
            _selectedAccountDropdownItem = null;

            if (!string.IsNullOrWhiteSpace(_initialAccountNumber))
            {
                Account selectedAccount = _profile?.Accounts?.FirstOrDefault(x => x.AccountNumber == _initialAccountNumber);

                _selectedAccountDropdownItem = _accountDropdownItems
                    .FirstOrDefault(x => x.Value == selectedAccount);
                // The initial account number is used once and then cleared, so later calls fall
                // back to the profile's selected account.
                _initialAccountNumber = string.Empty;
            }

            if (_selectedAccountDropdownItem == null)
            {
                _selectedAccountDropdownItem = _selectedAccountDropdownItem
                                               ?? _accountDropdownItems.Find(x => x.Value == _profile.SelectedAccount)
                                               ?? _accountDropdownItems.First();
            }

            RaisePropertyChanged(nameof(AccountDropdownItems));
            RaisePropertyChanged(nameof(SelectedAccountDropdownItem));
        }

        private void NotifyAccountSelection()
        {
            var historyCells = new List<TransactionHistoryCellItem>();
            if (UnconvertedTransactionHistory != null)
            {
                foreach (TransactionHistory transaction in UnconvertedTransactionHistory)
                {
                    // One cell is made per detail line of the selected account. Single-account
                    // users must also match the member number, while multi-account users match on
                    // account number alone.
                    historyCells.AddRange(from detail in transaction.Details
                        let historyCell = new TransactionHistoryCellItem
                        {
                            HoursAgo = $"{transaction.PostedDateTime.LocalDateTime.ConvertToApproximatelyCompactHoursAgoFormat()}",
                            PaymentAmount = detail.Amount,
                            TransactionType =
                                TransactionFormattingHelper.CodeToString(transaction.TransactionTypeCode),
                            TransactionID = transaction.ConfirmationId,
                            AccountNumber = detail.AccountNumber,
                            CartItems = transaction.Details
                        }
                        where detail.AccountNumber == SelectedAccount.AccountNumber
                              && (_profile.IsMultiAccountUser|| detail.MemberNumber == SelectedAccount.MemberNumber)
                        select historyCell);
                }
            }

            // An empty result becomes a single placeholder cell carrying EmptyResult, and
            // IsEmptyStateVisible tests for that cell.
            if (historyCells.Count == 0)
            {
                var historyCell = new TransactionHistoryCellItem
                {
                    EmptyResult = Strings.Transaction_History_Empty_Label
                };
                historyCells.Add(historyCell);
            }

            // HoursAgo is a formatted string, so this sorts by text rather than by time.
            TransactionHistoryCellCollection = historyCells.OrderByDescending(x => x.HoursAgo).ToList<object>();

            if (_profile.IsMultiAccountUser)
            {
                SelectedAccountTransactionHistory = null;
                RaisePropertyChanged(() => IsEmptyStateVisible);
            }
            else
            {
                // Single-account users keep the previous list when the history call returned null.
                if (UnconvertedTransactionHistory != null)
                    SelectedAccountTransactionHistory = historyCells.OrderByDescending(x => x.HoursAgo).ToList();
            }

            IsBusy = false;
        }
        #endregion
    }
}
