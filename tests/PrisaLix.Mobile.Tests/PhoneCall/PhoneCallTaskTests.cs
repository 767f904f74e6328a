/*
 * Starts the iOS app loop through UIApplication.Main with a delegate whose FinishedLaunching runs
 * a given action, with the console redirected so its output can be read. The phone call test uses
 * this to check that the plugin opens a tel URL with the number unchanged.
 */
using System;
using System.IO;
using MvvmCross;
using MvvmCross.Plugin.PhoneCall;
using MvvmCross.Plugin.PhoneCall.Platforms.Ios;
using UIKit;
using Xunit;

namespace PrisaLix.Mobile.Tests.PhoneCall
{
    /// <summary>
    /// Runs the device (UIApplication.Main) with the console redirected, so nothing else may run
    /// beside it.
    /// </summary>
    [CollectionDefinition("PhoneCall device", DisableParallelization = true)]
    public sealed class PhoneCallDeviceCollection
    {
    }

    [Collection("PhoneCall device")]
    public sealed class PhoneCallTaskTests
    {
        [Fact]
        public void MakePhoneCall_OpensTheTelUrlOfTheNumberAsGiven()
        {
            var screen = RunDevice(() =>
            {
                // Loading the plugin registers the phone call task that the next line resolves.
                new Plugin().Load();
                Mvx.IoCProvider.Resolve<IMvxPhoneCallTask>().MakePhoneCall("Dealer", "1-800 555-0199");
            });

            // Spaces and hyphens in the number pass into the URL as given.
            Assert.Contains("opened tel:1-800 555-0199" + Environment.NewLine, screen);
        }

        /// <summary>Launches the device with no touches; the action runs in FinishedLaunching. Returns what it printed.</summary>
        private static string RunDevice(Action onLaunch)
        {
            var input = Console.In;
            var output = Console.Out;
            var printed = new StringWriter();
            try
            {
                // Empty input gives the device no touches.
                Console.SetIn(new StringReader(string.Empty));
                Console.SetOut(printed);
                // Static because Main constructs the delegate from its type, so the action cannot
                // be passed to it.
                LaunchingDelegate.OnLaunch = onLaunch;
                UIApplication.Main(new string[0], (Type)null, typeof(LaunchingDelegate));
            }
            finally
            {
                // Restored in finally so a failing launch does not leave other tests writing to
                // this capture.
                Console.SetIn(input);
                Console.SetOut(output);
            }
            return printed.ToString();
        }

        private sealed class LaunchingDelegate : UIApplicationDelegate
        {
            public static Action OnLaunch;

            public override bool FinishedLaunching(UIApplication application, Foundation.NSDictionary launchOptions)
            {
                OnLaunch();
                return true;
            }
        }
    }
}
