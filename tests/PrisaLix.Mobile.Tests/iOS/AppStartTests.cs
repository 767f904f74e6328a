using System;
using System.IO;
using MvvmCross.Platforms.Ios.Views;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS;
using PrisaLix.Mobile.iOS.Views;
using PrisaLix.Mobile.Tests.Api;
using UIKit;
using Xunit;

namespace PrisaLix.Mobile.Tests.iOS
{
    // The app's own start on the device stand-in: UIApplication.Main with the principal class and
    // delegate that Application.Main names, touched by the lines given. It shares the process-wide
    // base-address variable and the MvvmCross container, so it runs alone.
    [Collection("ApiBaseAddress")]
    public sealed class AppStartTests
    {
        /// <summary>
        /// Runs the app on the device with the input lines (against the server and data folder
        /// set up before); returns the screens it printed.
        /// </summary>
        internal static string RunApp(params string[] lines)
        {
            var input = Console.In;
            var output = Console.Out;
            var screen = new StringWriter();
            // A new app process starts with no one signed in and no loan chosen.
            UserStore.ClearAll();
            PrisaLix.Mobile.Core.Stores.ViewModelStore.ClearAll();
            try
            {
                Console.SetIn(new StringReader(string.Join("\n", lines)));
                Console.SetOut(screen);

                UIApplication.Main(new string[0], typeof(TimerApplication), typeof(AppDelegate));
            }
            finally
            {
                Console.SetIn(input);
                Console.SetOut(output);
            }
            return screen.ToString();
        }

        [Fact]
        public void TheFirstStartShowsTheOnboardingPagesThenLoginAndLaterStartsGoStraightToLoginWhichOffersAnUpdate()
        {
            using (new LocalApiServer(request => request.Path.EndsWith("/Security_GetAppVersionInfo")
                ? (200, @"{""minIosVersion"":""0.0.0"",""maxIosVersion"":""99.0.0""}")
                : (200, "{}")))
            {
                var first = RunApp("tap Next", "tap Next", "tap Next", "tap Next", "tap Register my account", "tap Log in");
                var later = RunApp();

                Assert.StartsWith("== OnboardingViewController", first);
                Assert.Contains("label: Payments", first);
                Assert.Contains("[open] " + PrisaLix.Mobile.Core.Constants.Urls.RegisterUrl, first);
                Assert.Contains("== LoginViewController", first);
                Assert.StartsWith("== LoginViewController", later);
                Assert.Contains("alert \"App Update\"", later);
            }

            var top = UIApplication.SharedApplication.KeyWindow.RootViewController;
            while (top is UINavigationController navigation)
            {
                top = navigation.TopViewController;
            }
            var login = Assert.IsType<LoginViewController>(top);
            Assert.IsType<LoginViewModel>(((IMvxIosView)login).ViewModel);
            Assert.IsType<TimerApplication>(UIApplication.SharedApplication);
        }
    }
}
