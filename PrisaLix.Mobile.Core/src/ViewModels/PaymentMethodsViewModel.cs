/*
 * Shows an account's saved payment wallets in groups and lets the user delete one, rename one, add
 * one, make one primary, or pick one to hand back to the caller. Prepare copies the navigation
 * parameter into private fields and calls LoadData. LoadData may fetch wallets through the
 * mediator, may build a bank-payment entry depending on feature settings, the account role and
 * available new cash, and then rebuilds GroupedPaymentMethods. Delete, primary change, add and
 * rename each go through a dialog or the add/edit form, then either prune the current groups
 * through SetPaymentMethods or reload through LoadData. _paymentMethods is the flat source that
 * every group is built from; BindingWallet, InitialWallet and WalletSelectedByUser track the
 * list's selection so it can be reset after a primary change.
 */
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Models;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Each wallet placed in a group is passed this instance through WithAction, and the bank entry
    /// carries AddPaymentMethodCommand.
    /// </summary>
    public sealed class PaymentMethodsViewModel : BaseViewModel<PaymentMethodsParameter, PaymentMethodsResultParameter>, IAddWalletActionHandler, Api.Models.Response.IEditWalletActionHandler
    {
        #region member variables
        /// <summary>
        /// Used for fetching wallets, deleting a wallet, sending the new wallet order and reading
        /// available payment amounts.
        /// </summary>
        private readonly IPaymentsMediator _paymentsMediator;
        private readonly ITimeService _timeService;

        public PaymentMethodsViewModel(IPaymentsMediator paymentsMediator, ITimeService timeService)
        {
            _paymentsMediator = paymentsMediator;
            _timeService = timeService;
            // The add entry (and the empty state's button) opens the form once the bank checks pass.
            addPaymentMethodCommand = new MvxAsyncCommand<PaymentMethodListGroup>(async group =>
            {
                // OnAddPaymentMethodButtonPress shows an error and returns false when the bank
                // entry of a NextGen account has no new cash, so the form is not opened in that
                // case.
                if (await OnAddPaymentMethodButtonPress(group))
                    await GoToAddWallet(group);
            });
            // A wallet's edit button renames it in the form; a group's add button (no wallet) falls
            // back to the add command in the list's source.
            editPaymentMethodCommand = new MvxAsyncCommand<Wallet>(OnWalletNicknameEdition, wallet => wallet != null);
        }

        /// <summary>
        /// Holds the wallet between OnDelete raising the confirmation and the user's answer. It is
        /// cleared in the finally blocks of DeleteConfirmedPaymentMethod and OnPrimaryUpdate.
        /// </summary>
        private Wallet _unauthorizedPaymentToDelete;
        private IMvxAsyncCommand<PaymentMethodListGroup> addPaymentMethodCommand;
        private IMvxAsyncCommand<Wallet> editPaymentMethodCommand;
        /// <summary>
        /// The view subscribes to this to show the delete confirmation. Each raised question
        /// carries ConfrimDelete_OnUserResponse as its callback.
        /// </summary>
        private MvxInteraction<CancelConfirmAlertQuestion> _confirmDeleteInteraction = new MvxInteraction<CancelConfirmAlertQuestion>();
        /// <summary>
        /// Flat list the three wallet groups are built from. It stays null when the caller passed
        /// none and no fetch happened.
        /// </summary>
        private List<Wallet> _paymentMethods;
        private PaymentMethodListGroup _bankPaymentMethods;
        private MvxObservableCollection<PaymentMethodListGroup> _groupedPaymentMethods;
        /// <summary>
        /// While this is false, OnMakePrimary returns true at once without asking anything.
        /// RestoreInitialSelectedWallet sets it back to false.
        /// </summary>
        private bool _walletSelectedByUser;
        private Wallet _bindingWallet;
        private Wallet _initialWallet;
        #endregion

        #region public variables
        /// <summary>
        /// This setter, like every other property setter here except GroupedPaymentMethods, stores
        /// the value without raising PropertyChanged.
        /// </summary>
        public IMvxAsyncCommand<PaymentMethodListGroup> AddPaymentMethodCommand
        {
            get => addPaymentMethodCommand;
            set
            {
                if (value == addPaymentMethodCommand)
                    return;

                addPaymentMethodCommand = value;
            }
        }
        public IMvxAsyncCommand<Wallet> EditPaymentMethodCommand
        {
            get => editPaymentMethodCommand;
            set
            {
                if (value == editPaymentMethodCommand)
                    return;

                editPaymentMethodCommand = value;
            }
        }

        public IMvxInteraction<CancelConfirmAlertQuestion> ConfirmDeleteInteraction => _confirmDeleteInteraction;

        public List<Wallet> PaymentMethods
        {
            get => _paymentMethods;
            set
            {
                // The early return applies only when both the old and new values are null; any
                // other value, including the same list, is stored again.
                if (value == null && _paymentMethods == null)
                    return;

                _paymentMethods = value;
            }
        }

        public PaymentMethodListGroup BankPaymentMethods
        {
            get => _bankPaymentMethods;
            set
            {
                if (value == _bankPaymentMethods)
                    return;

                _bankPaymentMethods = value;
            }
        }

        public MvxObservableCollection<PaymentMethodListGroup> GroupedPaymentMethods
        {
            get => _groupedPaymentMethods;
            set
            {
                if (value == _groupedPaymentMethods)
                    return;

                _groupedPaymentMethods = value;
                // The list shows the groups anew after every load.
                RaisePropertyChanged();
            }
        }

        public bool WalletSelectedByUser
        {
            get => _walletSelectedByUser;
            set
            {
                if (value == _walletSelectedByUser)
                    return;

                _walletSelectedByUser = value;
            }
        }

        public Wallet BindingWallet
        {
            get => _bindingWallet;
            set
            {
                // The early return needs both an unchanged value and WalletSelectedByUser set to
                // true; in every other case the field is written.
                if (value == _bindingWallet && WalletSelectedByUser)
                    return;

                _bindingWallet = value;
            }
        }

        public Wallet InitialWallet
        {
            get => _initialWallet;
            set
            {
                if (value == _initialWallet)
                    return;

                _initialWallet = value;
            }
        }

        /// <summary>
        /// The empty state shows only when there are no debit methods, including when the list was
        /// never loaded, and no bank entry exists.
        /// </summary>
        /// <summary>
        /// ConstVariables.YES or NO: the Speedpay logo and its disclaimer are hidden, as no
        /// Speedpay promotion runs in the app (as on the review screen).
        /// </summary>
        public string HideSpeedpayUponInitialization => ConstVariables.YES;

        /// <summary>
        /// When PaymentMethods is null, the ?. chain yields null and ?? true turns it into true; an
        /// empty list gives !false, which is also true. SetPaymentMethods raises a change for this
        /// property each time it removes a wallet from a group.
        /// </summary>
        public bool IsEmptyStateVisible => (!PaymentMethods?.Any() ?? true) && BankPaymentMethods == null;

        #endregion
        /// <summary>
        /// These fields are set only in Prepare. Loads, deletes, ordering updates and the add/edit
        /// navigation all read them.
        /// </summary>
        private Account AccountData;
        private long AccountNumber;
        private string EmailAddress;
        private ProductType ProductType;
        private bool ShowDebitPaymentMethods;
        private bool ReturnUponSelection;
        private bool MustSaveForLater;
        private AnalyticsFlow? _analyticsFlow;
        /// <summary>
        /// Looked up again on every access from ViewModelStateAnalyticsManager, keyed by this
        /// instance.
        /// </summary>
        private AnalyticsState _analyticsState => ViewModelStateAnalyticsManager.GetContent(this);

        /// <summary>
        /// Every field is copied before LoadData runs, because LoadData reads the account, the
        /// product and the flags.
        /// </summary>
        public sealed override async void Prepare(PaymentMethodsParameter parameter)
        {
            AccountData = parameter.SelectedAccount;
            AccountNumber = parameter.AccountNumber;
            EmailAddress = parameter.EmailAddress;
            ProductType = parameter.ProductType;
            ShowDebitPaymentMethods = parameter.ShowDebitPaymentMethods;
            PaymentMethods = parameter.PaymentMethods;
            ReturnUponSelection = parameter.ReturnUponSelection;
            MustSaveForLater = parameter.MustSaveForLater;
            _analyticsFlow = parameter.AnalyticsFlow;
            // The caller's current wallet is the one the list starts on (and that a tap replaces).
            BindingWallet = InitialWallet = parameter.SelectedWallet;
            await LoadData();
        }

        protected sealed override string TitleLocalizationResource => "paymentMethodsTitle";

        /// <summary>
        /// Hybrid products add a "hybrid" tag. A null flow and the Manage flow both fall to the
        /// default branch and are tracked under the Manage tab.
        /// </summary>
        public sealed override void SendAnalytics()
        {
            var analyticsMetadata = new List<string>();

            if (ProductType == ProductType.Hybrid)
                analyticsMetadata.Add("hybrid");

            switch (_analyticsFlow)
            {
                case AnalyticsFlow.InsurancePayment:
                    AnalyticsManager.TrackCurrentState(NewTabs.InsurancePayment, ViewModelConstants.ManageWallets, analyticsMetadata);
                    break;
                case AnalyticsFlow.PaymentOptions:
                    AnalyticsManager.TrackCurrentState(NewTabs.MakePayment, ViewModelConstants.ManageWallets, analyticsMetadata);
                    break;
                case AnalyticsFlow.Manage:
                default:
                    AnalyticsManager.TrackCurrentState(ViewModelConstants.Manage, ViewModelConstants.ManageWallets, analyticsMetadata);
                    break;
            }
            // After the page view is tracked, this instance's analytics state is reset to Loading.
            ViewModelStateAnalyticsManager.SetContent(this, AnalyticsState.Loading);
        }

        /// <summary>
        /// Sets the state to Loading and ends with DataLoaded. Any exception raised in the block is
        /// wrapped and passed to HandleLoadingException, which sets the state to Error and shows an
        /// error dialog.
        /// </summary>
        private async Task LoadData()
        {
            ViewModelState = LoadingState.Loading;
            try
            {
                // A list handed over by the caller is shown as it is on the first load; every
                // reload (after an add, rename or delete) asks the server again.
                if (ShowDebitPaymentMethods || GroupedPaymentMethods != null)
                {
                    var payments = await _paymentsMediator.GetWalletAsync(AccountNumber.ToString(), ProductType);

                    SetPaymentMethods(payments);
                }

                // Parsing ignores case. A null or unknown role code gives UserRole.None, and only
                // a role that includes the Joint flag leaves out the bank entry.
                var userRole = Enum.TryParse(AccountData?.RoleCode, true, out UserRole role) ? role : UserRole.None;

                // When this test fails, BankPaymentMethods is not reset and keeps whatever value
                // it had before.
                if (await FeatureSettings.LexisNexisBankFlowEnabled && !userRole.HasFlag(UserRole.Joint))
                {
                    // The bank group holds no wallets. It carries the add command, so a tap goes
                    // through the same checks and form as any other add.
                    var paymentToAdd = new PaymentMethodListGroup(
                        "paymentMethodBankPaymentTitle".Translate(),
                        "paymentMethodBankPaymentDescription".Translate(),
                        command: AddPaymentMethodCommand
                    );

                    if (await FeatureSettings.BankPaymentForNGConfigsEnabled)
                    {
                        // A NextGen account whose allocation has no new cash gets the disabled
                        // text, and its Command is cleared so it no longer holds the add command.
                        if (ProductType == ProductType.NextGen && !AccountData.AllocationDetails.NewCash)
                        {
                            paymentToAdd.DisabledText = "paymentMethodNotAvailableToLoanCurrentlyDescription".Translate();
                            paymentToAdd.Command = null;
                        }
                        else if (ProductType == ProductType.NextGen)
                        {
                            var amounts = await _paymentsMediator.GetAvailablePaymentAmounts(new PaymentFormRequest
                            {
                                Email = EmailAddress,
                                ProductType = ProductType
                            });
                            // Null amounts count as 0. For example, options of 0, null and 25.50
                            // give 25.50 and leave the entry enabled, while all-null or all-zero
                            // options give 0 and disable it. Max throws on an empty Options, and
                            // that exception lands in the catch.
                            decimal availableNewCash = amounts.Options.Max(a => a.Amount ?? 0);

                            if (availableNewCash <= 0)
                            {
                                paymentToAdd.DisabledText = "paymentMethodNotAvailableToLoanCurrentlyDescription".Translate();
                                paymentToAdd.Command = null;
                            }
                        }
                    }

                    BankPaymentMethods = paymentToAdd;
                }

                List<PaymentMethodListGroup> paymentMethodListGroups = new List<PaymentMethodListGroup>();

                // Groups are ordered term-loan wallets, then EFT wallets, then all others, then
                // the bank entry. A wallet flagged as both term-loan and EFT appears in both of
                // the first two groups. When _paymentMethods is null, Wallets is null, the Count
                // test yields null rather than 0, and the group is kept until the TotalWallets
                // filter below.
                PaymentMethodListGroup termLoanMethodsGroup = new PaymentMethodListGroup("", "", _paymentMethods?.Where(o => o.IsTermLoanWallet)?.Select(i => i.WithAction(this))?.ToList());
                if (termLoanMethodsGroup.Wallets?.Count == 0)
                {
                    termLoanMethodsGroup = null;
                }
                // A group that was set to null is still added here; the filter before
                // GroupedPaymentMethods is assigned drops it.
                paymentMethodListGroups.Add(termLoanMethodsGroup);

                PaymentMethodListGroup eftWalletMethodsGroup = new PaymentMethodListGroup("", "", _paymentMethods?.Where(o => o.IsEFTWallet)?.Select(i => i.WithAction(this))?.ToList());
                if (eftWalletMethodsGroup.Wallets?.Count == 0)
                {
                    eftWalletMethodsGroup = null;
                }
                paymentMethodListGroups.Add(eftWalletMethodsGroup);

                PaymentMethodListGroup paymentMethodsGroup = new PaymentMethodListGroup("", "", _paymentMethods?.Where(i => !(i.IsTermLoanWallet || i.IsEFTWallet))?.Select(i => i.WithAction(this))?.ToList());
                if (paymentMethodsGroup.Wallets?.Count == 0)
                {
                    paymentMethodsGroup = null;
                }
                paymentMethodListGroups.Add(paymentMethodsGroup);

                // BankPaymentMethods may be null here, and the same filter removes it.
                paymentMethodListGroups.Add(BankPaymentMethods);
                // A new collection is built on every load, so the reference always changes and the
                // setter raises PropertyChanged.
                GroupedPaymentMethods = paymentMethodListGroups.Where(d => d != null && d.TotalWallets > 0).ToMvxObservableCollection();
                ViewModelState = LoadingState.DataLoaded;
            }
            catch (Exception exception)
            {
                await HandleLoadingException(ViewModelLoadType.Initial, new InterfaceException("Failed to load payment methods", exception));
            }
        }

        /// <summary>
        /// Removes the wallet from a copy of the list, deletes it on the server, and clears the
        /// cached wallet list and the cached available amounts. It then prunes the existing groups
        /// in place through SetPaymentMethods instead of reloading. The loading overlay and the
        /// pending-delete field are cleared whatever the outcome.
        /// </summary>
        private async Task DeleteConfirmedPaymentMethod(Wallet wallet)
        {
            // Working on a copy leaves PaymentMethods untouched until the server call succeeds and
            // SetPaymentMethods replaces it.
            var newList = _paymentMethods?.ToList();
            var removedItem = newList.FirstOrDefault(i => i.WalletId == wallet.WalletId);
            // RemoveAll matches by WalletId, so every entry with that id is dropped, including
            // duplicates.
            newList.RemoveAll(i => i.WalletId == removedItem.WalletId);
            DialogManager.ShowLoading("loading");

            try
            {
                await _paymentsMediator.DeleteWalletAsync(AccountNumber.ToString(), removedItem.WalletId, ProductType);
                AnalyticsManager.TrackAction($"{ViewModelConstants.ManageWalletsDeletionFormat} {ViewModelConstants.Submit}");
                // Both keys include the product type, and the amounts key also includes the
                // account number. Clearing them makes the next wallet fetch and the next new-cash
                // check go back to the server.
                WebCacheManager.BustCache<Wallet[]>($"{ProductType}_paymentmethods");
                WebCacheManager.BustCache<GetAvailablePaymentAmountsResponse>($"{ProductType}_{AccountNumber}_availableamounts");
                try
                {
                    // GetPaymentMethodsIfNeeded returns _paymentMethods whenever it has entries,
                    // so this usually repeats the first removal. Any failure here is swallowed,
                    // and the list already lacks the wallet.
                    removedItem = (await GetPaymentMethodsIfNeeded()).FirstOrDefault(i => i.WalletId == wallet.WalletId);
                    newList.RemoveAll(i => i.WalletId == removedItem.WalletId);
                } catch(Exception) { }

                SetPaymentMethods(newList);
            }
            catch (Exception exception)
            {
                // On failure SetPaymentMethods is never reached, so the list and groups still show
                // the wallet.
                await HandleLoadingException(ViewModelLoadType.Initial, new InterfaceException("Failed to submit deletion of selected wallet", exception));
            }
            finally
            {
                _unauthorizedPaymentToDelete = null;
                DialogManager.HideLoading();
            }
        }

        /// <summary>
        /// Only removes wallets. Each group that has wallets loses those whose WalletId is missing
        /// from the new list, and each removal raises IsEmptyStateVisible; wallets new to the list
        /// appear only after LoadData. The first wallet is then marked primary when none is.
        /// </summary>
        private void SetPaymentMethods(List<Wallet> newList)
        {
            PaymentMethods = newList;
            GroupedPaymentMethods.Where(_ => _.Wallets != null).ToList().ForEach(item => item.Wallets.CollectionViewModelRemoveWhere(wallet => !PaymentMethods.Any(element => element.WalletId == wallet.WalletId), item1 => RaisePropertyChanged(() => IsEmptyStateVisible)));
            SetPrimaryWallets(PaymentMethods);
        }

        /// <summary>
        /// A primary wallet is rejected with an error dialog and a tracked failure. Any other
        /// wallet is stored and a confirmation is raised, and the deletion runs only if the user
        /// confirms.
        /// </summary>
        public async void OnDelete(Wallet wallet)
        {
            _analyticsState.ExecuteUserInteraction(ClickRules.OtherClicks);
            AnalyticsManager.TrackAction($"{ViewModelConstants.ManageWalletsDeletionFormat} {ViewModelConstants.Attempt}");
            if (wallet.IsPrimary)
            {
                AnalyticsManager.TrackAction($"{ViewModelConstants.ManageWalletsDeletionFormat} {ViewModelConstants.Failed}");
                await DialogManager.CreateSimpleDialog("errorTitle", "paymentMethodSetPrimaryForDelete");
                return;
            }

            _unauthorizedPaymentToDelete = wallet;
            _confirmDeleteInteraction.Raise(new CancelConfirmAlertQuestion("confirmTitle", "paymentMethodWalletDelete", "confirm", ConfrimDelete_OnUserResponse));
        }

        /// <summary>
        /// Any answer other than CONFIRM leaves _unauthorizedPaymentToDelete set until the next
        /// delete or primary update replaces or clears it.
        /// </summary>
        private async void ConfrimDelete_OnUserResponse(DialogOptionResult result)
        {
            switch (result)
            {
                case DialogOptionResult.CONFIRM:
                    await DeleteConfirmedPaymentMethod(_unauthorizedPaymentToDelete);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// EFT wallets cannot be made primary, and a wallet that is already primary is refused;
        /// each case shows its own error dialog.
        /// </summary>
        private async Task OnPrimaryUpdate(Wallet wallet)
        {
            if (wallet.IsPrimary || wallet.IsEFTWallet)
            {
                await DialogManager
                    .CreateSimpleDialog("errorTitle", wallet.IsEFTWallet ? "paymentMethodEFTWalletSetPrimaryError" : "paymentMethodsAlreadyPrimary");

                return;
            }

            try
            {
                var wallets = (await GetPaymentMethodsIfNeeded()).ToList();
                var currentPrimary = wallets.FirstOrDefault(i => i.IsPrimary);

                // currentPrimary is null when no wallet is primary, and the comparison then throws
                // into the catch. Within the same kind, the old primary is sent second to last and
                // the new primary last. Both local IsPrimary flags are changed before the server
                // call. If that call fails, the local flags stay changed until the next load.
                if (currentPrimary.IsTermLoanWallet == wallet.IsTermLoanWallet)
                {
                    currentPrimary.IsPrimary = false;
                    wallet.IsPrimary = true;
                    // Example with wallets A (current primary), B, C and D of the same kind, and C
                    // chosen: the tokens sent are B, D, A, C.
                    IEnumerable<string> tokens = wallets
                        .Where(w =>
                            w.WalletId != wallet.WalletId && w.WalletId != currentPrimary.WalletId &&
                            w.IsTermLoanWallet == wallet.IsTermLoanWallet && w.IsEFTWallet == wallet.IsEFTWallet)
                        .Select(w => w.WalletId)
                        .Concat(new[] {currentPrimary.WalletId, wallet.WalletId});

                    await _paymentsMediator.UpdatePaymentMethodOrdering(ProductType, AccountNumber, tokens);
                }
                else
                {
                    // Here the chosen wallet differs in kind from the current primary, and no
                    // local IsPrimary flag is changed. Example with term-loan wallets T1, T2 and
                    // T3 and T2 chosen: the tokens sent are T1, T3, T2.
                    IEnumerable<string> tokens = wallets
                        .Where(w =>
                            w.WalletId != wallet.WalletId && w.IsTermLoanWallet == wallet.IsTermLoanWallet &&
                            w.IsEFTWallet == wallet.IsEFTWallet)
                        .Select(w => w.WalletId)
                        .Concat(new[] {wallet.WalletId});

                    await _paymentsMediator.UpdatePaymentMethodOrdering(ProductType, AccountNumber, tokens);
                }

                AnalyticsManager.TrackAction($"{ViewModelConstants.ManageWalletsPrimaryWalletSwitch} {ViewModelConstants.Submit}");
                // Only the wallet-list cache is cleared, so the reload that follows can read the
                // new order from the server.
                WebCacheManager.BustCache<Wallet[]>($"{ProductType}_paymentmethods");

                await LoadData();
            }
            catch (Exception exception)
            {
                await HandleLoadingException(ViewModelLoadType.Initial, new InterfaceException("Failed to update primary wallets", exception));
            }
            finally
            {
                // Runs after both success and failure, putting the list back on the caller's
                // wallet and clearing the user-selection flag.
                _unauthorizedPaymentToDelete = null;
                RestoreInitialSelectedWallet();
            }
        }

        /// <summary>
        /// CONFIRM runs the primary update. Cancel or any other answer puts the selection back.
        /// Returns false only when something inside the try throws, after the error dialog is
        /// shown.
        /// </summary>
        public async Task<bool> OnMakePrimary(Wallet wallet)
        {
            _analyticsState.ExecuteUserInteraction(ClickRules.OtherClicks);
            if (!WalletSelectedByUser) return true;
            AnalyticsManager.TrackAction($"{ViewModelConstants.ManageWalletsPrimaryWalletSwitch} {ViewModelConstants.Attempt}");
            try
            {
                var response = await DialogManager.CreateDialogWithTitle(
                    titleText: "confirmTitle",
                    messageText: "markAsPrimaryPaymentMethodConfirmationMessage",
                    positiveAnswerInput: "confirm",
                    negativeAnswerInput: "cancel");
                switch (response)
                {
                    case DialogOptionResult.CONFIRM:
                        await OnPrimaryUpdate(wallet);
                        AnalyticsManager.TrackAction($"{ViewModelConstants.ManageWalletsPrimaryWalletSwitch} {ViewModelConstants.Success}");
                        break;
                    case DialogOptionResult.CANCEL:
                        RestoreInitialSelectedWallet();
                        break;
                    default:
                        RestoreInitialSelectedWallet();
                        break;
                }
                return true;
            }
            catch (Exception e)
            {
                await HandleLoadingException(ViewModelLoadType.Initial, e);
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the user confirms the edit dialog.
        /// </summary>
        public async Task<bool> OnWalletEdition(Wallet wallet)
        {
            _analyticsState.ExecuteUserInteraction();
            return (await DialogManager.CreateDialogWithTitle(
                titleText: "confirmTitle",
                messageText: "confirmEditPaymentMethod",
                positiveAnswerInput: "confirm",
                negativeAnswerInput: "cancel")) == DialogOptionResult.CONFIRM;
        }

        /// <summary>
        /// A list with at least one wallet is returned as it is. A null or empty list leads to a
        /// server fetch, and the fetched result is not stored.
        /// </summary>
        private async Task<IEnumerable<Wallet>> GetPaymentMethodsIfNeeded()
        {
            if (_paymentMethods?.Any() == true)
            {
                return _paymentMethods;
            }

            return await _paymentsMediator.GetWalletAsync(AccountNumber.ToString(), ProductType);
        }

        /// <summary>
        /// Puts the selection back on the caller's wallet and clears the user-selection flag, so
        /// the next OnMakePrimary returns at once.
        /// </summary>
        private void RestoreInitialSelectedWallet()
        {
            BindingWallet = InitialWallet;
            WalletSelectedByUser = false;
        }

        public async Task<bool> OnAddPaymentMethodButtonPress(PaymentMethodListGroup group)
        {

            _analyticsState.ExecuteUserInteraction();
            // Only the bank entry of a NextGen account, with the bank-payment setting on, is
            // checked again at tap time, using the same new-cash tests as LoadData. Every other
            // group passes straight through.
            if (group == BankPaymentMethods && await FeatureSettings.BankPaymentForNGConfigsEnabled && ProductType == ProductType.NextGen)
            {
                if (!AccountData.AllocationDetails.NewCash)
                {
                    await DialogManager.CreateSimpleDialog("errorTitle", "paymentMethodNotAvailableToLoanCurrentlyDescription");
                    return false;
                }

                var amounts = await _paymentsMediator.GetAvailablePaymentAmounts(new PaymentFormRequest
                {
                    Email = EmailAddress,
                    ProductType = ProductType
                });
                decimal availableNewCash = amounts.Options.Max(a => a.Amount ?? 0);

                if (availableNewCash <= 0)
                {
                    await DialogManager.CreateSimpleDialog("errorTitle", "paymentMethodNotAvailableToLoanCurrentlyDescription");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Opens the form for a new payment method; the list reloads once one was added.
        /// </summary>
        public async Task GoToAddWallet(PaymentMethodListGroup group)
        {
            // A null wallet opens the form for adding. The rest of the context is passed along so
            // the form can work with the same account and list.
            var addEditWalletResult = await NavigationService.Navigate<AddEditPaymentMethodViewModel, AddEditPaymentParameter, AddEditPaymentResultParameter>(
                new AddEditPaymentParameter(null, AccountData, ProductType, PaymentMethods, AccountNumber,
                    EmailAddress, ShowDebitPaymentMethods, MustSaveForLater, _analyticsFlow ?? AnalyticsFlow.Manage));

            // A null result or one without Success leaves the list as it is.
            if (addEditWalletResult?.Success == true)
            {
                await LoadData();
            }
        }

        public async Task<bool> OnWalletNicknameEdition(Wallet wallet)
        {
            _analyticsState.ExecuteUserInteraction();
            // Passing the wallet opens the same form for editing that wallet.
            var addEditWalletResult = await NavigationService.Navigate<AddEditPaymentMethodViewModel, AddEditPaymentParameter, AddEditPaymentResultParameter>(
                new AddEditPaymentParameter(wallet, AccountData, ProductType, PaymentMethods, AccountNumber,
                    EmailAddress, ShowDebitPaymentMethods, MustSaveForLater, _analyticsFlow ?? AnalyticsFlow.Manage));

            if (addEditWalletResult?.Success == true)
            {
                // The success dialog appears only when the form reports WalletUpdated; the reload
                // below runs for any successful result.
                if (addEditWalletResult.WalletUpdated)
                {
                    await DialogManager.CreateSimpleDialog(
                          "paymentMethodEditWalletNicknameSuccessTitle",
                          "paymentMethodEditWalletNicknameSuccessMessage"
                    );
                }
                // The list is reloaded only after a successful rename or delete, which brings the
                // new nickname into the groups or drops the wallet.
                await LoadData();
            }

            // Always returns true, whether or not the form reported success.
            return true;
        }

        /// <summary>
        /// Both overloads only forward to UserInteractionAnalyticsManager.RecordClick.
        /// </summary>
        public void TrackTap(string currentContent) => UserInteractionAnalyticsManager.RecordClick(currentContent);

        public void TrackTap(string currentContent, UserInteractionCtaType contentTypeTapped, bool trackAndRepeat = false) =>
            UserInteractionAnalyticsManager.RecordClick(currentContent, contentTypeTapped, trackAndRepeat);

        /// <summary>
        /// Returns true without changes when no wallet is bound. A null wallet falls back to the
        /// current primary, and when there is none it also returns true. With ReturnUponSelection
        /// the screen closes with the chosen wallet; otherwise the method returns false.
        /// </summary>
        public async Task<bool> OnWalletPress(Wallet wallet)
        {
            _analyticsState.ExecuteUserInteraction();
            if (BindingWallet == null)
                return true;

            var selectedWallet = wallet ??
                                _paymentMethods?.FirstOrDefault(i => i.IsPrimary);

            if (selectedWallet == null)
                return true;

            selectedWallet.IsPrimary = !selectedWallet.IsPrimary;

            if (ReturnUponSelection)
            {
                var result = new PaymentMethodsResultParameter(PaymentMethods, selectedWallet);
                await NavigationService.Close(this, result);
                return true;
            }

            return false;
        }
        /// <summary>
        /// Closes with the given wallet whether or not ReturnUponSelection is set, and tracks it as
        /// a primary-switch attempt.
        /// </summary>
        public async Task OnWalletUpdate(Wallet wallet)
        {
            _analyticsState.ExecuteUserInteraction(ClickRules.OtherClicks);
            AnalyticsManager.TrackAction($"{ViewModelConstants.ManageWalletsPrimaryWalletSwitch} {ViewModelConstants.Attempt}");

            await NavigationService.Close(this, new PaymentMethodsResultParameter(PaymentMethods, wallet));
        }

        /// <summary>
        /// Moves from Loading to DataLoaded or Error. It is set by LoadData and
        /// HandleLoadingException.
        /// </summary>
        public LoadingState ViewModelState { get; private set; }

        /// <summary>
        /// The first wallet is the primary one while none is marked.
        /// </summary>
        private void SetPrimaryWallets(List<Wallet> wallets)
        {
            // Example: wallets [A, B] with neither primary makes A primary. A null or empty list
            // is left as it is, and the flag is only changed locally; nothing is sent to the
            // server.
            if (wallets?.Count > 0 && !wallets.Any(w => w.IsPrimary))
            {
                wallets[0].IsPrimary = true;
            }
        }

        /// <summary>
        /// Marks the load as failed and tells the user why.
        /// </summary>
        private Task HandleLoadingException(ViewModelLoadType loadType, Exception exception)
        {
            // Load, delete and primary-update failures all come here. The state becomes Error
            // before the dialog is awaited.
            ViewModelState = LoadingState.Error;
            return DialogManager.CreateSimpleDialog("errorTitle", exception.Message);
        }
    }
}
