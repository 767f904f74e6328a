/*
 * Entry point: starts UIKit with TimerApplication as the application class, so every touch passes
 * through its inactivity timer, and with AppDelegate as the delegate.
 */
using Foundation;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Utils;
using UIKit;

namespace PrisaLix.Mobile.iOS
{
    public sealed partial class Application
    {
        static void Main(string[] args)
        {
            UIApplication.Main(args, typeof(TimerApplication), typeof(AppDelegate));
        }
    }
}
