using Foundation;
using MvvmCross;
using PrisaLix.Mobile.iOS.Navigation;
using UIKit;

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
        /// The window's safe-area insets.
        /// </summary>
        UIEdgeInsets SafeAreaInsets => Window.SafeAreaInsets;

        public override bool FinishedLaunching(UIApplication application, NSDictionary launchOptions)
        {
            LaunchOptions = launchOptions;
            return base.FinishedLaunching(application, launchOptions);
        }

        /// <summary>
        /// A timed-out session goes back to the Login screen when no one is signed in any more.
        /// </summary>
        void Application_TimeOut()
        {
            Mvx.IoCProvider.Resolve<IScreenPresenter>().CheckAuthAndNavigateToLogin(0);
        }
    }
}
