/*
 * Shows the loan transaction history of a user's accounts, one account at a time, and prints the
 * selected account's history as a PDF. Prepare loads the profile and then each account's history
 * in turn, builds the dropdown items and picks the starting account through
 * UpdateSelectedDropdownItem. NotifyAccountSelection then turns that account's history into cells,
 * newest first, and clears IsBusy. A later dropdown choice goes through the
 * SelectedAccountDropdownItem setter, which records it on the shared profile and in the analytics
 * parameters before rebuilding the cells. SelectedAccount is read from the chosen dropdown item,
 * so it and everything derived from it stay null until an item is chosen.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Helpers;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.PrintTemplates;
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
        /// <summary>
        /// Turns the HTML that PrintPdfAsync renders from the payment history template into the
        /// PDF.
        /// </summary>
        private readonly IPdfService<PaymentHistoryPdfPrintModel> _pdfService;

        public TransactionHistoryViewModel(IAccountMediator accountMediator, IPdfService<PaymentHistoryPdfPrintModel> pdfService)
        {
            AccountMediator = accountMediator;
            _pdfService = pdfService;
            // The cell arrives as object because it comes from a List<object>, and it must be a
            // TransactionHistoryCellItem. Its transaction is paired with the account selected at
            // the moment of the tap.
            ShowTransactionDetailCommand = new MvxAsyncCommand<object>(cell => NavigationService.Navigate<TransactionHistoryDetailViewModel, TransactionHistoryAndAccount>(
                new TransactionHistoryAndAccount(SelectedAccount, ((TransactionHistoryCellItem)cell).TransactionHistory)));
            PrintPdfCommand = new MvxAsyncCommand(PrintPdfAsync);
        }

        /// <summary>
        /// Loaded in Prepare. Its Accounts carry the loaded histories, and its SelectedAccount is
        /// kept in step with the dropdown and serves as the fallback choice.
        /// </summary>
        private UserProfileResponse _profile;
        private List<TransactionHistory> UnconvertedTransactionHistory;
        /// <summary>
        /// Account number passed in by the caller. It picks the starting account once and is then
        /// emptied, so later resolutions follow the profile.
        /// </summary>
        private string _initialAccountNumber;
        /// <summary>
        /// Analytics parameters by name. A later value for the same name replaces the earlier one,
        /// and SendAnalytics sends the whole set.
        /// </summary>
        private readonly Dictionary<string, string> _eventLogParams = new Dictionary<string, string>();

        #endregion

        #region Properties

        private List<TransactionHistoryCellItem> _selectedAccountTransactionHistory;
        private List<object> _transactionHistoryCellCollection;
        private List<DropdownItem<Account>> _accountDropdownItems;
        private DropdownItem<Account> _selectedAccountDropdownItem;

        /// <summary>
        /// Null while no dropdown item is chosen, so the loan block properties below return null
        /// through their ?. operators.
        /// </summary>
        public Account SelectedAccount => _selectedAccountDropdownItem?.Data;

        private bool _isVisible;

        /// <summary>
        /// Whether the account dropdown is open.
        /// </summary>
        public bool IsVisible
        {
            get => _isVisible;
            set => SetProperty(ref _isVisible, value);
        }

        public List<TransactionHistoryCellItem> SelectedAccountTransactionHistory
        {
            get => _selectedAccountTransactionHistory;
            set => SetProperty(ref _selectedAccountTransactionHistory, value);
        }

        public List<object> TransactionHistoryCellCollection
        {
            get => _transactionHistoryCellCollection;
            set => SetProperty(ref _transactionHistoryCellCollection, value);
        }

        public List<DropdownItem<Account>> AccountDropdownItems
        {
            get => _accountDropdownItems;
            set => SetProperty(ref _accountDropdownItems, value);
        }

        public DropdownItem<Account> SelectedAccountDropdownItem
        {
            set
            {
                // The side effects run only when the item actually changes; choosing the same item
                // again does nothing.
                if (SetProperty(ref _selectedAccountDropdownItem, value))
                {
                    // Points the profile at the chosen account, or at its first account when
                    // nothing matches. SingleOrDefault throws if more than one account matches.
                    _profile.SelectedAccount = _profile.Accounts.SingleOrDefault(account => account == value?.Data)
                                               ?? _profile.Accounts.First();

                    // Records the newly chosen account number for the next SendAnalytics call.
                    AddEventLogNewValueAPIparam("SelectedAccountNumber", SelectedAccount.AccountNumber);
                    RaisePropertyChanged(() => SelectedAccount);
                    RaisePropertyChanged(() => ContractDateLabel);

                    // Rebuilds the cells first. UpdateSelectedDropdownItem then resolves the item
                    // again from the profile's SelectedAccount set above, which keeps the dropdown
                    // and the profile in step.
                    NotifyAccountSelection();
                    UpdateSelectedDropdownItem();
                }
            }
        }

        /// <summary>
        /// The selected loan's block: its number, original amount, term and note (contract) date.
        /// </summary>
        public string FormattedAccountNumber => SelectedAccount?.AccountNumberString;
        /// <summary>
        /// The amount string is parsed with the invariant culture and formatted with the current
        /// one. Under en-US, "12500.5" shows as "12,500.50"; a null or unparseable amount gives
        /// null.
        /// </summary>
        public string BeginningPrincipalBalance => decimal.TryParse(SelectedAccount?.OriginalContractAmount, NumberStyles.Number, CultureInfo.InvariantCulture, out var amount) ? $"{amount:N2}" : null;
        public long? TermInMonths => SelectedAccount?.OriginalTermMonthlyQuantity;
        public string NoteDate => SelectedAccount?.ContractDate.DateTime.ToStringMonthDayYear();

        /// <summary>
        /// Has no null check on SelectedAccount, so it needs an account to be selected. It is
        /// raised from the dropdown setter.
        /// </summary>
        public string ContractDateLabel => string.Format(TransactionHistoryResources.Transaction_History_Contract_Date_Label, SelectedAccount.ContractDate.ToString(Constants.Formats.ShortMonthDayYearFormat));

        /// <summary>
        /// True only for multi-account users whose list holds the empty placeholder. The
        /// placeholder is added only when there are no real cells, so it is then the first entry.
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
        /// IsBusy stays set from here until the end of NotifyAccountSelection. Histories are
        /// fetched one account after another, each awaited before the next, and stored on the
        /// account objects, so the dropdown and printing later read them without another request.
        /// </summary>
        public sealed override async void Prepare(TransactionHistoryParameter parameter)
        {
            _initialAccountNumber = parameter.AccountNumber;

            IsBusy = true;
            _profile = await AccountMediator.GetProfileAsync();
            foreach (var account in _profile.Accounts)
                account.TransactionHistory = await AccountMediator.GetAccountTransactionHistoryAsync(account.AccountNumber.ToString(), account.ProductType);
            // Written to the backing field without notification. UpdateSelectedDropdownItem raises
            // AccountDropdownItems once the selection is set as well.
            _accountDropdownItems = _profile.Accounts.Select(account => new DropdownItem<Account>(account)).ToList();

            UpdateSelectedDropdownItem();
            // The first selection lists its account's history, as a chosen one does.
            RaisePropertyChanged(() => SelectedAccount);
            NotifyAccountSelection();
        }

        /// <summary>
        /// Sends the parameters gathered so far, which hold the last chosen account number if the
        /// dropdown has been changed.
        /// </summary>
        public sealed override void SendAnalytics()
        {
            AnalyticsService.TrackAppCenterEvent(nameof(TransactionHistoryViewModel), GetConvertedEventLogAPIparams());
        }

        #endregion

	    protected sealed override string TitleLocalizationResource => nameof(TransactionHistoryResources.Transaction_History_Title_Label);

	    #region Private Methods

        /// <summary>
        /// Prints the selected account's transactions through the payment history template: one
        /// group a transaction, one row each part of it (principal, interest...), and opens the PDF.
        /// </summary>
        private async Task PrintPdfAsync()
        {
            // An account with no loaded history prints with no transaction rows and a zero total.
            var transactions = SelectedAccount.TransactionHistory ?? new List<TransactionHistory>();
            var model = new PaymentHistoryPdfPrintModel
            {
                Account = SelectedAccount,
                Title = TransactionHistoryResources.Transaction_History_Title_Label,
                FileName = $"{SelectedAccount.AccountNumberString}.pdf",
                PageHeight = Constants.PdfConstants.PageHeightPixels,
                PageWidth = Constants.PdfConstants.PageWidthPixels,
                OpenPdf = true,
                History = new ListGroupItem<PaymentHistoryMonthRow> { Items = new List<PaymentHistoryMonthRow>() },
                TotalCredits = transactions.Sum(transaction => transaction.TotalTransactionAmount).ToString("C2"),
                Transactions = new ListGroupItem<PaymentHistoryTransactionRow>
                {
                    Items = transactions.Select(transaction => new PaymentHistoryTransactionRow
                    {
                        TransactionType = transaction.TransactionShortDescription,
                        IsReversed = transaction.ReverseCode == 0 ? "0" : "1",
                        IsMilestoneRow = "0",
                        EarliestPaymentDateString = string.Empty,
                        TransactionDetails = (transaction.TransactionTypeDetail ?? new List<TransactionTypeDetail>()).Select(part => new PaymentHistoryTransactionRow
                        {
                            IsReversed = "0",
                            TransactionReason = string.Empty,
                            TransactionDate = transaction.TransactionEffectiveDate.DateTime,
                            TransactionDateString = transaction.TransactionEffectiveDate.ToString(Constants.Formats.ShortMonthDayYearFormat),
                            ItemDescription = $"{transaction.TransactionShortDescription}: {part.TransactionTypeDescription}",
                            CreditDisplay = part.Amount.ToString("C2")
                        }).ToList()
                    }).ToList()
                }
            };
            // The template writes its HTML into the writer. HTMLString must be set before
            // ConvertHtmlToPdf, which receives the model carrying it.
            using (var writer = new StringWriter())
            {
                new PaymentHistoryPrintTemplate { Model = model }.Generate(writer);
                model.HTMLString = writer.ToString();
            }
            await _pdfService.ConvertHtmlToPdf(model);
        }

        /// <summary>
        /// Interpolation turns a null value into an empty string.
        /// </summary>
        private void AddEventLogNewValueAPIparam(string name, object value) => _eventLogParams[name] = $"{value}";

        /// <summary>
        /// Returns the live dictionary itself, not a copy.
        /// </summary>
        private Dictionary<string, string> GetConvertedEventLogAPIparams() => _eventLogParams;

        /// <summary>
        /// Resolves which dropdown item is selected: the caller's account number on the first call,
        /// otherwise the profile's SelectedAccount, otherwise the first item. It writes the backing
        /// field directly so the public setter's side effects don't run again, then raises both
        /// properties so the view shows the list and the choice.
        /// </summary>
        private void UpdateSelectedDropdownItem()
        {
            _selectedAccountDropdownItem = null;

            if (!string.IsNullOrWhiteSpace(_initialAccountNumber))
            {
                // Account numbers are compared as strings, so a parameter of "1234" matches an
                // account whose AccountNumber.ToString() is "1234". No match leaves the item null,
                // and the fallback below applies.
                Account selectedAccount = _profile?.Accounts?.FirstOrDefault(x => x.AccountNumber.ToString() == _initialAccountNumber);

                _selectedAccountDropdownItem = _accountDropdownItems
                    .FirstOrDefault(x => x.Data == selectedAccount);
                _initialAccountNumber = string.Empty;
            }

            // Falls back to the item holding the profile's selected account (compared by ==), then
            // to the first item. First throws when there are no accounts.
            if (_selectedAccountDropdownItem == null)
            {
                _selectedAccountDropdownItem = _selectedAccountDropdownItem
                                               ?? _accountDropdownItems.Find(x => x.Data == _profile.SelectedAccount)
                                               ?? _accountDropdownItems.First();
            }

            RaisePropertyChanged(nameof(AccountDropdownItems));
            RaisePropertyChanged(nameof(SelectedAccountDropdownItem));
        }

        /// <summary>
        /// Rebuilds the cell list for SelectedAccount and raises the loan block properties.
        /// Multi-account users see the list through TransactionHistoryCellCollection and
        /// IsEmptyStateVisible, while single-account users also get
        /// SelectedAccountTransactionHistory.
        /// </summary>
        private void NotifyAccountSelection()
        {
            var historyCells = new List<TransactionHistoryCellItem>();
            // The history is loaded per account, so every entry of the selected account makes one cell.
            UnconvertedTransactionHistory = SelectedAccount.TransactionHistory;
            if (UnconvertedTransactionHistory != null)
            {
                foreach (TransactionHistory transaction in UnconvertedTransactionHistory)
                {
                    historyCells.Add(new TransactionHistoryCellItem(transaction.CheckNumber, transaction.TransactionEffectiveDate, transaction.TotalTransactionAmount, transaction.TransactionShortDescription ?? string.Empty)
                    {
                        TransactionHistory = transaction
                    });
                }
            }

            if (historyCells.Count == 0)
            {
                // Placeholder with no check number, the default date and a zero amount. Its
                // EmptyResult text is what IsEmptyStateVisible looks for.
                var historyCell = new TransactionHistoryCellItem(null, default, 0, string.Empty)
                {
                    EmptyResult = TransactionHistoryResources.Transaction_History_Empty_Label
                };
                historyCells.Add(historyCell);
            }

            // Newest first by PaymentDate, copied into a List<object>.
            TransactionHistoryCellCollection = historyCells.OrderByDescending(x => x.PaymentDate).ToList<object>();
            RaisePropertyChanged(() => FormattedAccountNumber);
            RaisePropertyChanged(() => BeginningPrincipalBalance);
            RaisePropertyChanged(() => TermInMonths);
            RaisePropertyChanged(() => NoteDate);

            if (_profile.IsMultiAccountUser)
            {
                SelectedAccountTransactionHistory = null;
                RaisePropertyChanged(() => IsEmptyStateVisible);
            }
            else
            {
                // Left as it was when the account's history is null. An empty history instead sets
                // the list to hold only the placeholder.
                if (UnconvertedTransactionHistory != null)
                    SelectedAccountTransactionHistory = historyCells.OrderByDescending(x => x.PaymentDate).ToList();
            }

            // Ends the busy state that Prepare started.
            IsBusy = false;
        }
        #endregion

        public string PaymentHistoryHeaderText => Resources.CommonResources.PaymentHistoryHeaderText;

        public string PrintPdfOfPayoffQuoteHistoryText => Resources.CommonResources.PrintPdfOfPayoffQuoteHistoryText;
    }
}
