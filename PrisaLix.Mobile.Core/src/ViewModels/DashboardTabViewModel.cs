/*
 * Runs the home dashboard tab. It shows a carousel with one card per account from the profile in
 * the resolved IDataStore, and the selected card drives the notice, rewards button, paperless
 * promo and eligibility values. Prepare builds the cards and picks the first selection, and
 * Initialize starts the feedback service for eligible users. ViewAppearing reloads an empty
 * profile and fetches rewards and the refund, while ViewAppeared applies one-shot card updates
 * taken from its navigation parameter. The selected account is shared with other screens through
 * ViewModelStore: it is read back on appearing and written on disappearing, where a message also
 * carries nickname, survey and eligibility flags.
 */
namespace PrisaLix.Mobile.Core.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using System.Drawing;
    using PrisaLix.Mobile.Api.Models.Response;
    using PrisaLix.Mobile.Api.Services;
    using PrisaLix.Mobile.Api.Stores;
    using PrisaLix.Mobile.Core.Constants;
    using PrisaLix.Mobile.Core.Extensions;
    using PrisaLix.Mobile.Core.Helpers;
    using PrisaLix.Mobile.Core.Interfaces;
    using PrisaLix.Mobile.Core.Messages;
    using PrisaLix.Mobile.Core.Models;
    using PrisaLix.Mobile.Core.Interfaces.Mediators;
    using PrisaLix.Mobile.Core.Mediators;
    using PrisaLix.Mobile.Core.Resources;
    using PrisaLix.Mobile.Core.Services;
    using PrisaLix.Mobile.Core.Enums;
    using PrisaLix.Mobile.Core.Stores;
    using System.Collections.ObjectModel;
    using MvvmCross;
    using PrisaLix.Mobile.Core.Utils;
    using PrisaLix.Mobile.Core.ViewModels.Base;
    using PrisaLix.Mobile.Core.ViewModels.Cards;
    using PrisaLix.Mobile.Core.ViewModels.Parameters;
    using MvvmCross.Base;
    using MvvmCross.Commands;
    using MvvmCross.Plugin.Messenger;
    using MvvmCross.ViewModels;

    public sealed partial class DashboardTabViewModel : BaseRootTabViewModel<RootViewModelParameter>
    {
        private readonly IAccountMediator _accountMediator;
        private readonly ICurrentViewModelPresenter _currentViewModelPresenter;
        private readonly IDeviceHelper _deviceHelper;
        private readonly IHapticEngine _hapticEngine;
        private readonly IDeviceStore _deviceStore;
        private readonly IContentMediator _contentMediator;
        private readonly ITimeService _timeService;
        private readonly IUserFeedbackService _userFeedbackService;
        private readonly IAccountLinksProvider _accountLinksProvider;
        private readonly IRefundMediator _refundMediator;
        private readonly IAutoLinkService _autoLinkService;

        public DashboardTabViewModel(IAccountMediator accountMediator, ICurrentViewModelPresenter currentViewModelPresenter, IDeviceHelper deviceHelper, IHapticEngine hapticEngine, IDeviceStore deviceStore, IContentMediator contentMediator, ITimeService timeService, IUserFeedbackService userFeedbackService, IAccountLinksProvider accountLinksProvider, IRefundMediator refundMediator, IAutoLinkService autoLinkService)
        {
            _accountMediator = accountMediator;
            _currentViewModelPresenter = currentViewModelPresenter;
            _deviceHelper = deviceHelper;
            _hapticEngine = hapticEngine;
            _deviceStore = deviceStore;
            _contentMediator = contentMediator;
            _timeService = timeService;
            _userFeedbackService = userFeedbackService;
            _accountLinksProvider = accountLinksProvider;
            _refundMediator = refundMediator;
            _autoLinkService = autoLinkService;
            // Commands are built here so bindings find them before Prepare runs;
            // AlwaysOnFeedbackSurveyCommand stays null until the survey service finishes
            // initializing.
            AccountLinkSelected = new MvxAsyncCommand<AccountLinkViewModel>(OnAccountLinkSelected);
            ButtonTapHapticCommand = new MvxCommand(ButtonTapHapticFeedback);
            CarouselSwipeHapticCommand = new MvxCommand(CarouselSwipeHapticFeedback);
        }

        /// <summary>
        /// One-shot flags read and cleared in ViewAppeared, so each triggers its action on a single
        /// appearance.
        /// </summary>
        private bool _updateCardsOnAppearing;
        private bool _shouldToggleCardsOnAppeared;
        /// <summary>
        /// The navigation parameter from Prepare, kept so ViewAppeared can check for a claimed
        /// refund or an account linked at sign-in.
        /// </summary>
        private RootViewModelParameter _successMessages;
        private MvxInteraction<CancelAlertQuestion> _purchaseQuoteQrdAlertInteraction;
        
        public IMvxInteraction<CancelAlertQuestion> PurchaseQuoteQrdAlertInteraction => _purchaseQuoteQrdAlertInteraction;

        public MvxObservableCollection<DashboardCarouselCardViewModel> _cards;
        public MvxObservableCollection<DashboardCarouselCardViewModel> Cards
        {
            get => _cards;
            set => SetProperty(ref _cards, value);
        }

        private DashboardCarouselCardViewModel _selectedItem;
        public DashboardCarouselCardViewModel SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (SetProperty(ref _selectedItem, value))
                {
                    RaiseSelectedItemDependents();
                    // The notice follows the loan shown: its refund, else the account status.
                    UpdateAccountNotifications();
                }
            }
        }

        public int SelectedIndex
        {
            // IndexOf gives -1 when the selection is not in Cards, and 0 comes back only when
            // Cards is null; the setter indexes directly, so an index outside 0..Count-1 throws.
            get => Cards?.IndexOf(SelectedItem) ?? 0;
            set => SelectedItem = Cards[value];
        }

        private UserProfileResponse _profileData;
        public UserProfileResponse ProfileData
        {
            get => _profileData;
            set => SetProperty(ref _profileData, value);
        }

        /// <summary>
        /// Lifted comparison: a null profile or account array gives false, as does a single
        /// account; two or more give true.
        /// </summary>
        public bool HasMultipleAccounts => ProfileData?.Accounts?.Length > 1;

        private bool _selectedAccountUpdatedFromAnotherScreen;
        public bool SelectedAccountUpdatedFromAnotherScreen
        {
            get => _selectedAccountUpdatedFromAnotherScreen;
            set => SetProperty(ref _selectedAccountUpdatedFromAnotherScreen, value);
        }

        private NotificationItem _accountNotificationItem;
        public NotificationItem AccountNotificationItem
        {
            get => _accountNotificationItem;
            set => SetProperty(ref _accountNotificationItem, value);
        }

        /// <summary>
        /// False when no feedback service is present; bindings are told to re-read it through
        /// UserFeedbackService_CanDisplaySurveysChanged.
        /// </summary>
        public bool CanShowFeedbackButton => _userFeedbackService?.CanDisplaySurveys ?? false;

        private ZalvaVexCtaModel _zalvaVexCta;
        public ZalvaVexCtaModel ZalvaVexCta
        {
            get => _zalvaVexCta;
            set => SetProperty(ref _zalvaVexCta, value);
        }

        /// <summary>
        /// Persisted setting flipped by the status notice's close button; it hides only the status
        /// notice, because a refund notice is set before this is checked.
        /// </summary>
        public bool HideAccountNotificationItem => Settings.HideServiceNowUpdateNotification;

        private bool _isPaperlessEligible;
        public bool IsPaperlessEligible
        {
            get => _isPaperlessEligible;
            set => SetProperty(ref _isPaperlessEligible, value);
        }

        /// <summary>
        /// Needs eligibility and a selected account whose EBillEnroll is exactly false; no profile
        /// or no selected account gives false.
        /// </summary>
        public bool ShowPaperlessPromo => IsPaperlessEligible && DeviceRegistration?.IsPaperlessOptedOut.GetValueOrDefault() == true;

        private bool _isDefermentEligible;
        public bool IsDefermentEligible
        {
            get => _isDefermentEligible;
            set => SetProperty(ref _isDefermentEligible, value);
        }

        public ICommand AccountLinkSelected { get; private set; }

        public Color PaymentButtonColor { get; private set; }

        private Color _paymentsRemainingTextColor;
        public Color PaymentsRemainingTextColor
        {
            get => _paymentsRemainingTextColor;
            set => SetProperty(ref _paymentsRemainingTextColor, value);
        }

        public IMvxCommand ButtonTapHapticCommand { get; private set; }

        public IMvxCommand CarouselSwipeHapticCommand { get; private set; }

        public IMvxCommand AlwaysOnFeedbackSurveyCommand { get; private set; }

        protected IMvxAsyncCommand OpenPaperlessCommand { get; private set; }

        protected IMvxAsyncCommand DismissPaperlessCommand { get; private set; }

        private async void OnRewardsUpdated(RewardsUpdatedMessage message)
        {
            // Rebuilds the rewards button for the current profile and selection.
            ZalvaVexCta = await GetZalvaVexCta();
        }

        private void CarouselSwipeHapticFeedback()
        {
            _hapticEngine.Response(HapticResponse.CarouselSwipe);
        }

        private void ButtonTapHapticFeedback()
        {
            _hapticEngine.Response(HapticResponse.ButtonTap);
        }

        public override void Prepare(RootViewModelParameter parameter)
        {
            // One card per profile account, each with its own account links; an absent profile
            // gives an empty list.
            Cards = new MvxObservableCollection<DashboardCarouselCardViewModel>(
                 (ProfileStore.Profile?.Accounts ?? new Account[0]).Select(vm => GetDashboardCarouselCardViewModel(vm, ProfileStore.Profile)).ToList());

            // With no accounts, three placeholder cards are added so the carousel still has cards
            // to show.
            if (!Cards.Any())
                Cards.AddRange(new List<DashboardCarouselCardViewModel>
                {
                    new NoDueInfoCarouselCardViewModel(),
                    new BoardedCarouselCardViewModel(),
                    new BridgingLoanCarouselCardViewModel()
                });

            // The multi-contract payment card is added only when the profile flags it and removed
            // otherwise; Remove and Contains compare against a fresh instance, so they rely on the
            // card type's equality.
            var showMultiContractPaymentCard = ProfileStore.Profile?.MultiContractPaymentAccount ?? false;
            var multiContractPaymentCard = new BridgingLoanCarouselCardViewModel() { IsBridgingLoanPaymentCard = showMultiContractPaymentCard };
            if (!showMultiContractPaymentCard)
                Cards.Remove(multiContractPaymentCard);
            else if (!Cards.Contains(multiContractPaymentCard))
                Cards.Add(multiContractPaymentCard);

            // Give priority to bridging loans as the first card
            SelectedItem = Cards.FirstOrDefault(c => c is BridgingLoanCarouselCardViewModel) ?? Cards.First();

            // Setting SelectedItem above has already rebuilt the notice; that step reads
            // ProfileStore directly, so it does not wait for ProfileData below.
            _successMessages = parameter;
            ProfileData = ProfileStore.Profile;
        }

        /// <summary>
        /// A customer eligible for surveys gets them once the survey service is initialized.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            // Survey setup goes on only when eligibility comes back with DisplaySurvey true; a
            // null result or false stops here.
            var eligibility = await _accountMediator.UpdateSurveyEligibilityAsync();
            if (eligibility?.DisplaySurvey != true)
                return;

            // Subscribed before Initialize so a change raised during initialization still
            // refreshes CanShowFeedbackButton; SurveyServiceInitializeComplete is the callback
            // that creates the survey command.
            _userFeedbackService.CanDisplaySurveysChanged += UserFeedbackService_CanDisplaySurveysChanged;
            await _userFeedbackService.Initialize(ProfileData?.ProfileID, ProfileData?.EmailAddress, SurveyServiceInitializeComplete);
        }

        public override void SendAnalytics()
        {
            // Tracking is skipped when no analytics service is set, but the review timer still
            // starts.
            AnalyticsService?.TrackPageViewed(AnalyticsEvents.Home.HomeScreen);
            // A single-shot timer, on the device's clock, that asks for an app review after the
            // user has kept the app running for a while.
            // 86400000 ms = 24 h × 60 min × 60 s × 1000 ms.
            _deviceHelper.StartTimer(TimeSpan.FromMilliseconds(86400000), _appReviewTimer_Elapsed);    // set to one day
        }

        protected override string TitleLocalizationResource => nameof(DashboardResources.AbbreviatedPageTitle);

        public override async void ViewAppearing()
        {
            // A missing profile, or one without accounts, is reloaded by fetching boarded
            // contracts and the profile together, with IsBusy set while both run.
            if (ProfileStore.Profile is null || !ProfileStore.Profile.Accounts.Any())
            {
                IsBusy = true;
                await Task.WhenAll(
                    _accountMediator.UpdateBoardedContractsAsync(),
                    _accountMediator.GetProfileAsync(true)
                );
                IsBusy = false;
                // Taken after the reload so the refreshed profile is shown before it is checked
                // again.
                ProfileData = ProfileStore.Profile;

                // Still no accounts after the reload: selection, rewards and refund steps are
                // skipped.
                if (ProfileStore.Profile is null || !ProfileStore.Profile.Accounts.Any())
                    return;
            }

            // The selection is synced first so the rewards button and notice use the account
            // picked on another screen, and the refund is awaited before the notice is rebuilt.
            SetSelectedAccountFromGlobalAccount();
            ZalvaVexCta = await GetZalvaVexCta();
            await _refundMediator.GetRefund(ProfileStore.Profile);
            UpdateAccountNotifications();

            // Started without awaiting; LoadRemoteNotification runs the same check on demand.
            _ = _autoLinkService.CheckForAutoLinkNotification();
        }

        public override void ViewDisappearing()
        {
            // No profile means no registration to report, and no selection means no account to
            // share; both end without publishing.
            if (DeviceRegistration is null)
                return;

            if (SelectedItem is null)
                return;

            // The selected account is written to the shared ViewModelStore so other screens open on
            // the same account.
            if (!(SelectedItem.Account is null))
                ViewModelStore.GlobalSelectedAccountNumber = SelectedItem.Account.AccountNumber;

            // A nickname update is requested only when the setting allows it and the registration
            // lacks a nickname.
            var updateNickname =
                Settings.CanUpdateServicingNow &&
                !DeviceRegistration.WasRegisteredWithNickname;

            var surveySettings = Settings.SurveySettings;

            var triggerSurvey = surveySettings.TriggerPostLoginSurvey;

            // The post-login survey flag is read, cleared and the settings object assigned back,
            // so the survey triggers on one disappearance only.
            if (triggerSurvey)
            {
                // reset flag
                surveySettings.TriggerPostLoginSurvey = false;
                Settings.SurveySettings = surveySettings;
            }

            // HasActiveContract is true when any profile account is open; both eligibility values
            // are sent as they stand at this moment.
            Messenger.Publish(new DashboardDisappearingMessage(
                this,
                accountUpdateNickname: updateNickname,
                triggerSurvey: triggerSurvey,
                deviceRegistered: DeviceRegistration.HasActiveContract)
            {
                IsDefermentEligible = IsDefermentEligible,
                IsPaperlessEligible = IsPaperlessEligible
            });
        }

        public void LoadRemoteNotification()
        {
            _ = _autoLinkService.CheckForAutoLinkNotification();
        }

        public override void ViewAppeared()
        {
            // The screen's events and analytics, with the app review timer, as every screen's.
            base.ViewAppeared();
            // After a claimed refund the rest is skipped: no card rebuild, activity message,
            // one-shot flags, notice refresh or always-on survey.
            if (HasCompletedRefund())
                return;

            if (ShouldUpdateCard())
            {
                // Update card - which ActiveContract
                var index = Cards.ToList().FindIndex(_ => _ is BridgingLoanCarouselCardViewModel);
                if (index > -1)
                {
                    Cards.RemoveAt(index);
                    Cards.Insert(index, new BridgingLoanCarouselCardViewModel());
                    SelectedItem = Cards[index];
                }
            }

            Messenger.Publish(new KillActivityMessage(this));

            if (_updateCardsOnAppearing)
            {
                // Each flag is cleared before its action so a later appearance does not repeat it;
                // the contract update is not awaited.
                _updateCardsOnAppearing = false;
                _ = _accountMediator.UpdateBoardedContractsAsync();
            }

            if (_shouldToggleCardsOnAppeared)
            {
                _shouldToggleCardsOnAppeared = false;
                // Runs the account-link command with no link.
                AccountLinkSelected.Execute(null);
            }

            // The flag flips on each appearance, so bound views see a property change every time.
            NotifyAccountSelection();
            UpdateAccountNotifications();
            // With the AlwaysOn setting, the always-on survey is shown on every appearance.
            if (Settings.AlwaysOn)
                AlwaysOnFeedbackSurvey();
        }

        private void SetSelectedAccountFromGlobalAccount()
        {
            // Nothing stored: the current selection stays.
            if (!ViewModelStore.IsGlobalSelectedAccountNumberSet)
                return;

            // Already showing that account: returns without resetting the stored number.
            // SelectedItem has to be non-null here.
            if (ViewModelStore.GlobalSelectedAccountNumber == SelectedItem.Account?.AccountNumber)
                return;

            // Otherwise the matching card is found, the stored number reset to 0 and the card
            // selected if present; for example, a stored 1234 held by the third card selects
            // Cards[2]. An unknown number leaves the selection unchanged but is still reset.
            var index = Cards.ToList().FindIndex(x =>
                x.Account != null
                && x.Account.AccountNumber == ViewModelStore.GlobalSelectedAccountNumber
            );

            ViewModelStore.GlobalSelectedAccountNumber = 0;

            if (index >= 0)
                SelectedItem = Cards[index];
        }

        private void ToggleUpdatedFromAnotherScreen() => SelectedAccountUpdatedFromAnotherScreen = !SelectedAccountUpdatedFromAnotherScreen;

        private void NotifyAccountSelection()
        {
            ToggleUpdatedFromAnotherScreen();
        }

        private void UpdateAccountNotifications()
        {
            // An active refund of the selected account is offered before the account status.
            AccountNotificationItem = RefundNotificationItem();
            if (AccountNotificationItem != null)
                return;

            // An empty status or a dismissed notice leaves the item null from the refund step.
            var status = ProfileStore.Profile?.Status ?? string.Empty;
            if (string.IsNullOrEmpty(status) || HideAccountNotificationItem)
                return;
            AccountNotificationItem = new NotificationItem(txt =>
            {
                var isServiceNow = ProfileStore.Profile?.IsServiceNow ?? false;
                txt.Message = isServiceNow ? ProfileResources.LoginNotification : ProfileResources.LoginNotificationSn;
                // Status is matched lower-cased, so "PAD" picks the not-posted title; an unmatched
                // status gives an empty title while the message still shows.
                txt.Title = (status.ToLower()) switch
                {
                    "pad" => ProfileResources.PaymentNotPostedTitle,
                    "eligable" => ProfileResources.PaymentDueNotificationTitle,
                    "acceptabletobusinesspolicy" => ProfileResources.AccountPastDueTitle,
                    _ => ""
                };
            })
            {
                ShowCloseButton = true,
                CloseCommand = new MvxAsyncCommand(() =>
                {
                    Settings.HideServiceNowUpdateNotification = true;
                    RaisePropertyChanged(nameof(HideAccountNotificationItem));
                    return Task.CompletedTask;
                })
            };
        }

        /// <summary>
        /// The selected account's active refund, with a link to claim it; null when it has none.
        /// </summary>
        private NotificationItem RefundNotificationItem()
        {
            // Takes the first active refund whose account number matches the selected card's
            // account number string; with no selection it compares against null.
            var refund = ProfileStore.Refund?.Refunds?.FirstOrDefault(r => r.IsRefundActive && r.AccountNumber == SelectedItem?.Account?.AccountNumberString);
            return refund == null ? null : new NotificationItem(txt =>
            {
                txt.Title = TextConstants.Notification_Title_Refund;
                txt.Message = TextConstants.Notification_Text_Refund;
                txt.ButtonText = TextConstants.Notification_Button_Refund;
            })
            {
                // Tapping opens the refund methods screen with that refund.
                ActionCommand = new MvxAsyncCommand(() => NavigationService.Navigate<RefundMethodsViewModel, Refund>(refund))
            };
        }

        private void AlwaysOnFeedbackSurvey()
        {
            _userFeedbackService.DisplayAlwaysOnSurvey();
        }

        private void UserFeedbackService_CanDisplaySurveysChanged(bool canDisplaySurveys)
        {
            RaisePropertyChanged(nameof(CanShowFeedbackButton));
        }

        /// <summary>
        /// to check for the review trigger after returning back from another view model
        /// </summary>
        private void _appReviewTimer_Elapsed()
        {
            // The device's timers fire on the main thread, where the review request shows.
            _userFeedbackService.DisplayAppReview();
        }

        /// <summary>
        /// Resolved from the IoC container on every read.
        /// </summary>
        private IDataStore ProfileStore => Mvx.IoCProvider.Resolve<IDataStore>();

        /// <summary>
        /// What the device is registered with, read from the profile: whether the selected account
        /// still gets paper statements and whether any account is open.
        /// </summary>
        private DeviceRegistration DeviceRegistration => ProfileData == null ? null : new DeviceRegistration
        {
            IsPaperlessOptedOut = SelectedItem?.Account?.EBillEnroll == false,
            HasActiveContract = ProfileData.Accounts?.Any(account => account.AccountState == Api.Enums.AccountState.Open) == true
        };

        private DashboardCarouselCardViewModel GetDashboardCarouselCardViewModel(Account account, UserProfileResponse profile)
        {
            // Each card is updated from its account after construction, and the second constructor
            // argument is passed as null.
            var card = new DashboardCarouselCardViewModel(NavigationService, null, _accountMediator, AnalyticsService, account, profile?.EmailAddress, _timeService);
            card.Update(account);
            card.AccountLinks = new ObservableCollection<AccountLinkViewModel>(_accountLinksProvider.LinksForAccount(account));
            return card;
        }

        private async Task<ZalvaVexCtaModel> GetZalvaVexCta()
        {
            // The rewards mediator is resolved per call; no rewards or no selected account gives
            // null.
            var rewards = await Mvx.IoCProvider.Resolve<IRewardsMediator>().GetRewards(ProfileData);
            return rewards == null || SelectedItem?.Account == null ? null : new ZalvaVexCtaModel(rewards, SelectedItem.Account, ZalvaVexCtaModel.ZalvaVexCtaDisplayType.Button);
        }

        /// <summary>
        /// The dashboard was opened after a refund was claimed.
        /// </summary>
        private bool HasCompletedRefund() => _successMessages?.RefundSuccessAmount > 0;

        /// <summary>
        /// An account was just linked at sign-in, so the bridging-loan card is built again.
        /// </summary>
        private bool ShouldUpdateCard() => _successMessages?.LinkAccountFromLoginSuccess ?? false;

        private void SurveyServiceInitializeComplete()
        {
            // The command exists only once the survey service finishes, so the change is raised
            // for bindings to pick it up.
            AlwaysOnFeedbackSurveyCommand = new MvxCommand(AlwaysOnFeedbackSurvey);
            RaisePropertyChanged(() => AlwaysOnFeedbackSurveyCommand);
        }
    }
}
