/*
 * The view model runs the payments tab. It loads the user's profile into an account dropdown and
 * keeps one account selected. For that account it fetches saved payment methods and rewards,
 * builds the wallet controls and posts reward notifications for the account. The constructor
 * builds commands that read SelectedAccount only when they run, so a selection must exist by then.
 * ViewAppearing subscribes to reward updates and loads data, and ViewDisappearing unsubscribes.
 * Changing the selection or the profile re-syncs the dropdown items with the newest profile data
 * and raises the bindings that depend on them.
 */
using PrisaLix.Mobile.Core.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Enums;
using System.Threading.Tasks;
using Acr.UserDialogs;
using MvvmCross.Plugin.Messenger;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Stores;
using PrisaLix.Mobile.Core.Utils;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed partial class PaymentTypeTabViewModel : BaseRootTabViewModel
    {
        private readonly IAccountMediator _accountMediator;
        /// <summary>
        /// The view binds to this interaction to show a cancel/confirm question;
        /// ConfrimDelete_OnUserResponse takes a DialogOptionResult and acts on the wallet held in
        /// _walletToDelete.
        /// </summary>
        private readonly MvxInteraction<CancelConfirmAlertQuestion> _confirmDeleteInteraction = new MvxInteraction<CancelConfirmAlertQuestion>();
        private readonly ICurrentViewModelPresenter _currentViewModelPresenter;
        private readonly IPaymentsMediator _paymentsMediator;
        private readonly IRewardsMediator _rewardsMediator;
        private readonly IUserNotificationService _userNotificationService;
        /// <summary>
        /// Set by Messenger.Subscribe in ViewAppearing and passed to Unsubscribe in
        /// ViewDisappearing; each appearance stores a new token here.
        /// </summary>
        private MvxSubscriptionToken _rewardsUpdatedToken;

        /// <summary>
        /// The command lambdas capture this instance, not the account, so each one uses whatever
        /// account is selected at the moment it executes.
        /// </summary>
        public PaymentTypeTabViewModel(IAccountMediator accountMediator, ICurrentViewModelPresenter currentViewModelPresenter, IPaymentsMediator paymentsMediator, IRewardsMediator rewardsMediator, IUserNotificationService userNotificationService)
        {
            _userNotificationService = userNotificationService;
            _accountMediator = accountMediator;
            _currentViewModelPresenter = currentViewModelPresenter;
            _paymentsMediator = paymentsMediator;
            _rewardsMediator = rewardsMediator;

            _makeDebitPaymentCommand = new MvxAsyncCommand(MakeDebitPaymentAsync);
            // The bank and optional payment commands both open the same payment screen with the
            // selected account.
            _makeBankPaymentCommand = new MvxAsyncCommand(() => NavigationService.Navigate<MakePaymentViewModel, MakePaymentParameter>(new MakePaymentParameter(SelectedAccount)));
            _makeOptionalPaymentCommand = new MvxAsyncCommand(() => NavigationService.Navigate<MakePaymentViewModel, MakePaymentParameter>(new MakePaymentParameter(SelectedAccount)));
            _setupAutoPayCommand = new MvxAsyncCommand(async () =>
            {
                // The account's plan is read first, so an existing plan opens for editing.
                SelectedAccount.RecurringPaymentInfo = await _paymentsMediator.GetAutoPayAsync(SelectedAccount.AccountNumberString, SelectedAccount.ProductType);
                await NavigationService.Navigate<AutoPayViewModel, AutoPayParameter>(new AutoPayParameter(SelectedAccount));
            });
            // MvxCommand takes an Action, so the Task returned by Navigate is discarded rather
            // than awaited by the command.
            _goToAutoPayScheduleCommand = new MvxCommand(() => NavigationService.Navigate<AutopayScheduleListViewModel>());
            // Passes the PaymentMethods list as it stands, which is null before the first load;
            // the result parameter type is declared, but the command does not read the returned
            // result.
            _goToPaymentMethodsCommand = new MvxAsyncCommand(() => NavigationService.Navigate<PaymentMethodsViewModel, PaymentMethodsParameter, PaymentMethodsResultParameter>(new PaymentMethodsParameter(SelectedAccount, PaymentMethods, null, false, false, AnalyticsFlow.Manage)));
            // Adding passes a null wallet, while the edit command below passes the wallet from the
            // tapped row.
            _goToAddBankPaymentMethodCommand = new MvxAsyncCommand(() => GoToAddEditPaymentMethodAsync(null));
            _editPaymentMethodCommand = new MvxAsyncCommand<Wallet>(GoToAddEditPaymentMethodAsync);
        }

        /// <summary>
        /// Opens the form that adds a payment method (no wallet) or edits the wallet, then tells
        /// what was done; the tab reloads the methods when it shows again.
        /// </summary>
        private async Task GoToAddEditPaymentMethodAsync(Wallet wallet)
        {
            // The email is read null-safely, so the form still opens before the profile has
            // loaded.
            var result = await NavigationService.Navigate<AddEditPaymentMethodViewModel, AddEditPaymentParameter, AddEditPaymentResultParameter>(
                new AddEditPaymentParameter(wallet, SelectedAccount.AccountNumber, false, SelectedAccount.ProductType, _userProfile?.EmailAddress, AnalyticsFlow.AddPaymentMethod));
            // WalletAdded is checked first, so if both flags are true only the added toast shows;
            // a null result shows nothing.
            if (result?.WalletAdded == true)
            {
                ShowWalletAddedNotification();
            }
            else if (result?.WalletDeleted == true)
            {
                ShowWalletDeletedNotification();
            }
        }

        /// <summary>
        /// Built once in ViewAppearing while null; after that, UpdateDropDownItemsFromUserProfile
        /// replaces it with items carrying the newest profile data.
        /// </summary>
        private List<DropdownItem<Account>> _dropdownItems;
        private ZalvaVexCtaModel _zalvaVexCta;
        private List<Wallet> _paymentMethods;
        private DropdownItem<Account> _selectedDropdownItem;
        private UserProfileResponse _userProfile;
        private readonly OptionalPaymentControlsModel _opcModel;
        private WalletControlsModel _walletControlsModel;
        /// <summary>
        /// The wallet waiting for delete confirmation; it is written through the
        /// _unauthorizedPaymentToDelete setter and cleared after every dialog response.
        /// </summary>
        private Wallet _walletToDelete;
        private readonly IMvxAsyncCommand _makeDebitPaymentCommand;
        private readonly IMvxAsyncCommand _makeBankPaymentCommand;
        private readonly IMvxAsyncCommand _setupAutoPayCommand;
        private readonly IMvxAsyncCommand _makeOptionalPaymentCommand;
        private readonly IMvxAsyncCommand _goToPaymentMethodsCommand;
        private readonly IMvxAsyncCommand _goToAddBankPaymentMethodCommand;
        private readonly IMvxCommand _goToAutoPayScheduleCommand;
        private readonly IMvxAsyncCommand<Wallet> _editPaymentMethodCommand;
        private readonly IMvxCommand<Wallet> _editBankPaymentMethodCommand;
        private readonly IMvxCommand<Wallet> _editDebitPaymentMethodCommand;
        /// <summary>
        /// Messenger callbacks return void, so this reload runs without being awaited; it uses the
        /// current _userProfile and SelectedAccount.
        /// </summary>
        private async void OnRewardsUpdated(RewardsUpdatedMessage message)
        {
            await GetRewardsAsync();
        }

        /// <summary>
        /// With no item selected, reading this throws, which is why ViewAppearing loads payment
        /// methods and rewards only when _selectedDropdownItem is set.
        /// </summary>
        public Account SelectedAccount => _selectedDropdownItem.Data;

        public bool SelectedAccountPaysFees => SelectedAccount.PaysFees;

        /// <summary>
        /// The SelectedDropdownItem setter raises both this flag and SelectedAccountPaysFees
        /// whenever the selection changes.
        /// </summary>
        public bool ShowNoFeeForBankPayment => !SelectedAccountPaysFees;

        public bool IsEmptyState { get; }

        public bool IsWebPayDeclineState { get; }

        public bool IsPaymentServiceAvailableState { get; }

        public bool IsOnlyOtherPaymentOptionsState { get; }

        public bool IsGoodStandingState { get; }

        public bool IsDebitEligible { get; }

        public bool IsDebitOnly { get; }

        public bool IsAutoPayEligible { get; }

        public bool IsAutoPayEnrolled { get; }

        public bool ShowAutoPayMessages { get; }

        public bool ShowSetupAutoPay { get; }

        public bool ShowManageAutoPay { get; }

        /// <summary>
        /// Unlike SelectedAccount, this is null-safe and gives false when nothing is selected.
        /// </summary>
        public bool IsAPPEnrolled => _selectedDropdownItem?.Data?.AppEnroll ?? false;

        public string APPMessage => IsAPPEnrolled ? Localization.Localizer.GetString("Text_APPText") : null;

        public string EmptyStateHeaderCopy { get; }

        public string EmptyStateMessageCopy { get; }

        public List<DropdownItem<Account>> DropdownItems
        {
            get => _dropdownItems;
            set => SetProperty(ref _dropdownItems, value);
        }

        public DropdownItem<Account> SelectedDropdownItem
        {
            get => _selectedDropdownItem;
            set
            {
                // SetProperty returns false when the same item is assigned again, so reselecting
                // the current item skips every step below.
                if (SetProperty(ref _selectedDropdownItem, value))
                {
                    // The loan picked here is the one the dashboard shows next.
                    ViewModelStore.GlobalSelectedAccountNumber = value.Data.AccountNumber;
                    // Uses the PaymentMethods already loaded at this point and does nothing while
                    // that list is null.
                    ShowAccountNotifications();
                    // This replaces the items and the selection with copies built from the
                    // profile, so the two raises after it read the refreshed account.
                    UpdateDropDownItemsFromUserProfile();
                    RaisePropertyChanged(() => SelectedAccountPaysFees);
                    RaisePropertyChanged(() => ShowNoFeeForBankPayment);
                }
            }
        }

        public UserProfileResponse UserProfile
        {
            get => _userProfile;
            set
            {
                // A new profile re-syncs the dropdown, but the sync is a no-op until both the
                // items and a selection exist.
                if (SetProperty(ref _userProfile, value))
                {
                    UpdateDropDownItemsFromUserProfile();
                }
            }
        }

        public OptionalPaymentControlsModel OptionalPaymentControlsModel => _opcModel;

        public WalletControlsModel WalletControlsModel => _walletControlsModel;

        public List<Wallet> PaymentMethods
        {
            get => _paymentMethods;
            private set => SetProperty(ref _paymentMethods, value);
        }

        public ZalvaVexCtaModel ZalvaVexCta
        {
            get => _zalvaVexCta;
            set => SetProperty(ref _zalvaVexCta, value);
        }

        /// <summary>
        /// A write-only property whose assignments go through SetProperty, so changes to
        /// _walletToDelete are raised.
        /// </summary>
        private Wallet _unauthorizedPaymentToDelete
        {
            set => SetProperty(ref _walletToDelete, value);
        }

        public IMvxAsyncCommand MakeDebitPaymentCommand => _makeDebitPaymentCommand;

        public IMvxAsyncCommand MakeBankPaymentCommand => _makeBankPaymentCommand;

        public IMvxAsyncCommand SetupAutoPayCommand => _setupAutoPayCommand;

        public IMvxAsyncCommand MakeOptionalPaymentCommand => _makeOptionalPaymentCommand;

        public IMvxAsyncCommand GoToPaymentMethodsCommand => _goToPaymentMethodsCommand;

        public IMvxAsyncCommand GoToAddBankPaymentMethodCommand => _goToAddBankPaymentMethodCommand;

        public IMvxCommand GoToAutoPayScheduleCommand => _goToAutoPayScheduleCommand;

        public IMvxAsyncCommand<Wallet> EditPaymentMethodCommand => _editPaymentMethodCommand;

        public IMvxCommand<Wallet> EditBankPaymentMethodCommand => _editBankPaymentMethodCommand;

        public IMvxCommand<Wallet> EditDebitPaymentMethodCommand => _editDebitPaymentMethodCommand;

        public IMvxInteraction<CancelConfirmAlertQuestion> ConfirmDeleteInteraction => _confirmDeleteInteraction;

        protected sealed override string TitleLocalizationResource => nameof(TextResources.PaymentsTabTitle);

        /// <summary>
        /// Pairs with the Subscribe call in ViewAppearing, so reward updates are handled only while
        /// the tab is showing.
        /// </summary>
        public sealed override void ViewDisappearing()
        {
            Messenger.Unsubscribe<RewardsUpdatedMessage>(_rewardsUpdatedToken);
            base.ViewDisappearing();
        }

        /// <summary>
        /// Each item whose AccountNumber appears in the profile becomes a new item with the
        /// profile's account and title, and the other items are kept. For example, with items A1
        /// and B2, a profile holding A1 and C3, and B2 selected, the result is a new A1, the old
        /// B2, and B2 still selected.
        /// </summary>
        private void UpdateDropDownItemsFromUserProfile()
        {
            // Without all three there is nothing to match against, so the method returns before
            // touching the bindings.
            if (_userProfile?.Accounts == null || _selectedDropdownItem == null || _dropdownItems == null)
            {
                return;
            }

            var updatedDropDownItems = _dropdownItems.Select(dropdownItem =>
            {
                var account = _userProfile.Accounts.FirstOrDefault(a => a.AccountNumber == dropdownItem.Data.AccountNumber);
                return account != null
                    ? new DropdownItem<Account>(account) { Title = account.AccountSelectText }
                    : dropdownItem;
            }).ToList();

            // The selection keeps the same account number when it is still present, else it falls
            // to the first item; First() throws on an empty list.
            var updatedSelectedDropdownItem = updatedDropDownItems.FirstOrDefault(item => item.Data.AccountNumber == _selectedDropdownItem.Data.AccountNumber) ?? updatedDropDownItems.First();

            DropdownItems = updatedDropDownItems;
            // Set through the field: the SelectedDropdownItem setter would call this method again,
            // which builds new items every time, so it would never end. The raises below tell
            // the bindings.
            _selectedDropdownItem = updatedSelectedDropdownItem;
            // These raises cover the state that depends on the selection, and
            // RaiseAllPropertiesChanged then refreshes every binding on the view model.
            RaisePropertyChanged(() => SelectedAccount);
            RaisePropertyChanged(() => IsDebitEligible);
            RaisePropertyChanged(() => IsDebitOnly);
            RaisePropertyChanged(() => IsAutoPayEligible);
            RaisePropertyChanged(() => IsAutoPayEnrolled);
            RaisePropertyChanged(() => ShowAutoPayMessages);
            RaisePropertyChanged(() => ShowSetupAutoPay);
            RaisePropertyChanged(() => ShowManageAutoPay);
            RaisePropertyChanged(() => IsWebPayDeclineState);
            RaisePropertyChanged(() => IsPaymentServiceAvailableState);
            RaisePropertyChanged(() => IsOnlyOtherPaymentOptionsState);
            RaisePropertyChanged(() => IsGoodStandingState);
            RaisePropertyChanged(() => IsEmptyState);
            RaisePropertyChanged(() => EmptyStateHeaderCopy);
            RaisePropertyChanged(() => EmptyStateMessageCopy);
            RaiseAllPropertiesChanged();
        }

        public sealed override void SendAnalytics()
        {
            // The page name is sent to analytics exactly as written here.
            AnalyticsService.TrackPageViewed("Payment Tab Page");
        }

        /// <summary>
        /// Clears this account's exclusive notifications, then adds one per rewards wallet. A null
        /// PaymentMethods list returns before anything is cleared, while an empty list clears and
        /// adds nothing.
        /// </summary>
        private void ShowAccountNotifications()
        {
            var rewardsPayments = PaymentMethods?.Where(wallet => wallet.IsRewards).ToList();
            if (rewardsPayments == null)
            {
                return;
            }

            _userNotificationService.ClearAccountExclusiveNotifications(SelectedAccount.AccountNumber);

            foreach (var paymentMethod in rewardsPayments)
            {
                // The current primary rewards wallet gets a PrimaryPayNotActive notice with the
                // auto-enroll action; any other rewards wallet gets a cash-reward notice with the
                // redeem action. In both cases the wallet is attached as the action data.
                var isCurrentPrimaryRewards = paymentMethod.IsCurrentPrimaryRewards;
                var notificationInfo = new UserNotificationInfo(
                    TextResources.RewardsOrderPrimaryDisclaimerApplicableNotifMessageFormatted.FormatInvariant(paymentMethod.DescriptionSingleLine),
                    $"{(isCurrentPrimaryRewards ? TextResources.RewardsOrderCurrentPrimaryTitle : TextResources.RewardsConvertTitle).FormatInvariant(paymentMethod.DescriptionSingleLine)}...",
                    isCurrentPrimaryRewards ? UserNotificationCategory.PrimaryPayNotActive : UserNotificationCategory.CashRewardWarningNotActive,
                    _selectedDropdownItem.Data.AccountNumber,
                    new UserNotificationAction
                    {
                        Action = isCurrentPrimaryRewards ? NotificationUserActions.PrimaryPayAutoEnroll : NotificationUserActions.RedeemCashReward,
                        Data = paymentMethod
                    },
                    paymentMethod
                );

                _userNotificationService.AddNotification(notificationInfo);
            }
        }

        /// <summary>
        /// Any answer other than YES, or a response with no pending wallet, only clears the pending
        /// wallet. Otherwise the method deletes the wallet, alerts on a false status, logs, shows
        /// the toast, clears the pending wallet and reloads the methods.
        /// </summary>
        private async void ConfrimDelete_OnUserResponse(DialogOptionResult result)
        {
            if (result != DialogOptionResult.YES || _walletToDelete == null)
            {
                _unauthorizedPaymentToDelete = null;
                return;
            }

            // IsBusy stays on across the delete call and the reload, and is turned off at the end
            // of the method.
            IsBusy = true;

            var status = await _paymentsMediator.DeleteWalletAsync(SelectedAccount.AccountNumber.ToString(), _walletToDelete.WalletId, SelectedAccount.ProductType);
            await HandleServiceResponseAsync(status);

            // This reads _walletToDelete before it is cleared below; reversing that order would
            // leave nothing to check here.
            if (_walletToDelete.IsElectronicMethod)
            {
                AnalyticsService.LogEvent(AnalyticsEvents.DeleteDebitCard);
            }

            ShowWalletDeletedNotification();

            _unauthorizedPaymentToDelete = null;

            // Methods reload only while the data store holds a non-empty token.
            if (IsAuthenticated)
            {
                await GetPaymentMethodsAsync();
            }

            IsBusy = false;
        }

        /// <summary>
        /// The tab loads the profile's accounts, selects the one the dashboard shows (else the
        /// first, as the data store gives it) and loads its payment methods; reward updates are
        /// followed while it shows.
        /// </summary>
        public sealed override async void ViewAppearing()
        {
            base.ViewAppearing();
            // Paired with Unsubscribe in ViewDisappearing.
            _rewardsUpdatedToken = Messenger.Subscribe<RewardsUpdatedMessage>(OnRewardsUpdated);
            // The profile is fetched again on every appearance, so the UserProfile setter below
            // can refresh the dropdown with current data.
            var profile = await _accountMediator.GetProfileAsync();
            // Items are built only on the first appearance; on later ones the UserProfile
            // assignment re-syncs the existing items instead.
            if (_dropdownItems == null)
            {
                DropdownItems = profile?.Accounts?.Select(account => new DropdownItem<Account>(account) { Title = account.AccountSelectText }).ToList();
            }
            var account = Mvx.IoCProvider.Resolve<IDataStore>().GetAccount();
            // The match is made by AccountNumber against the account the data store holds.
            SelectedDropdownItem = _dropdownItems?.FirstOrDefault(item => item.Data.AccountNumber == account?.AccountNumber);

            // Assigned after the selection, so the sync started by the setter finds both the items
            // and a selected item.
            UserProfile = profile;
            if (_selectedDropdownItem != null)
            {
                // Payment methods load before rewards, one after the other.
                await GetPaymentMethodsAsync();
                await GetRewardsAsync();
            }
        }

        /// <summary>
        /// The token check reads the data store every time it is evaluated, so it reflects the
        /// current token.
        /// </summary>
        private bool IsAuthenticated => !string.IsNullOrEmpty(Mvx.IoCProvider.Resolve<IDataStore>().GetToken());

        private async Task GetPaymentMethodsAsync()
        {
            // The wallets for the selected account replace PaymentMethods, and the controls model
            // below is rebuilt from them.
            PaymentMethods = await _paymentsMediator.GetWalletAsync(SelectedAccount.AccountNumberString, SelectedAccount.ProductType);
            // A new model is created on each load; it is assigned to the backing field, so the
            // raise below is what updates the binding.
            _walletControlsModel = new WalletControlsModel(NavigationService, SelectedAccount, PaymentMethods)
            {
                // The two saved methods fill the wallet slots, each edited from its own row.
                FirstWallet = { Value = PaymentMethods?.ElementAtOrDefault(0) },
                SecondWallet = { Value = PaymentMethods?.ElementAtOrDefault(1) },
                GoToPaymentMethodsCommand = GoToPaymentMethodsCommand,
                GoToAddPaymentCommand = GoToAddBankPaymentMethodCommand,
                EditPaymentMethodCommand = EditPaymentMethodCommand
            };
            RaisePropertyChanged(() => WalletControlsModel);
            // Runs after the list is set, so the reward notifications reflect the wallets just
            // loaded.
            ShowAccountNotifications();
        }

        /// <summary>
        /// A debit payment is made on the NextGen site: once the fee notice is accepted, its page
        /// opens with the request the server signed.
        /// </summary>
        private async Task MakeDebitPaymentAsync()
        {
            // The notice gets the account's fee flag; if the user declines, no debit info is
            // requested and no page opens.
            if (!await NavigationService.ShowWesternUnionNotice(SelectedAccountPaysFees, false))
            {
                return;
            }

            // The page type asks for the submit-payment page; the result is passed as-is to the
            // website screen together with the account state.
            var debitDetails = await _paymentsMediator.GetNextGenDebitInfo(SelectedAccount, _userProfile?.EmailAddress, Enums.DebitPageType.SubmitPayment);
            await NavigationService.Navigate<NextGenDebitWebsiteViewModel, NextGenSpeedpayWebsiteParameter>(
                new NextGenSpeedpayWebsiteParameter(Constants.TextConstants.PageTitles_DebitPayment, debitDetails) { AccountState = SelectedAccount.AccountState });
        }

        private async Task GetRewardsAsync()
        {
            // A null rewards result clears the call-to-action, so any earlier button is removed.
            var rewards = await _rewardsMediator.GetRewards(_userProfile);
            ZalvaVexCta = rewards == null ? null : new ZalvaVexCtaModel(rewards, SelectedAccount, ZalvaVexCtaModel.ZalvaVexCtaDisplayType.Button);
        }

        /// <summary>
        /// A failed call is told to the user.
        /// </summary>
        private async Task HandleServiceResponseAsync(bool status)
        {
            // A true status does nothing; a false one shows the generic unknown-error alert.
            if (!status)
            {
                await UserDialogs.Instance.AlertAsync(GlobalExceptionLocalization.ErrorUnknownMessage);
            }
        }

        private void ShowWalletDeletedNotification()
        {
            // The toast has an empty first text and the payment-deleted message with its category.
            var notification = new UserNotificationInfo(
                string.Empty,
                TextResources.PaymentDeletedToast,
                UserNotificationCategory.PaymentMethodDeleted
            );

            _userNotificationService.AddNotification(notification);
        }

        private void ShowWalletAddedNotification()
        {
            // Built with the added-toast text and then handed to the same notification service as
            // the delete toast.
            var notification = new UserNotificationInfo(
                string.Empty,
                TextResources.PaymentAddedToast,
                UserNotificationCategory.PaymentMethodDeleted
            );

            _userNotificationService.AddNotification(notification);
        }
    }
}
