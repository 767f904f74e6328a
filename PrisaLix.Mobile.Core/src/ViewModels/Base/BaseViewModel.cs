using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Acr.UserDialogs;
using PrisaLix.Mobile.Api.Constants;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Exceptions;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.IoC;
using MvvmCross.Localization;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    public abstract partial class BaseViewModel : MvxViewModel, IBaseViewModel, INotificationsHandler, IMvxLocalizedTextSourceOwner, Utils.ILoginRequired
    {
#pragma warning disable 0649
        private INotificationProvider _notificationProvider;
#pragma warning restore 0649
        private readonly IMvxLog _log;
        private IHapticEngine _hapticEngine;
        private IUserFeedbackService _userFeedbackService;
        private List<MvxSubscriptionToken> _subscriptionTokens = new List<MvxSubscriptionToken>();
        private IMvxLanguageBinder _localizedTextSource;
        private int _pendingRequestsCount;
        private IMvxMessenger _messenger;
        private readonly IMvxAsyncCommand _openLiveChatCommand;
        private readonly IMvxAsyncCommand _onDeleteCommand;
        private readonly IMvxAsyncCommand _onGoBackCommand;
        private readonly IMvxCommand<NotificationItem> _hideNotification;
        private MvxObservableCollection<NotificationItem> _notificationItems = new MvxObservableCollection<NotificationItem>();

        private static NotificationItem _staticNotification;

        private readonly IWelraRaMessagingService _welraRaMessagingService;
        private readonly IMvxNavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private bool _isConnected;
        private bool _hasNotifications;

        protected BaseViewModel(
            IMvxNavigationService navigationService,
            IWelraRaMessagingService welraRaService,
            IMvxLogProvider logProvider,
            IAnalyticsService analyticsService)
        {
            _navigationService = navigationService;

            _welraRaMessagingService = welraRaService;

            _log = logProvider.GetLogFor(GetType());

            _analyticsService = analyticsService;

            _messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();

            _hapticEngine = Mvx.IoCProvider.Resolve<IHapticEngine>();

            _userFeedbackService = Mvx.IoCProvider.Resolve<IUserFeedbackService>();

            _openLiveChatCommand = new MvxAsyncCommand(_welraRaMessagingService.RequestMessagingClient);

            _onDeleteCommand = new MvxAsyncCommand(_welraRaMessagingService.Delete);

            _onGoBackCommand = new MvxAsyncCommand(_welraRaMessagingService.GoBack);

            _hideNotification = new MvxCommand<NotificationItem>(HideNotification);
        }

        /// <summary>
        /// The view models that inject only their own services get the shared ones from the container.
        /// </summary>
        protected BaseViewModel()
            : this(Mvx.IoCProvider.Resolve<IMvxNavigationService>(),
                Mvx.IoCProvider.Resolve<IWelraRaMessagingService>(),
                Mvx.IoCProvider.Resolve<IMvxLogProvider>(),
                Mvx.IoCProvider.Resolve<IAnalyticsService>())
        {
        }

        protected abstract string TitleLocalizationResource { get; }

        [MvxInject]
        public INotificationProvider NotificationProvider
        {
            get { return _notificationProvider; }
            set { _notificationProvider = value; }
        }

        /// <summary>Gets the base logger.</summary>
        /// <value>The current logger instance assigned to the view model.</value>
        public IMvxLog Log
        {
            get { return _log; }
        }

        /// <summary>
        /// Gets the haptic engine service.
        /// </summary>
        /// <value>The haptic engine service.</value>
        public IHapticEngine HapticEngine
        {
            get { return _hapticEngine; }
        }

        /// <summary>
        /// Gets the user feedback service used to report tap, lift, and errors in an accessible friendly way.
        /// </summary>
        /// <value>The user feedback service.</value>
        public IUserFeedbackService UserFeedbackService
        {
            get { return _userFeedbackService; }
        }

        /// <summary>Gets the tokens used for subscriptions to MvxMessages (both strongly and weakly typed)</summary>
        /// <value>The tokens to the subscriptions made by the current instance of the view model.</value>
        public List<MvxSubscriptionToken> SubscriptionTokens
        {
            get { return _subscriptionTokens; }
        }

        public IMvxLanguageBinder LocalizedTextSource
        {
            get { return _localizedTextSource; }
            set { _localizedTextSource = value; }
        }

        public virtual string Title
        {
            get { return GetTextFromResource(TitleLocalizationResource ?? string.Empty); }
        }

        /// <summary>
        /// Busy while a request is pending; setting it true counts one more, false one fewer.
        /// </summary>
        public bool IsBusy
        {
            get => _pendingRequestsCount > 0;
            set
            {
                _pendingRequestsCount = value ? _pendingRequestsCount + 1 : Math.Max(0, _pendingRequestsCount - 1);
                RaisePropertyChanged(() => IsBusy);
            }
        }

        /// <summary>
        /// Whether the screen hides its back button, e.g. while a request runs.
        /// </summary>
        public bool HidesBackButton { get; set; }

        protected void SetIsBusy(bool isBusy) => IsBusy = isBusy;

        /// <summary>
        /// Shows an alert; the button tapped runs its action. One button is a plain alert, two
        /// ask the user to choose (the first is the confirming one).
        /// </summary>
        protected async void DisplayAlert(string title, string message, params AlertButton[] buttons)
        {
            var dialogs = UserDialogs.Instance;
            if (buttons.Length < 2)
            {
                await dialogs.AlertAsync(message, title, buttons.FirstOrDefault()?.Text);
                await (buttons.FirstOrDefault()?.Action?.Invoke() ?? Task.CompletedTask);
                return;
            }

            var confirmed = await dialogs.ConfirmAsync(message, title, buttons[0].Text, buttons[1].Text);
            await (buttons[confirmed ? 0 : 1].Action?.Invoke() ?? Task.CompletedTask);
        }

        public int PendingRequestsCount
        {
            get { return _pendingRequestsCount; }
            set { _pendingRequestsCount = value; }
        }

        public IMvxMessenger Messenger
        {
            get { return _messenger; }
        }

        public IMvxAsyncCommand OpenLiveChatCommand
        {
            get { return _openLiveChatCommand; }
        }

        public IMvxAsyncCommand OnDeleteCommand
        {
            get { return _onDeleteCommand; }
        }

        public IMvxAsyncCommand OnGoBackCommand
        {
            get { return _onGoBackCommand; }
        }

        public IMvxCommand<NotificationItem> HideNotificationCommand
        {
            get { return _hideNotification; }
        }

        public bool IsLiveChatAllowed
        {
            get => _welraRaMessagingService.IsWelraRaConfigDone;
        }

        public bool HasNotifications => _hasNotifications || NotificationProvider.HasAnyNotifiaction;

        public MvxObservableCollection<NotificationItem> NotificationItems
        {
            get { return _notificationItems; }
            set
            {
                _notificationItems = value;
                RaisePropertyChanged(() => HasNotifications);
            }
        }

        public NotificationItem StaticNotification
        {
            get { return _staticNotification; }
            set { _staticNotification = value; }
        }

        public IWelraRaMessagingService WelraRaService { get => _welraRaMessagingService; }

        public IMvxNavigationService NavigationService
        {
            get => _navigationService;
        }

        public IAnalyticsService AnalyticsService { get => _analyticsService; }

        public bool IsConnected
        {
            get { return _isConnected; }
            set { _isConnected = value; }
        }

        public string GetTextFromResource(string entryKey)
        {
            return AppSession.AppResources.GetString(entryKey) ?? entryKey;
        }

        public string GetTextFromResource(string entryKey, params object[] args)
        {
            return string.Format(GetTextFromResource(entryKey), args);
        }

        public Task OpenLiveChat()
        {
            return _welraRaMessagingService.RequestMessagingClient();
        }

        public Task OpenMakePaymentScreen(long accountNumber)
        {
            var account = Mvx.IoCProvider.Resolve<IDataStore>().Profile?.Accounts?.FirstOrDefault(a => a.AccountNumber == accountNumber);
            return NavigationService.Navigate<MakePaymentViewModel, MakePaymentParameter>(new MakePaymentParameter(account));
        }

        public MvxSubscriptionToken SubscribeForMessage<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage
        {
            var token = Messenger.Subscribe(deliveryAction);
            SubscriptionTokens?.Add(token);
            return token;
        }

        /// <summary>
        /// Every screen but the welcome and sign-in ones needs a signed-in user, so starts the
        /// inactivity timer and may time out.
        /// </summary>
        public bool ShouldStartInactivityTimer() => !(this is IWelcomeViewModel);

        /// <summary>
        /// A screen waiting for a request is busy with background work.
        /// </summary>
        public bool IsHandlingBackground() => IsBusy;

        /// <summary>
        /// The session ended for inactivity: the tokens are dropped and sign-in is shown again.
        /// </summary>
        public async Task ApplicationTimeoutCallbackAsync()
        {
            await Mvx.IoCProvider.Resolve<Mediators.IAuthenticationMediator>().LogoutAsync();
            await NavigationService.Navigate<LoginViewModel>();
        }

        /// <summary>
        /// Runs a request while the screen shows it is busy; a failure is reported the usual way
        /// and returns false.
        /// </summary>
        public async Task<bool> TryExecutePendingRequestAsync(Func<Task> func, [CallerMemberName] string methodName = null)
        {
            _pendingRequestsCount++;
            RaisePropertyChanged(() => IsBusy);
            try
            {
                await func();
                return true;
            }
            catch (Exception ex)
            {
                LogErrorException(ex, methodName: methodName);
                return false;
            }
            finally
            {
                _pendingRequestsCount--;
                RaisePropertyChanged(() => IsBusy);
            }
        }

        public override async void ViewAppearing()
        {
            base.ViewAppearing();
            await _welraRaMessagingService.RequestWelraRaConfig();
        }

        public override void ViewAppeared()
        {
            SubscribeEvents();
            SendAnalytics();
            base.ViewAppeared();
        }

        public virtual void SendAnalytics()
        {
        }

        /// <summary>
        /// Records that the screen of the group was viewed.
        /// </summary>
        protected void Track(string group, string screenName) => AnalyticsService?.TrackEvent(group, AnalyticsEventParameters.Screen, screenName);

        /// <summary>
        /// Sets the field and announces the property; with raiseAllPropertiesChanged every property
        /// is announced, for values that others are derived from.
        /// </summary>
        protected bool SetValue<T>(ref T field, T value, bool raiseAllPropertiesChanged, [CallerMemberName] string propertyName = null)
        {
            var changed = SetProperty(ref field, value, propertyName);
            if (changed && raiseAllPropertiesChanged)
            {
                _ = RaiseAllPropertiesChanged();
            }

            return changed;
        }

        public void ShowNotification(NotificationItem notification)
        {
            InvokeOnMainThread(() =>
            {
                _hasNotifications = true;
                NotificationItems.Insert(0, notification);
                RaisePropertyChanged(() => HasNotifications);
                HapticNotification(notification.NotificationType);
            });
        }

        private void HapticNotification(NotificationType notificationType)
        {
            if (notificationType == NotificationType.ErrorTypeOne || notificationType == NotificationType.ErrorTypeTwo)
            {
                var paymentErrorViewNames = new string[2];
                paymentErrorViewNames[0] = "UnverifiedChecksViewModel";
                paymentErrorViewNames[1] = "UnableToVerifyViewModel";

#pragma warning disable S2589
                if (paymentErrorViewNames.Contains(GetType().Name))
#pragma warning restore S2589
                {
                    HapticEngine.Response(HapticResponse.FailureNotification);
                }

                return;
            }

            if (notificationType == NotificationType.SuccessfulOperation)
            {
                HapticEngine.Response(HapticResponse.SuccessNotification);
            }
            else
            {
                HapticEngine.Response(HapticResponse.WarningNotification);
            }
        }

        public void HideNotification(NotificationItem notification)
        {
            InvokeOnMainThread(() =>
            {
                if (HasNotifications && NotificationItems.Any(x => x.Id == notification.Id))
                {
                    var notificationToRemove = NotificationItems.First(x => x.Id == notification.Id);
                    NotificationItems.Remove(notificationToRemove);
                    _hasNotifications = NotificationItems.Any();
                    RaisePropertyChanged(() => HasNotifications);
                }
            });
        }

        public void HideNotifications()
        {
            if (HasNotifications)
            {
                NotificationItems.Clear();
                _hasNotifications = false;
                RaisePropertyChanged(() => HasNotifications);
            }
        }

        public void SendMessage<TMessage>(TMessage message, object sender = default) where TMessage : MvxMessage
        {
#if DEBUG
            Log.Trace($"Sending message of type {typeof(TMessage).FullName} by sender {sender?.GetType().FullName}");
#endif
            _messenger.Publish(message);
        }

        public void UnSubscribeFromMessage(MvxSubscriptionToken token)
        {
            _messenger.Unsubscribe<MvxMessage>(token);
        }

        public void HandleShowNotification(NotificationItem notification)
        {
            ShowNotification(notification);
        }

        public void HandleHideNotifications()
        {
            HideNotifications();
        }

        public void HandleHideNotification(NotificationItem notification)
        {
            HideNotification(notification);
        }

        public void HandleHideNotifications(HideNotificationType type)
        {
            HideNotifications();
        }

        public void HandleShowStaticNotification(NotificationItem notification)
        {
            _staticNotification = notification;
        }

        public void HandleHideStaticNotification()
        {
            _staticNotification = default;
        }

        /// <summary>
        /// Shows an error popup based on HTTP status codes as specified in the endpoint documentation.
        /// If an unhandled system error condition needs to be passed, null (or default) can be passed instead.
        /// Finally if the system error condition is handled then it will not recur when the API class tries to
        /// throw an exception.
        /// </summary>
        /// <param name="systemErrorCondition">A SystemErrorCondition structure defining the handling for each
        /// status code for the API endpoint being called.</param>
        public void ShowSystemError(SystemErrorCondition systemErrorCondition)
        {
            var unhandledNotification = NotificationProvider.UnexpectedErrorNotification(true);

            if (systemErrorCondition != null)
            {
                foreach (var statusCodeNotificationMap in systemErrorCondition.StatusCodeNotificationMap)
                {
                    if (statusCodeNotificationMap.Key == "200-299")
                    {
                        StaticConfiguration.SuccessResponsesErrorHandled = true;
                    }

                    var statusCodes = statusCodeNotificationMap.Key.Split('-');

                    if (statusCodes.Length == 2)
                    {
                        if (!int.TryParse(statusCodes[0], out var statusCodeNumberMinValue) ||
                            !int.TryParse(statusCodes[1], out var statusCodeNumberMaxValue))
                        {
                            continue;
                        }

                        if (statusCodeNumberMinValue > statusCodeNumberMaxValue)
                        {
                            continue;
                        }

                        for (var statusCodeNumber = statusCodeNumberMinValue; statusCodeNumber <= statusCodeNumberMaxValue; statusCodeNumber++)
                        {
                            if (!API.SystemErrorEventNotificationMap.ContainsKey(statusCodeNumber))
                            {
                                API.SystemErrorEventNotificationMap.Add(statusCodeNumber, statusCodeNotificationMap.Value);

                                // Handling for non 200-299 value scenarios
                                if (StaticConfiguration.SuccessResponsesErrorHandled)
                                {
                                    HighestCustomErrorConditions.CustomCaseNumber =
                                        HighestCustomErrorConditions.CustomCaseNumber > statusCodeNumber ?
                                        HighestCustomErrorConditions.CustomCaseNumber : statusCodeNumber;
                                }
                            }
                        }

                        continue;
                    }

                    if (!int.TryParse(statusCodeNotificationMap.Key, out var statusCodeNumberKey))
                    {
                        continue;
                    }

                    if (!API.SystemErrorEventNotificationMap.ContainsKey(statusCodeNumberKey))
                    {
                        API.SystemErrorEventNotificationMap.Add(statusCodeNumberKey, statusCodeNotificationMap.Value);

                        // Handling for non 200-299 value scenarios
                        if (StaticConfiguration.SuccessResponsesErrorHandled)
                        {
                            HighestCustomErrorConditions.CustomCaseNumber =
                                HighestCustomErrorConditions.CustomCaseNumber > statusCodeNumberKey ?
                                HighestCustomErrorConditions.CustomCaseNumber : statusCodeNumberKey;
                        }
                    }
                }

                unhandledNotification = systemErrorCondition.UnhandledMessage;
            }
            else
            {
                StaticConfiguration.SuccessResponsesErrorHandled = false;
            }

            API.UnhandledSystemErrorEventNotification = unhandledNotification;
        }

        public void ShowUnexpectedError()
        {
            ShowNotification(NotificationProvider.UnexpectedErrorNotification());
        }

        public void ShowUnexpectedError(Exception exception)
        {
            ShowNotification(NotificationProvider.UnexpectedErrorNotification(exceptionCaught: exception));
        }

        public void ShowAPIExceptionNotificationWithUnexpectedErrorFallback(Exception ex)
        {
            ShowAPIExceptionNotificationWithFallback(ex, NotificationProvider.UnexpectedErrorNotification());
        }

        public void ShowAPIExceptionNotificationWithFallback(Exception ex, NotificationItem fallbackNotification)
        {
            if (ex is APIException)
            {
                ShowNotification((ex as APIException).ErrorNotification());
            }
            else
            {
                ShowNotification(fallbackNotification);
            }
        }

        public void ShowWebConnectivityError()
        {
            ShowNotification(NotificationProvider.WebConnectivityError());
        }

        public void ShowWebBackgroundConnectivityError()
        {
            ShowNotification(NotificationProvider.WebBackgroundConnectivityError());
        }

        public void HandleSendMessage<TMessage>(TMessage message, object sender = null) where TMessage : MvxMessage
        {
            SendMessage(message, sender);
        }

        public void HandleUnSubscribeFromMessage(MvxSubscriptionToken token)
        {
            UnSubscribeFromMessage(token);
        }

        public void ShowAutoPayAmountWarning(Account account)
        {
            var formattedAmount = account.NextPaymentAmount.FormatCurrency();

            ShowNotification(new NotificationItem()
            {
                Title = CommonResources.AutoPayAmountWarningTitle.FormatInvariant(formattedAmount),
                StaticSubText = CommonResources.AutoPayAmountWarningMessage.FormatInvariant(formattedAmount, DateTime.Now.AddDays(account.HowManyDaysAfterAutoPayIsAvailable.Value).ToLongDateString()),
                AccessibilityLabel = CommonResources.AutoPayAmountWarningTitle.FormatInvariant(formattedAmount),
                AccessibilityMessage = CommonResources.AutoPayAmountWarningMessage.FormatInvariant(formattedAmount, DateTime.Now.AddDays(account.HowManyDaysAfterAutoPayIsAvailable.Value).ToLongDateString()),
                ShowCloseButton = true,
                NotificationType = NotificationType.ViewWarning,
                AppearsOnPageLoad = false,
                AutoHide = false
            });
        }

        public void ShowRefundErrorNotification(Exception ex)
        {
            var notification = NotificationProvider.UnexpectedErrorNotification();

            if (ex is APIException exception)
            {
                notification.StaticSubText = exception.Message;
            }

            ShowNotification(notification);
        }

        protected virtual void AddValidations()
        {
        }

        public void LogError(string status, [CallerMemberName] string methodName = null)
        {
            Log.Error($"View Name: {GetType().Name} \n Method: {methodName} \n Error: {status}");
        }

        public void LogErrorException(Exception ex, bool showApiExceptionNotification = true, [CallerMemberName] string methodName = null)
        {
            Log.Error($"View Name: {GetType().Name} \n Method: {methodName} \n Error: {ex}");

            UserFeedbackService.ProvideErrorFeedback();

            if (ex is APIException)
            {
                var apiException = ex as APIException;

                if (apiException.HttpStatusCode == HttpStatusCode.Unauthorized)
                {
                    _ = NavigationService.Navigate<LoginViewModel>();
                    return;
                }

                if (showApiExceptionNotification)
                {
                    ShowAPIExceptionNotificationWithUnexpectedErrorFallback(ex);
                }
            }
            else if (ex is HttpRequestException || ex is TaskCanceledException)
            {
                ShowWebConnectivityError();
            }
            else if (PropertyConstants.ExpectedExceptions.Contains(ex.GetType()) ||
                PropertyConstants.ExpectedExceptions.Contains(ex?.InnerException?.GetType()))
            {
                ShowWebConnectivityError();
            }
            else
            {
                AnalyticsService.TrackError(ex);
                ShowUnexpectedError(ex);
                return;
            }

            AnalyticsService.TrackError(ex);
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            if (viewFinishing)
            {
                UnSubscribeEvents();
            }

            base.ViewDestroy(viewFinishing);
        }

        private void UnSubscribeEvents()
        {
            var isLiveChatViewModel = this is WelraRaMessagingViewModel;

            if (SubscriptionTokens == null || (!isLiveChatViewModel && !_isConnected))
            {
                return;
            }

            SubscriptionTokens.ForEach(token => Messenger.Unsubscribe<MvxMessage>(token));
        }

        private void SubscribeEvents()
        {
            var isLiveChatViewModel = this is WelraRaMessagingViewModel;

            if (SubscriptionTokens == null || (isLiveChatViewModel && _isConnected))
            {
                return;
            }

            if (SubscriptionTokens.Count <= 0)
            {
                var ownerId = GetType().Name;
                var showNotificationToken = _messenger.Subscribe(GetMessageAction<NotificationItemMessage>(message => HandleShowNotification(message.NotificationItem), MessengerConstants.ShowNotification.FormatInvariant(ownerId)));
                SubscriptionTokens.Add(showNotificationToken);

                var hideNotificationsByTypeToken = _messenger.Subscribe(GetMessageAction<HideNotificationsMessage>(message => HandleHideNotifications(message.Type), MessengerConstants.HideNotificationsByType.FormatInvariant(ownerId)));
                SubscriptionTokens.Add(hideNotificationsByTypeToken);

                var hideNotificationsToken = _messenger.Subscribe(GetMessageAction<HideNotificationsMessage>(message => HandleHideNotifications(), MessengerConstants.HideNotifications.FormatInvariant(ownerId)));
                SubscriptionTokens.Add(hideNotificationsToken);

                var hideNotificationToken = _messenger.Subscribe(GetMessageAction<NotificationItemMessage>(message => HandleHideNotification(message.NotificationItem), MessengerConstants.HideNotification.FormatInvariant(ownerId)));
                SubscriptionTokens.Add(hideNotificationToken);

                var unsubscribeMessageToken = _messenger.Subscribe(GetMessageAction<BaseMessenger>(message => HandleSendMessage(message.MessageMessage, message.Sender), MessengerConstants.SendMessage));
                SubscriptionTokens.Add(unsubscribeMessageToken);

                var sendMessageToken = _messenger.Subscribe(GetMessageAction<MvxSubscriptionToken>(message => HandleUnSubscribeFromMessage(message), MessengerConstants.UnsubscribeMessage));
                SubscriptionTokens.Add(sendMessageToken);

                var showStaticNotificationToken = _messenger.Subscribe(GetMessageAction<NotificationItemMessage>(message => HandleShowStaticNotification(message.NotificationItem), MessengerConstants.ShowStaticNotification.FormatInvariant(ownerId)));
                SubscriptionTokens.Add(showStaticNotificationToken);

                var hideStaticNotificationToken = _messenger.Subscribe(GetMessageAction<NotificationItemMessage>(message => HandleHideStaticNotification(), MessengerConstants.HideStaticNotification.FormatInvariant(ownerId)));
                SubscriptionTokens.Add(hideStaticNotificationToken);
            }
        }

        /// <summary>
        /// The action for a keyed message: it runs only for messages sent under this key whose
        /// content is a <typeparamref name="TContent"/>.
        /// </summary>
        private static Action<KeyedMessage> GetMessageAction<TContent>(Action<TContent> action, string key)
        {
            return message =>
            {
                if (message.Key == key && message.Content is TContent content)
                {
                    action(content);
                }
            };
        }
    }

    public abstract class BaseViewModelResult<TResult> : BaseViewModel, IMvxViewModelResult<TResult>
    {
        private TaskCompletionSource<object> _closeCompletionSource;

        public TaskCompletionSource<object> CloseCompletionSource
        {
            get => _closeCompletionSource;
            set => _closeCompletionSource = value;
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            if (_closeCompletionSource != null && (_closeCompletionSource?.Task.IsCanceled==false))
            {
                _closeCompletionSource?.TrySetCanceled();
            }

            base.ViewDestroy(viewFinishing);
        }
    }

    public abstract class BaseViewModel<TParameter, TResult> : BaseViewModel, IMvxViewModel<TParameter, TResult>
    {
        private TaskCompletionSource<object> _closeCompletionSource;

        public TaskCompletionSource<object> CloseCompletionSource
        {
            get => _closeCompletionSource;
            set => _closeCompletionSource = value;
        }

        public abstract void Prepare(TParameter parameter);

        /// <summary>
        /// The result the screen closes with.
        /// </summary>
        protected TResult ResultData { get; set; }

        /// <summary>
        /// Closes the screen, handing ResultData to whoever navigated to it.
        /// </summary>
        protected Task Close() => NavigationService.Close(this, ResultData);

        public sealed override void ViewDestroy(bool viewFinishing = true)
        {
            if (_closeCompletionSource != null && (_closeCompletionSource?.Task.IsCanceled==false))
            {
                _closeCompletionSource?.TrySetCanceled();
            }

            base.ViewDestroy(viewFinishing);
        }
    }

    public abstract class BaseWebViewModel : BaseViewModel<WebViewParameter>, IBaseWebViewModel
    {
        private bool _showBottomNavigation;

        public string WebViewUrl { get; private set; }

        public bool IsPdf { get; private set; }

        public bool IsLocalAsset { get; private set; }

        public LocalAssetType LocalAssetType { get; private set; }

        public bool IsOffersWebView { get; private set; }
        public bool ShowBottomNavigation { get => _showBottomNavigation; set => _showBottomNavigation = value; }

        public string GetBearerToken() => Preferences.Get(PreferenceKeys.AccessToken, null);

        private string _title;
        public sealed override string Title
        {
            get => _title;
        }

        protected sealed override string TitleLocalizationResource
        {
            get => nameof(ViewModelTitleResources.WebViewTitle);
        }

        public sealed override void Prepare(WebViewParameter parameter)
        {
            WebViewUrl = parameter.Url;
            IsPdf = parameter.IsPdf;
            IsLocalAsset = parameter.IsLocalAsset;
            _showBottomNavigation = parameter.ShowBottomNavigation;
            _title = parameter.Title;
            LocalAssetType = parameter.LocalAssetType;
        }
    }
}
