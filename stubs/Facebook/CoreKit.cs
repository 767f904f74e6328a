// Stand-in for the Facebook SDK's core kit (native, not served here): the launch hook and app
// events. Nothing is sent anywhere; each call is said on standard error.
using System;
using Foundation;
using UIKit;

namespace Facebook.CoreKit
{
    public class ApplicationDelegate
    {
        public static ApplicationDelegate SharedInstance { get; } = new ApplicationDelegate();

        public bool FinishedLaunching(UIApplication application, NSDictionary launchOptions)
        {
            Console.Error.WriteLine("Facebook: launched");
            return true;
        }
    }
}

namespace FBSDKCoreKit
{
    public static class AppEvents
    {
        public static void LogEvent(string eventName) => Console.Error.WriteLine($"Facebook: app event {eventName}");
    }
}
