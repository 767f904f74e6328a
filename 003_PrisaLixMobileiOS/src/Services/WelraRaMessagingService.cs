/*
 * Drives the chat messaging SDK for the shared messaging service. Most calls do nothing until
 * InitializeAsync has started the SDK and set LPSDKIsInitialized; that call also loads the
 * customization file and sends the stored user profile. Logout reapplies the customization, logs
 * out and then shuts down. Shutdown hides the conversation first, and Reset adds a warm start on
 * top of Logout. The public OnLP handlers turn failures and dismissals into analytics occurrences
 * and connection status changes, and the unread count is refetched on menu toggles and dismissals.
 */
using System;
using Foundation;
using WelraRaMessagingSDK.iOS;
using WelraRa.Messaging;
using System.Runtime.CompilerServices;
using UIKit;
using PrisaLix.Mobile.Models.LiveChat;
using PrisaLix.Mobile.Core.Services;
using System.Threading.Tasks;
using MvvmCross.Logging;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.iOS.Services
{
    public sealed class WelraRaMessagingService : BaseWelraRaMessagingService, IWelraRaMessagingService
    {
        public WelraRaMessagingService(IMvxLogProvider logProvider,
            IWelraRaMessagingStore messagingStore,
            IAccountMediator accountMediator,
            IAppInactivityService timerService)
            : base(logProvider, messagingStore, accountMediator, timerService)
        {
        }

        /// <summary>
        /// Starts the chat SDK with its delegate and the user's profile; later calls are ignored
        /// once it is running.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed Task InitializeAsync()
        {
            if (!LPSDKIsInitialized)
            {
                // The SDK gets a new delegate object, and the flag is set right after, so a second
                // call skips the whole block.
                LPMessagingService.Instance.Initialize(new LPMessagingDelegate());
                LPSDKIsInitialized = true;
                // The customization is posted to the main thread, so it may apply after this
                // method returns.
                CustomizeConfiguration();
                SetUserProfile();
            }
            return Task.CompletedTask;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void HideConversationScreen()
        {
            //If we're not initialized, there is no conversation view therefore hide is not valid
            if (LPSDKIsInitialized)
            {
                LPConversationViewController.Dismiss();
                // Dismissing also refreshes the unread count when it was above zero.
                OnLPConversationViewDismiss();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void Logout()
        {
            if (LPSDKIsInitialized)
            {
                CustomizeConfiguration();

                LPMessagingService.Instance.Logout();
                // Shutdown runs after logout, so logging out also hides the conversation and
                // unregisters supervisor contacts.
                Shutdown();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void Shutdown()
        {
            if (LPSDKIsInitialized)
            {
                // The conversation screen is closed before the SDK shuts down.
                HideConversationScreen();

                UnregisterToSupervisorContacts();
                LPMessagingService.Instance.Shutdown();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void Reset() //warm LP start
        {
            if (LPSDKIsInitialized)
            {
                // Reset therefore logs out and shuts down before the warm start, and then reports
                // the connection as connected.
                Logout();
                LPMessagingService.Instance.WarmStart();
                ConnectionStatusChange(ConnectionStatuses.Connected);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ToggleMenuOptions(UIBarButtonItem button)
        {
            // The count request starts before the menu toggles; with an agent assigned, the result
            // arrives later through a callback.
            RetrieveUnreadMessagesCount();
            button.ToggleMenu();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override sealed void Reconnect()
        {
            if (IsSignedin)
            {
                SessionService.Instance.Connect();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override sealed void EndConversation(bool clearHistoryOnEnd)
        {
            if (LPSDKIsInitialized)
            {
                ConversationsService.Instance.EndConversation(clearHistoryOnEnd);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override sealed void SetUrgentPriority()
        {
            if (LPSDKIsInitialized)
            {
                ConversationsService.Instance.MarkAsUrgent();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override sealed void RetrieveUnreadMessagesCount()
        {
            // Without an assigned agent, no request is made and the count drops to zero at once.
            if (IsAgentAssigned)
            {
                ConversationsService.Instance.GetUnreadMessageCount(OnUnreadMessagesCountRetrieved, OnUnreadMessagesCountRetrievedWithError);
            }
            else
            {
                UnreadMessagesCount = 0;
            }
        }

        /// <summary>
        /// The conversation shows inside the chat screen, for the customer, authenticated with the
        /// session's chat token; from any other screen the chat screen opens first, and shows the
        /// conversation once it appears.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override sealed void ShowConversationScreen()
        {
            // Navigation is started without being awaited, and the conversation is not shown in
            // this call.
            var container = WelraRaService.Instance.ViewController;
            if (!(container is Views.WelraRaMessagingViewController))
            {
                _ = MvvmCross.Mvx.IoCProvider.Resolve<MvvmCross.Navigation.IMvxNavigationService>().Navigate<Core.ViewModels.WelraRaMessagingViewModel>();
                return;
            }

            // The profile is sent again each time, so the latest stored names and contacts go with
            // the conversation.
            SetUserProfile();
            // The token is read from the current session at the moment the conversation is shown.
            var authentication = new LPAuthenticationParams { Jwt = SessionStore.Current.LPAccessToken, Type = LPAuthenticationType.Authenticated };
            WelraRa.Messaging.LPMessaging.Instance.ShowConversation(new LPConversationViewParams { ContainerViewController = container }, authentication);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CustomizeConfiguration()
        {
            // The JSON is read and applied on the main thread. The embedded resource must exist,
            // or the reader throws on a null stream.
            Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(() =>
            {
                var assembly = typeof(WelraRaMessagingService).Assembly;
                using (var stream = assembly.GetManifestResourceStream($"PrisaLix.Mobile.iOS.AppResources.WelraRaCustomConfig.welrara.json"))
                using (var jsonReader = new System.IO.StreamReader(stream))
                {
                    var jsonData = Newtonsoft.Json.Linq.JObject.Parse(jsonReader.ReadToEnd());
                    LPMessagingSDKConfigManager.Instance.AddCustomizationConfiguration(jsonData);
                }
            });
        }

        /// <summary>
        ///     Registers the device for push notifications
        /// </summary>
        /// <param name="token">Push notification token</param>
        /// <param name="notificationDelegate">Push notification delegate</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterForPush(NSData token, LPNotificationDelegate notificationDelegate = null)
        {
            // Before the SDK is started, the token is not registered and the call does nothing.
            if (LPSDKIsInitialized)
            {
                LPMessagingService.Instance.RegisterForPushWithData(token, notificationDelegate);
            }
        }

        /// <summary>
        ///     Handles a recieved push notification
        /// </summary>
        /// <param name="userInfo">Push notification information</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandlePush(NSDictionary userInfo)
        {
            if (LPSDKIsInitialized)
            {
                LPMessagingService.Instance.HandleNotification(userInfo);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetUserProfile()
        {
            var firstName = DataStore.StringDataStore.GetString(Core.Stores.DataStoreKeys.UserFirstName);
            var lastName = DataStore.StringDataStore.GetString(Core.Stores.DataStoreKeys.UserLastName);
            var phoneNumber = DataStore.StringDataStore.GetString(Core.Stores.DataStoreKeys.UserPhone);
            var email = DataStore.StringDataStore.GetString(Core.Stores.DataStoreKeys.UserEmailAddress);

            var profile = new LPUserProfile();
            
            // String interpolation turns a missing value into an empty string, so each field gets
            // a non-null NSString.
            profile.Phone = new NSString($"{phoneNumber}");
            profile.ContactEmail = new NSString($"{email}");

            // Names are lowercased: "Ana" becomes "ana", and a missing name becomes an empty
            // string.
            profile.FirstName = new NSString($"{firstName?.ToLower()}");
            profile.LastName = new NSString($"{lastName?.ToLower()}");

            LPMessagingService.Instance.SetConsumerProfile(profile);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnUnreadMessagesCountRetrieved(nint count)
        {
            // The native count is narrowed to int.
            UnreadMessagesCount = (int)count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnUnreadMessagesCountRetrievedWithError(NSError error)
        {
            // On error, the user sees an error and the count is reset to zero.
            DisplayError();

            UnreadMessagesCount = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnLPAuthenticationFailed(string error)
        {
            var authError = new WelraRaAuthError
            {
                Analytic = "sdk_message_authentication_failed",
                AuthError = error,
            };

            // Authentication failures are reported with the SDK's error text attached.
            OnLPGenericOccurrence(authError);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnLPObseleteVersionUsed()
        {
            var obsoleteEvent = new LiveChatGenericOccurrence
            {
                Analytic = "sdk_message_obseleted",
            };

            OnLPGenericOccurrence(obsoleteEvent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnLPHasConnectionError()
        {
            var obsoleteEvent = new LiveChatGenericOccurrence
            {
                Analytic = "sdk_connection_errors_retries_failed",
            };

            // The status turns disconnected before the occurrence is reported, while a
            // retries-failed call below only changes the status.
            ConnectionStatusChange(ConnectionStatuses.Disconnected);
            OnLPGenericOccurrence(obsoleteEvent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnLPConnectionRetriesFailed()
        {
            ConnectionStatusChange(ConnectionStatuses.Disconnected);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnLPConversationViewDismiss()
        {
            // The count is refetched only while it is above zero, so a zero count stays as it is.
            if (UnreadMessagesCount > 0)
            {
                RetrieveUnreadMessagesCount();
            }
        }
    }
}
