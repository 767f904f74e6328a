/*
 * Receives iOS app events for the MvvmCross app and routes push notifications, opened links and
 * lifecycle changes. SetupNotifications asks for push permission, then RegisterNewToken and
 * SetOrUpdateInstanceID report the Firebase token to analytics. The APN token is saved and, when
 * the user is signed in, sent through AppCenterAPI. A notification marked with _lpmSource goes to
 * the WelraRa chat SDK. Any other goes to FCMHandler, after which
 * OnFromNotificationTappedWhileAppInBackground or OnNotificationReceivedWhileAppOpened acts on the
 * request held by the URL navigation service. The handlers treat a data store token as "signed in"
 * and do nothing while a session-timeout or logout screen is on top.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Firebase.CloudMessaging;
using Foundation;
using PrisaLix.Mobile.Api.Extensions;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Helpers;
using PrisaLix.Mobile.iOS.Services;
using PrisaLix.Mobile.Core.Utils;
using WelraRa.Messaging.SDK;
using MvvmCross;
using MvvmCross.Logging;
using MvvmCross.Platforms.Ios.Core;
using MvvmCross.ViewModels;
using UIKit;
using UserNotifications;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.iOS.Navigation;

namespace PrisaLix.Mobile.iOS
{
    // The UIApplicationDelegate for the application. This class is responsible for launching the
    // User Interface of the application, as well as listening (and optionally responding) to
    // application events from iOS.
    [Register("AppDelegate")]
    public sealed partial class AppDelegate : MvxApplicationDelegate<Setup, Core.App>, IUNUserNotificationCenterDelegate, IMessagingDelegate
    {
        UIWindow _window;
        /// <summary>
        /// Tag that marks the white cover view, so OnActivated can find the view OnResignActivation
        /// added and remove it.
        /// </summary>
        nint SecurityBackgroundViewTag = 79492102;
        LPMessagingDelegate MyLPDelegate;
        LPNotificationDelegate MyLPNotificationDelegate;
        /// <summary>
        /// Every notification handler reads this to tell whether the user is signed in (a non-null
        /// token); SetOrUpdateInstanceID assigns it.
        /// </summary>
        IDataStore _dataStore = null;
        /// <summary>
        /// Resolved from the MvvmCross container the first time OpenUrl or a notification handler
        /// needs it, then reused.
        /// </summary>
        IUrlNavigationService _urlNavigationService = null;
        IMainApplication MainApplication;
        IMvxLog Log = MvvmCross.Logging.MvxLog.Instance;
        NSObject AppTimeoutNotificationToken;
        string APNToken;
        IAnalyticsService _analyticsService;
        IAdobeAnalyticsService _adobeAnalyticsService;

        /// <summary>
        /// Backs the window that the notification dialogs are presented from and that OnActivated
        /// resets.
        /// </summary>
        public override UIWindow Window
        {
            get
            {
                return _window;
            }
            set
            {
                _window = value;
            }
        }

        /// <summary>
        /// Turns the token bytes into lowercase hex, two digits per byte, so bytes 0x1F 0x0A give
        /// "1f0a". The string is kept in memory and in preferences. It is sent through AppCenterAPI
        /// for the current environment only when the data store holds an auth token.
        /// </summary>
        public override void RegisteredForRemoteNotifications(UIApplication application, NSData deviceToken)
        {
            var tokenString = String.Join(String.Empty, deviceToken.ToArray().Select(b => b.ToString("x2")).ToArray());
            System.Diagnostics.Debug.WriteLine($"APN device token: {deviceToken}");
            // Kept for the device update sent at sign-in (DeviceHelper.GetAPNToken).
            APNToken = tokenString;
            Xamarin.Essentials.Preferences.Set(nameof(APNToken), APNToken);
            var authToken = _dataStore.GetToken();
            if (authToken != null)
            {
                AppCenterAPI.SendAPNDeviceTokenToAzureApp(MainApplication.CurrentEnvironment(), tokenString);
            }
        }

        /// <summary>
        /// A registration failure is only written to debug output; nothing here retries it.
        /// </summary>
        public override void FailedToRegisterForRemoteNotifications(UIApplication application, NSError error)
        {
            System.Diagnostics.Debug.WriteLine($"Failed to register APN, error: {error.Description}");
        }

        /// <summary>
        /// The completion handler tells iOS whether the fetch produced data; for a signed-in user,
        /// NewData is reported before the chat SDK handles the message.
        /// </summary>
        public override void DidReceiveRemoteNotification(UIApplication application, NSDictionary userInfo, Action<UIBackgroundFetchResult> completionHandler)
        {
            if (userInfo != null)
            {
                System.Diagnostics.Debug.WriteLine($"Did Receive Remote Notification, received userInfo from notification response: {userInfo}");
            }

            // Remote notifications are handled only while signed in. Otherwise the completion
            // handler reports that there is no data.
            if (_dataStore.GetToken() != null)
            {
                completionHandler(UIBackgroundFetchResult.NewData);
                // The "_lpmSource" key marks a message that belongs to the WelraRa chat, so it
                // is passed to that SDK.
                if (userInfo["_lpmSource"] != null)
                {
                    WelraRa.Messaging.SDK.LPMessagingSDK.Instance.HandleApnsMessage(userInfo, application);
                }
            }
            else
            {
                completionHandler(UIBackgroundFetchResult.NoData);
            }
        }

        /// <summary>
        /// Runs when the user acts on a notification. While the timeout or logout screen is on top,
        /// it only completes. Otherwise, for a signed-in user, Adobe tracking runs first, then the
        /// chat or FCM route. The completion handler is called on both paths.
        /// </summary>
        [Export("userNotificationCenter:didReceiveNotificationResponse:withCompletionHandler:")]
        public void DidReceiveNotificationResponse(UNUserNotificationCenter center, UNNotificationResponse response, Action completionHandler)
        {
            foreach (var key in response.Notification.Request.Content.UserInfo.Keys)
            {
                System.Diagnostics.Debug.WriteLine($"Received userInfo from response, key: {key}, value: {response.Notification.Request.Content.UserInfo[key]}");
            }

            // The current screen is the view model of the last fragment the screen presenter
            // holds.
            var currentScreen = ((IScreenPresenter)Mvx.IoCProvider.GetSingleton(typeof(IScreenPresenter))).ViewModelFragments.Last()?.ViewModel;
            if (currentScreen != null && (currentScreen is SessionTimeoutViewModel || currentScreen is LogoutTransitionViewModel))
            {
                completionHandler();
                return;
            }

            if (_dataStore.GetToken() != null)
            {
                HandleAdobeCampaignTracking(response);
                // The userInfo dictionary in the JSON-style form that FCMHandler and the Adobe
                // tracking read.
                var payload = response.Notification.Request.Content.UserInfo.ToJsonDictionary();
                // A chat notification goes to the WelraRa SDK, presented from the root view
                // controller. Everything else goes through the FCM payload handling.
                if (response.Notification.Request.Content.UserInfo["_lpmSource"] != null)
                {
                    WelraRa.Messaging.SDK.LPMessagingSDK.Instance.HandleApnsMessage(response.Notification.Request.Content.UserInfo, _window.RootViewController);
                }
                else if (payload != null)
                {
                    // A new FCMHandler is created for each notification, sharing this class's data
                    // store.
                    var fcmHandler = new FCMHandler(_dataStore);
                    if (fcmHandler.IsCustomNotificationType(payload))
                    {
                        fcmHandler.HandleCustomNotification(payload);
                    }
                    else
                    {
                        fcmHandler.SetNotificationRequest(payload, response.Notification.Request.Content.Body);
                        // Inactive means the tap brought the app forward, and Active means it was
                        // already open; a Background state matches no case and leaves the stored
                        // request alone.
                        switch (UIApplication.SharedApplication.ApplicationState)
                        {
                            case UIApplicationState.Inactive:
                                OnFromNotificationTappedWhileAppInBackground();
                                break;
                            case UIApplicationState.Active:
                                OnNotificationReceivedWhileAppOpened();
                                break;
                        }
                    }

                    // Resets the icon badge and removes every pending and delivered notification
                    // of the app, which includes any scheduled local notifications, not just this
                    // one.
                    UIApplication.SharedApplication.ApplicationIconBadgeNumber = 0;
                    UNUserNotificationCenter.Current.RemoveAllPendingNotificationRequests();
                    UNUserNotificationCenter.Current.RemoveAllDeliveredNotifications();
                }
            }
            completionHandler();
        }

        /// <summary>
        /// Called when a notification arrives while the app is in the foreground. The options given
        /// to the completion handler decide how iOS shows it. Unlike
        /// DidReceiveNotificationResponse, no Adobe tracking runs here.
        /// </summary>
        [Export("userNotificationCenter:willPresentNotification:withCompletionHandler:")]
        public void WillPresentNotification(UNUserNotificationCenter center, UNNotification notification, Action<UNNotificationPresentationOptions> completionHandler)
        {
            // Runs only for notifications that WelraRa does not want to show itself. The banner
            // and sound are still always shown at the end.
            if (LPMessagingSDK.Instance.ShouldDisplayApnsNotification(notification.Request.Content.UserInfo) == false && notification.Request.Content.UserInfo != null)
            {
                var currentScreen = ((IScreenPresenter)Mvx.IoCProvider.GetSingleton(typeof(IScreenPresenter))).ViewModelFragments.Last()?.ViewModel;
                if (currentScreen != null && (currentScreen is SessionTimeoutViewModel || currentScreen is LogoutTransitionViewModel))
                {
                    return;
                }

                if (_dataStore.GetToken() != null)
                {
                    var payload = notification.Request.Content.UserInfo.ToJsonDictionary();
                    if (payload != null)
                    {
                        var fcmHandler = new FCMHandler(_dataStore);
                        if (fcmHandler.IsCustomNotificationType(payload))
                        {
                            // The app's own notice is only shown here: it is handled when the
                            // user opens it (DidReceiveNotificationResponse).
                            completionHandler(UNNotificationPresentationOptions.Sound | UNNotificationPresentationOptions.Alert);
                            return;
                        }
                        else
                        {
                            // A non-custom notification is stored and acted on at once by app
                            // state, as in DidReceiveNotificationResponse, without waiting for a
                            // tap.
                            fcmHandler.SetNotificationRequest(payload, notification.Request.Content.Body);
                            switch (UIApplication.SharedApplication.ApplicationState)
                            {
                                case UIApplicationState.Inactive:
                                    OnFromNotificationTappedWhileAppInBackground();
                                    break;
                                case UIApplicationState.Active:
                                    OnNotificationReceivedWhileAppOpened();
                                    break;
                            }
                        }

                        // Same badge and notification clean-up as in
                        // DidReceiveNotificationResponse; the notification is then shown with
                        // sound and banner.
                        UIApplication.SharedApplication.ApplicationIconBadgeNumber = 0;
                        UNUserNotificationCenter.Current.RemoveAllPendingNotificationRequests();
                        UNUserNotificationCenter.Current.RemoveAllDeliveredNotifications();
                    }
                }
            }
            completionHandler(UNNotificationPresentationOptions.Sound | UNNotificationPresentationOptions.Alert);
        }

        /// <summary>
        /// Registers with APNs, then asks the user for alert, badge and sound permission. Only a
        /// grant without an error goes on to the Firebase setup in RegisterNewToken. A refusal or
        /// error is logged, with the error's details when there is one.
        /// </summary>
        void SetupNotifications()
        {
            UIApplication.SharedApplication.RegisterForRemoteNotifications();
            UNUserNotificationCenter.Current.RequestAuthorization(
                UNAuthorizationOptions.Alert | UNAuthorizationOptions.Badge | UNAuthorizationOptions.Sound,
                (granted, error) =>
                {
                        if (error is null && granted)
                        {
                            RegisterNewToken(); // Permission granted explicitly by  user.
                        }
                        else
                    {
                        Log.Error("SetupNotifications(), RequestAuthorization(), registration error and/or user has not turned-on the APN subscription through the device's system settings");
                        if (error != null)
                        {
                            Log.Error(" error = {0}", error.Debug());
                        }
                    }
                });
        }

        /// <summary>
        /// Makes this class the Firebase Messaging delegate, so DidRefreshRegistrationToken
        /// receives later token changes. It then reports the token Firebase holds now and turns on
        /// the direct channel.
        /// </summary>
        void RegisterNewToken()
        {
            UIApplication.SharedApplication.RegisterForRemoteNotifications();

            Messaging.SharedInstance.Delegate = this;
            SetOrUpdateInstanceID(Messaging.SharedInstance.FcmToken);
            Messaging.SharedInstance.ShouldEstablishDirectChannel = true;
        }

        /// <summary>
        /// Resolves the analytics service and the data store from the container and stores both in
        /// the fields the other handlers read. The loan number is MD5-hashed and written as 32
        /// lowercase hex characters (16 bytes, two digits each); when there is none, a fixed
        /// default string is hashed. The FCM token is set as a key value, and the hash, device type
        /// and app version are sent with the diagnostics event. Exceptions reach the caller
        /// unchanged.
        /// </summary>
        void SetOrUpdateInstanceID(string token)
        {
            LogUtil.Debug("AppDelegate.SetOrUpdateInstanceID is being executed...");
            try
            {
                _analyticsService = MainApplication.Container.Resolve<IAnalyticsService>();
                _dataStore = MainApplication.Container.Resolve<IDataStore>();
                string idMD5 = string.Join("", System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.Default.GetBytes(_dataStore.GetLoanNumber()?.ToString() ?? "1234567890")).Select(s => s.ToString("x2")));

                // Create a map for the session and user traits
                var deviceDataMap = new Dictionary<string, string>();
                deviceDataMap.Add(AnalyticsConstants.LoanNumberMD5, idMD5);
                deviceDataMap.Add(AnalyticsConstants.DeviceType, AnalyticsConstants.iPhone);
                deviceDataMap.Add(AnalyticsConstants.AppVersion, Settings.AppVersion);

                LogUtil.Debug("About to execute _analyticsService.DiagnosticsEvent(GenericMessages.FCMInitialization)...");
                _analyticsService.SetSquadKeyDataMapValue(AnalyticsConstants.FCMInstanceId, token);
                _analyticsService.DiagnosticsEvent(GenericMessages.FCMInitialization, deviceDataMap);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Firebase Messaging delegate callback for a new or refreshed token; the token is reported
        /// the same way as at start-up.
        /// </summary>
        public void DidRefreshRegistrationToken(Messaging messaging, string fcmToken)
        {
            LogUtil.Debug("AppDelegate.DidRefreshRegistrationToken is being executed...");
            try
            {
                SetOrUpdateInstanceID(fcmToken);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void OnResignActivation(UIApplication application)
        {
            // Invoked when the application is about to move from active to inactive state.
            // This can occur for certain types of temporary interruptions (such as an incoming phone call or SMS message)
            // or when the user quits the application and it begins the transition to the background state.
            if (DeviceHelper.iOSChecker(13, 0))
            {
                // While the app is inactive, the key window is covered by a white view of its own
                // size, so its content does not show. The tag lets OnActivated find the view
                // again.
                var window = UIApplication.SharedApplication.KeyWindow;
                // The cover is as wide and as high as the key window.
                var view = new UIView(new CoreGraphics.CGRect(window.Frame.X, window.Frame.Y, window.Frame.Width, window.Frame.Height));
                view.BackgroundColor = UIColor.White;
                view.Tag = (int)SecurityBackgroundViewTag;

                window.AddSubview(view);
            }
        }

        /// <summary>
        /// Removes the white cover when the app becomes active. A failure is logged and does not
        /// stop the window level from being reset to Normal.
        /// </summary>
        public override void OnActivated(UIApplication application)
        {
            // Restart any tasks that were paused (or not yet started) while the application was inactive.
            // If the application was previously in the background, optionally refresh the user interface.
            try
            {
                if (DeviceHelper.iOSChecker(13, 0))
                {
                    if (UIApplication.SharedApplication.KeyWindow.ViewWithTag((int)SecurityBackgroundViewTag) is UIView view)
                        view.RemoveFromSuperview();
                }
            }
            catch (Exception e)
            {
                Log.Error("OnActivated() error: {0}", e.Debug());
            }
            if (this.Window != null)
            {
                this.Window.WindowLevel = UIWindowLevel.Normal;
            }
        }

        /// <summary>
        /// Occurs when [will enter foreground].
        /// </summary>
        /// <param name="application">The application.</param>
		public override void WillEnterForeground(UIApplication application)
        {
            // Coming back from the background re-checks sign-in through the screen presenter,
            // passing 0. This is skipped until MvvmCross has started the app.
            if (Mvx.IoCProvider.Resolve<IMvxAppStart>().IsStarted)
            {
                (Mvx.IoCProvider.Resolve<IScreenPresenter>() as IScreenPresenter).CheckAuthAndNavigateToLogin(0);
            }
        }

        /// <summary>
        /// A link opened from outside the app: the URL navigation service follows it for a
        /// signed-in user, or keeps it until sign-in.
        /// </summary>
        public override bool OpenUrl(UIApplication app, NSUrl url, NSDictionary options)
        {
            // Only the URL's absolute string is stored. Returning true tells iOS the URL was
            // accepted, whatever the service later does with it.
            if (_urlNavigationService == null)
            {
                _urlNavigationService = ((IUrlNavigationService)Mvx.IoCProvider.GetSingleton(typeof(IUrlNavigationService)));
            }
            _urlNavigationService.SetViewModelStore(url.AbsoluteString);
            return true;
        }

        /// <summary>
        /// A web link the app opens (a universal link) is followed as OpenUrl follows a link.
        /// </summary>
        public override bool ContinueUserActivity(UIApplication application, NSUserActivity userActivity, UIApplicationRestorationHandler completionHandler)
        {
            // Any other activity type returns false without calling OpenUrl; the options are
            // passed as null.
            return userActivity.ActivityType == NSUserActivityType.BrowsingWeb && OpenUrl(application, userActivity.WebPageUrl, null);
        }

        /// <summary>
        /// Runs the biometric check with the user's stored enabled and allow-prerun settings. The
        /// callback opens the pay-my-loan page for the account with the message, SMS and email URL
        /// templates.
        /// </summary>
        private void OnFiveDayPaymentNotificationTapped(long accountNumber)
        {
            var webHelper = MainApplication.Container.Resolve<IWebHelper>();
            var biometricsUserMetadataManager = MainApplication.Container.Resolve<IBiometricsUserMetadataManager>();
            ISpecialAction.HandleBiometricAuth(
                ((BiometricsUserMetadata)biometricsUserMetadataManager.GetMetadata()).BiometricsEnabled,
                ((BiometricsUserMetadata)biometricsUserMetadataManager.GetMetadata()).BiometricsAllowPrerun,
                async () =>
                {
                    await webHelper.OpenTaskHubMenuWebPage(
                        accountNumber,
                        WebURL.PayMyLoanUrlTemplateMessage,
                        WebURL.PayMyLoanUrlTemplateSms,
                        WebURL.PayMyLoanUrlTemplateEmail);
                });
        }

        /// <summary>
        /// Only an announcement request is processed when a tap brings the app forward; a request
        /// of any other type is left as it is.
        /// </summary>
        private void OnFromNotificationTappedWhileAppInBackground()
        {
            if (_urlNavigationService == null)
            {
                _urlNavigationService = ((IUrlNavigationService)Mvx.IoCProvider.GetSingleton(typeof(IUrlNavigationService)));
            }
            if (_urlNavigationService.NotificationRequest != null &&
                _urlNavigationService.NotificationRequest.NotificationType == NotificationTypes.Announcements)
            {
                _urlNavigationService.ProcessNotificationRequest(_urlNavigationService.NotificationRequest);
            }
        }

        /// <summary>
        /// Acts on the stored request while the app is open, and does nothing on the timeout or
        /// logout screen. An announcement is processed at once on a screen busy with background
        /// work. On the notifications list or detail screen, the user is asked first, and yes opens
        /// the promotion's details in place. On any other screen, the user is asked first, and yes
        /// processes the request.
        /// </summary>
        private void OnNotificationReceivedWhileAppOpened()
        {
            var currentScreen = ((IScreenPresenter)Mvx.IoCProvider.GetSingleton(typeof(IScreenPresenter))).ViewModelFragments.Last()?.ViewModel;
            if (currentScreen != null && (currentScreen is SessionTimeoutViewModel || currentScreen is LogoutTransitionViewModel))
            {
                return;
            }

            if (_urlNavigationService == null)
            {
                _urlNavigationService = ((IUrlNavigationService)Mvx.IoCProvider.GetSingleton(typeof(IUrlNavigationService)));
            }
            if (_urlNavigationService.NotificationRequest != null &&
                _urlNavigationService.NotificationRequest.NotificationType == NotificationTypes.Announcements)
            {
                if (currentScreen is ILoginRequired && (currentScreen as ILoginRequired).IsHandlingBackground())
                {
                    _urlNavigationService.ProcessNotificationRequest(_urlNavigationService.NotificationRequest);
                }
                else if (currentScreen is NotificationsViewModel || currentScreen is NotificationDetailsViewModel)
                {
                    // The promotion id is read now from the JSON in the request's "notification"
                    // data entry, before the dialog, so the answer callback uses this value.
                    string promotionId = JsonUtil.Deserialize<FCMNotificationId>(_urlNavigationService.NotificationRequest.Data["notification"].ToString()).PromotionId;
                    currentScreen.ViewDispatcher.RequestMainThreadAction(() =>
                    {
                        DialogHelper.ShowNotificationInteractionDialog(_urlNavigationService.NotificationRequest.Message, (answer) =>
                        {
                            if (answer == InteractionDialogAnswer.POSITIVE)
                            {
                                if (currentScreen is NotificationsViewModel)
                                {
                                    ((NotificationsViewModel)currentScreen).OnNotificationDetailsRequest(promotionId);
                                }
                                else
                                {
                                    ((NotificationDetailsViewModel)currentScreen).LoadNotificationDetailsAsync(promotionId);
                                }
                            }
                        });
                    });
                }
                else
                {
                    currentScreen.ViewDispatcher.RequestMainThreadAction(() =>
                    {
                        DialogHelper.ShowNotificationInteractionDialog(_urlNavigationService.NotificationRequest.Message, (answer) =>
                        {
                            if (answer == InteractionDialogAnswer.POSITIVE)
                            {
                                _urlNavigationService.ProcessNotificationRequest(_urlNavigationService.NotificationRequest);
                            }
                        });
                    });
                }
            }

            // Only one 5/DPN type will be received at a time, no other checks are needed
            var paymentDPNPayload = _urlNavigationService.Get5DayPayment();
            if (paymentDPNPayload != null)
            {
                // The alert is built and shown through the current screen's dispatcher on the main
                // thread, where UIKit requires it.
                currentScreen.ViewDispatcher.RequestMainThreadAction(() =>
                {
                    // The account number comes from the payload as text and is parsed into a long
                    // for the Yes action.
                    long acctNo = long.Parse(paymentDPNPayload[FcmMessages.AccountNumberKey].ToString());
                    Task.Delay(2000).Wait();
                    UIAlertController dialog;
                    dialog = UIAlertController.Create(paymentDPNPayload[FcmMessages.DPNTitle].ToString(), paymentDPNPayload[FcmMessages.DPNDescription].ToString(), UIAlertControllerStyle.Alert);

                    // Yes opens the payment page for the account through the biometric check; No
                    // only closes the alert.
                    dialog.AddAction(UIAlertAction.Create(LocalizableStrings.Yes, UIAlertActionStyle.Cancel, (a) => { OnFiveDayPaymentNotificationTapped(acctNo); }));
                    dialog.AddAction(UIAlertAction.Create(LocalizableStrings.No, UIAlertActionStyle.Default, null));

                    if (Window.RootViewController != null)
                    {
                        // The dialog is shown from the topmost controller of the presented
                        // stack, because UIKit refuses to present from a
                        // controller that is already presenting.
                        var presenter = Window.RootViewController;
                        while (presenter.PresentedViewController != null)
                        {
                            presenter = presenter.PresentedViewController;
                        }
                        presenter.PresentViewController(dialog, true, null);
                    }
                    // The stored request is cleared here whether or not a root controller was
                    // there to present the alert.
                    _urlNavigationService.ClearNotificationRequest();
                });
            }
        }

        /// <summary>
        /// Hands the timeout notification over to Application_TimeOut; the notification's contents
        /// are not read.
        /// </summary>
        public void ApplicationDidTimeout(NSNotification notification)
        {
            Application_TimeOut();
        }

        /// <summary>
        /// Sets the light status bar style, animated.
        /// </summary>
        void CustomizeAppearance()
        {
            UIApplication.SharedApplication.SetStatusBarStyle(UIStatusBarStyle.LightContent, true);
        }

        /// <summary>
        /// Passes the app's launch options to the Facebook SDK's launch handling.
        /// </summary>
        void InitializeFacebookSDK()
        {
            Facebook.CoreKit.ApplicationDelegate.SharedInstance.FinishedLaunching(UIApplication.SharedApplication, LaunchOptions);
        }

        /// <summary>
        /// Logs the notification's userInfo. When its JSON form has an "action" entry, that entry
        /// is read as a message id payload. A payload with an Id is stamped with the current time
        /// in Java time form and sent to Adobe push tracking. The badge and notifications are
        /// cleared for any non-null response, tracked or not.
        /// </summary>
        private void HandleAdobeCampaignTracking(UNNotificationResponse response)
        {
            if (response != null)
            {
                System.Diagnostics.Debug.WriteLine($"HandleAdobeCampaignTracking(), received userInfo from response: {response.Notification.Request.Content.UserInfo}");
                foreach (var key in response.Notification.Request.Content.UserInfo.Keys)
                {
                    System.Diagnostics.Debug.WriteLine($"HandleAdobeCampaignTracking(), received userInfo from response, key: {key}, value: {response.Notification.Request.Content.UserInfo[key]}");
                }

                var jsonDictionary = response.Notification.Request.Content.UserInfo.ToJsonDictionary();
                if (jsonDictionary != null)
                {
                    foreach (var key in jsonDictionary.Keys)
                    {
                        System.Diagnostics.Debug.WriteLine($"HandleAdobeCampaignTracking(), after using that userInfo.toJsonDictionary extension method, key: {key}, value: {jsonDictionary[key]}");
                    }

                    if (jsonDictionary.ContainsKey("action"))
                    {
                        System.Diagnostics.Debug.WriteLine("HandleAdobeCampaignTracking(), jsonDictionary.ContainsKey('action'), has been returned 'TRUE', achieving this condition...");
                        var payload = JsonUtil.Deserialize<FCMMessageAdobeNotificationDeliveryMessageId>(jsonDictionary["action"].ToString());
                        if (payload.Id != null)
                        {
                            payload.TimeStamp = DateTime.Now.ToJavaTime();

                            Mvx.IoCProvider.Resolve<IAdobeAnalyticsService>().TrackPushNotification(payload);
                        }
                    }
                }

                UIApplication.SharedApplication.ApplicationIconBadgeNumber = 0;
                UNUserNotificationCenter.Current.RemoveAllPendingNotificationRequests();
                UNUserNotificationCenter.Current.RemoveAllDeliveredNotifications();
            }
        }
    }
}
