/*
 * Shared, platform-neutral half of a live-chat messaging service: subclasses implement the SDK
 * calls as abstract hooks, and this class turns them into store updates and app-wide
 * notifications. Chat state lives in MessagingStore, the token-retrieval flag and the session's
 * access token. Opening a chat goes through RequestMessagingClient, which initializes the SDK if
 * needed, fetches chat data when the session has no token, and then calls OpenConversation. The
 * OnLP callbacks mostly log; a few open or shut down the chat, refresh the unread count, or raise
 * LPAgentNameChanged. Most state changes are followed by a main-thread notification so screens can
 * refresh.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Models;
using MvvmCross.Logging;
using PrisaLix.Mobile.Core.Events;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Core.Services
{
    using Constants = PrisaLix.Mobile.Core.Helpers.Constants;

    public abstract partial class BaseWelraRaMessagingService : IWelraRaMessagingService
    {
        protected readonly IWelraRaMessagingStore MessagingStore;
        protected readonly IMvxLog Log;
        protected readonly IAccountMediator AccountMediator;
        /// <summary>
        /// Read only by OnUserInteraction for its idle seconds; when it is null, that idle check
        /// never passes.
        /// </summary>
        protected readonly IAppInactivityService AppTimerService;

        /// <summary>
        /// Set by OnLETokenRetrievalStarted and cleared by OnLETokenRetrievalCompleted; exposed
        /// read-only through TokenRetrievalInProgress.
        /// </summary>
        bool tokenRetrievalInProgress;
        EventHandler<string> onLPAgentNameChanged;
        /// <summary>
        /// The explicit add and remove keep handlers in a private delegate, so
        /// OnLPAgentDetailsReceived can raise the event with this service as sender.
        /// </summary>
        public event EventHandler<string> LPAgentNameChanged
        {
            add { onLPAgentNameChanged += value; }
            remove { onLPAgentNameChanged -= value; }
        }

        /// <summary>
        /// Set by subclasses; RequestMessagingClient checks it to decide whether InitializeAsync
        /// must run before a chat opens.
        /// </summary>
        public bool LPSDKIsInitialized { get; protected set; }
        /// <summary>
        /// These read-only properties, except TokenRetrievalInProgress, forward to MessagingStore.
        /// </summary>
        public bool IsLiveChatAllowed => MessagingStore.MessagingAllowed;
        public bool HasUnreadMessages => MessagingStore.HasUnreadMessages;
        public bool TokenRetrievalInProgress => tokenRetrievalInProgress;
        public bool ShowAgentName => MessagingStore.ShowAgentName;
        public bool IsMessagingInProgress => MessagingStore.IsMessagingInProgress;
        public string AgentNickName => MessagingStore.AgentNickName;

        /// <summary>
        /// True only when the current session holds a non-empty WelraRa access token; a null or
        /// empty token counts as absent.
        /// </summary>
        bool HasLeAccessToken => !string.IsNullOrEmpty(SessionStore.Current.LPAccessToken);

        /// <summary>
        /// Hooks that each platform subclass implements against its messaging SDK; the public
        /// methods below call them and then update the store and send notifications.
        /// </summary>
        public abstract Task InitializeAsync();
        public abstract void HideConversationScreen();
        public abstract void Logout();
        public abstract void Shutdown();
        protected abstract void Reconnect();
        protected abstract void RetrieveUnreadMessagesCount();
        protected abstract void ShowConversationScreen();
        protected abstract void EndConversation(bool clearHistoryOnEnd);
        protected abstract void SetUrgentPriority();

        public BaseWelraRaMessagingService(
            IMvxLogProvider logProvider,
            IWelraRaMessagingStore messagingStore,
            IAccountMediator accountMediator,
            IAppInactivityService timerService)
        {
            Log = logProvider.GetLogFor<BaseWelraRaMessagingService>();
            MessagingStore = messagingStore;
            AccountMediator = accountMediator;
            AppTimerService = timerService;
        }

        /// <summary>
        /// Clears the store and drops the in-progress flag, which also hides any loading dialog,
        /// before telling screens the history is gone.
        /// </summary>
        public virtual void Reset()
        {
            MessagingStore.Reset();
            SetMessagingInProgress(false);
            NotificationCenter.NotifyOnMainThread(Constants.ConversationHistoryClearedNotification);
        }

        /// <summary>
        /// The store always takes the new value, but only true sends HasNewMessagesNotification; a
        /// change to false notifies nobody.
        /// </summary>
        public void SetHasUnreadMessages(bool hasUnreadMessages)
        {
            MessagingStore.SetHasUnreadMessages(hasUnreadMessages);
            if (hasUnreadMessages) NotificationCenter.NotifyOnMainThread(Constants.HasNewMessagesNotification);
        }

        /// <summary>
        /// Order is SDK first, store second, notification last: the conversation ends with history
        /// dropped, then the local store is emptied.
        /// </summary>
        public void ClearHistory()
        {
            EndConversation(clearHistoryOnEnd: true);
            MessagingStore.Reset();
            NotificationCenter.NotifyOnMainThread(Constants.ConversationHistoryClearedNotification);
        }

        /// <summary>
        /// Ends the conversation but keeps its history, and records it as resolved; MarkUrgent sets
        /// the resolved flag back to false.
        /// </summary>
        public void MarkResolved()
        {
            EndConversation(clearHistoryOnEnd: false);
            MessagingStore.SetIsResolved(true);
        }

        public void MarkUrgent()
        {
            SetUrgentPriority();
            MessagingStore.SetIsResolved(false);
        }

        public void UpdateOrResetFromProfile(UserProfileResponse profile)
        {
            // A null profile is handled like a logout: Reset runs and nothing is stored.
            if (profile == null)
            {
                Reset();
                return;
            }

            MessagingStore.FirstName = profile.FirstName;
            MessagingStore.LastName = profile.LastName;
            MessagingStore.MessagingAllowed = profile.MessageUsEligible;

            // The chat SDK's consumer profile is read from these keys.
            Xamarin.Essentials.Preferences.Set(Stores.DataStoreKeys.UserFirstName, profile.FirstName);
            Xamarin.Essentials.Preferences.Set(Stores.DataStoreKeys.UserLastName, profile.LastName);
            Xamarin.Essentials.Preferences.Set(Stores.DataStoreKeys.UserEmailAddress, profile.EmailAddress);
            // The phone comes from the first account's contact info; with no accounts or no
            // contact info, the value passed is null.
            Xamarin.Essentials.Preferences.Set(Stores.DataStoreKeys.UserPhone, profile.Accounts?.FirstOrDefault()?.ContactInfo?.AvailablePhoneNumber);
        }

        /// <summary>
        /// Whether the messaging SDK has been set up for this session.
        /// </summary>
        public bool IsWelraRaConfigDone => LPSDKIsInitialized;

        /// <summary>
        /// The messaging SDK reports the place in the queue; until it does, none is known.
        /// </summary>
        public int LPCurrentRankForConversation { get; protected set; }

        /// <summary>
        /// Sets up the messaging SDK.
        /// </summary>
        public virtual Task RequestWelraRaConfig() => InitializeAsync();

        /// <summary>
        /// Opens the conversation, setting up the SDK and getting the session's chat token first
        /// when needed; without a token the conversation stays closed.
        /// </summary>
        public virtual async Task RequestMessagingClient()
        {
            // Initializes the SDK first when no subclass has flagged it ready yet.
            if (!LPSDKIsInitialized)
            {
                await InitializeAsync();
            }

            // Only a missing or empty token triggers a fetch; an existing token is used as is.
            if (!HasLeAccessToken)
            {
                // Passing false marks this as a first retrieval, so messaging is flagged in
                // progress while the fetch runs.
                OnLETokenRetrievalStarted(false);
                var (isSuccess, _, error) = await AccountMediator.FetchLiveChatData();
                // Runs before the success check, so the retrieval flag is cleared on both
                // outcomes; on failure it also drops the in-progress flag.
                OnLETokenRetrievalCompleted(isSuccess);
                // On failure, the error is logged and no conversation opens.
                if (!isSuccess)
                {
                    Log.Error("Unable to Fetch Live Chat Data:", error);
                    return;
                }
            }

            // Reached either with an existing token or after a successful fetch.
            OpenConversation();
        }

        /// <summary>
        /// Deletes the conversation history.
        /// </summary>
        public virtual Task Delete()
        {
            ClearHistory();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Leaves the conversation screen, and closes the screen on top, going back.
        /// </summary>
        public virtual Task GoBack()
        {
            HideConversationScreen();
            var presenter = MvvmCross.Mvx.IoCProvider.Resolve<Utils.ICurrentViewModelPresenter>();
            // The current view model is closed only when the presenter reports a valid view
            // presenter; otherwise only the chat screen is hidden.
            return presenter.IsViewPresenterValid()
                ? MvvmCross.Mvx.IoCProvider.Resolve<MvvmCross.Navigation.IMvxNavigationService>().Close(presenter.GetCurrentViewModel())
                : Task.CompletedTask;
        }

        /// <summary>
        /// async void: callers cannot await it, so the unread state changes only after the fetch
        /// returns.
        /// </summary>
        public async void DetectHasUnreadMessages()
        {
            // The fetch result only decides whether to log; either way, the unread state is then
            // read from the session.
            var (isSuccess, _, error) = await AccountMediator.FetchLiveChatData();
            if (!isSuccess) Log.Error("Unable to Fetch Live Chat Data:", error);
            // A missing session value counts as no unread messages.
            SetHasUnreadMessages(SessionStore.Current.LiveChatHasUnreadMessages ?? false);
        }

        /// <summary>
        /// Flags messaging in progress before showing the SDK screen, then announces it; both a
        /// requested chat and an SDK-reported conversation start come through here.
        /// </summary>
        protected void OpenConversation()
        {
            SetMessagingInProgress(true);
            ShowConversationScreen();
            NotificationCenter.NotifyOnMainThread(Constants.ConversationShownNotification);
        }

        protected void SetMessagingInProgress(bool inProgress)
        {
            // Every change of the in-progress state also dismisses the shared loading dialog.
            UserDialogs.Instance.HideLoading();
            MessagingStore.SetMessagingInProgress(inProgress);
            NotificationCenter.NotifyOnMainThread(Constants.MessagingInProgressChangedNotification);
        }

        protected void OnUserInteraction()
        {
            // Example: IdleSeconds of 45 counts as a new visit and rechecks unread messages, while
            // 30 does not; with no timer service the lifted comparison is false.
            if (AppTimerService?.IdleSeconds > 30) OnPageVisit();
        }

        /// <summary>
        /// A token refresh leaves the in-progress state alone; only a first retrieval marks
        /// messaging as in progress.
        /// </summary>
        /// <summary>
        /// A new visit after a quiet spell: the unread state may have changed meanwhile.
        /// </summary>
        protected virtual void OnPageVisit()
        {
            DetectHasUnreadMessages();
        }

        protected void OnLETokenRetrievalStarted(bool isRefreshing)
        {
            Log.Error("OnLETokenRetrievalStarted");
            tokenRetrievalInProgress = true;
            // A refresh, with isRefreshing true, leaves the in-progress state unchanged.
            if (!isRefreshing) SetMessagingInProgress(true);
            NotificationCenter.NotifyOnMainThread(Constants.LPTokenRetrievalInProgressChangedNotification);
        }

        protected void OnLETokenRetrievalCompleted(bool wasSuccess)
        {
            Log.Error("OnLETokenRetrievalCompleted");
            tokenRetrievalInProgress = false;
            // Success leaves the in-progress state as it was; failure clears it.
            if (!wasSuccess) SetMessagingInProgress(false);
            NotificationCenter.NotifyOnMainThread(Constants.LPTokenRetrievalInProgressChangedNotification);
        }

        /// <summary>
        /// Logout failure and logout success both end in Reset, so local state is cleared either
        /// way.
        /// </summary>
        protected void OnLogoutWithError(string error)
        {
            Log.Error("OnLogoutWithError");
            Log.Error(error);
            Reset();
        }

        protected void OnLogoutWithSuccess()
        {
            Log.Error("OnLogoutWithSuccess");
            Reset();
        }

        protected void OnConversationDisplayed()
        {
            Log.Error("OnConversationDisplayed");
        }

        public void OnLPAgentDetailsReceived(string nickName)
        {
            Log.Error("OnLPAgentDetailsReceived");
            Log.Error(nickName);
            // Forwards the nickname to LPAgentNameChanged subscribers, with this service as
            // sender.
            onLPAgentNameChanged?.Invoke(this, nickName);
        }

        public void OnLPAgentIsTypingStateChanged(bool isTyping)
        {
            Log.Error("OnLPAgentIsTypingStateChanged");
            Log.Error(isTyping.ToString());
        }

        public void OnLPConnectionStateChanged(bool isReady)
        {
            Log.Error("OnLPConnectionStateChanged");
            Log.Error(isReady.ToString());
            // Once the connection is ready, the subclass fetches the unread count from the SDK.
            if (isReady) RetrieveUnreadMessagesCount();
        }

        public void OnLPConversationStarted()
        {
            Log.Error("OnLPConversationStarted");
            // Flags in progress and shows the conversation screen, just as a user-requested open
            // does.
            OpenConversation();
        }

        public void OnLPConversationEnded()
        {
            Log.Error("OnLPConversationEnded");
            // An SDK-reported end of the conversation shuts the service down through the subclass.
            Shutdown();
        }

        public void OnLPCSATDismissedOnSubmittion()
        {
            Log.Error("OnLPCSATDismissedOnSubmittion");
        }

        public void OnLPCSATLoaded()
        {
            Log.Error("OnLPCSATLoaded");
        }

        public void OnLPCSATScoreSubmitted()
        {
            Log.Error("OnLPCSATScoreSubmitted");
        }

        public void OnLPCSATSkipped()
        {
            Log.Error("OnLPCSATSkipped");
        }

        public void OnLPError(string error)
        {
            Log.Error("OnLPError");
            Log.Error(error);
        }

        public void OnLPOffHoursStateChanged(bool isOffHours)
        {
            Log.Error("OnLPOffHoursStateChanged");
            Log.Error(isOffHours.ToString());
        }

        public void OnLPTokenExpired()
        {
            Log.Error("OnLPTokenExpired");
        }

        public void OnLPUserDeniedPermission()
        {
            Log.Error("OnLPUserDeniedPermission");
            // Uses Notify rather than NotifyOnMainThread, unlike the other notifications in this
            // class.
            NotificationCenter.Notify(Constants.LPUserDeniedPermissionNotification);
        }
    }
}
