using Foundation;
using MvvmCross;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Utils;
using PrisaLix.Mobile.Core.ViewModels.Base;
using UIKit;
using UserNotifications;

namespace PrisaLix.Mobile.iOS
{
    /// <summary>
    /// The delegate's session state: the flag the inactivity timer sets while a screen is busy,
    /// and what a timeout does.
    /// </summary>
    public sealed partial class AppDelegate
    {
        /// <summary>
        /// Set by the inactivity timer when it expires while the screen on top is busy with
        /// background work; cleared on the next touch.
        /// </summary>
        public bool ApplicationWillTerminateWhenBackgrounded { get; set; }

        /// <summary>
        /// The options the app was launched with.
        /// </summary>
        NSDictionary LaunchOptions { get; set; }

        /// <summary>
        /// After the setup: the services the delegate's handlers use, the notification centre's
        /// delegate (so an opened notification reaches DidReceiveNotificationResponse), the
        /// observer of the inactivity timeout, then the SDKs, the appearance and the push
        /// registration.
        /// </summary>
        public override bool FinishedLaunching(UIApplication application, NSDictionary launchOptions)
        {
            LaunchOptions = launchOptions;
            var launched = base.FinishedLaunching(application, launchOptions);
            MainApplication = Mvx.IoCProvider.Resolve<IMainApplication>();
            _dataStore = Mvx.IoCProvider.Resolve<IDataStore>();
            UNUserNotificationCenter.Current.Delegate = this;
            AppTimeoutNotificationToken = NSNotificationCenter.DefaultCenter.AddObserver(new NSString(TimerApplication.ApplicationDidTimeoutNotification), ApplicationDidTimeout);
            InitializeFacebookSDK();
            CustomizeAppearance();
            SetupNotifications();
            return launched;
        }

        /// <summary>
        /// A timed-out session ends on the screen on top: it signs out and shows the Login screen.
        /// </summary>
        void Application_TimeOut()
        {
            _ = (MainApplication.GetCurrentViewModel() as IBaseViewModel)?.ApplicationTimeoutCallbackAsync();
        }
    }
}
