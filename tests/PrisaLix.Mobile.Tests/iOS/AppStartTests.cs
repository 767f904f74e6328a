using System;
using System.IO;
using MvvmCross.Platforms.Ios.Views;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS;
using PrisaLix.Mobile.iOS.Views;
using UIKit;
using Xunit;

namespace PrisaLix.Mobile.Tests.iOS
{
    // The app's own start on the device stand-in: UIApplication.Main with the principal class and
    // delegate that Application.Main names, no touches. It shares the process-wide base-address
    // variable (an address where nothing listens) and the MvvmCross container, so it runs alone.
    [Collection("ApiBaseAddress")]
    public sealed class AppStartTests
    {
        [Fact]
        public void TheStartShowsTheLoginScreenBoundToLoginViewModel()
        {
            var input = Console.In;
            var output = Console.Out;
            var screen = new StringWriter();
            Environment.SetEnvironmentVariable("PRISALIX_API_BASE_ADDRESS", "http://127.0.0.1:9");
            try
            {
                Console.SetIn(new StringReader(string.Empty));
                Console.SetOut(screen);

                UIApplication.Main(new string[0], typeof(TimerApplication), typeof(AppDelegate));
            }
            finally
            {
                Console.SetIn(input);
                Console.SetOut(output);
                Environment.SetEnvironmentVariable("PRISALIX_API_BASE_ADDRESS", null);
            }

            Assert.Contains("== LoginViewController", screen.ToString());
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
