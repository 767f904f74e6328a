/*
 * Navigation controller for the MvvmCross iOS presenter whose only added behaviour is hiding the
 * bottom toolbar when its view loads; each constructor passes its arguments unchanged to
 * MvxNavigationController.
 */
using System;
using Foundation;
using MvvmCross.Base;
using UIKit;
using MvvmCross.Logging;
using MvvmCross.Plugin.Color;
using MvvmCross.Platforms.Ios.Presenters;
using MvvmCross.Platforms.Ios.Views;

namespace PrisaLix.Mobile.iOS.Util
{
    public sealed class MainNavigationController : MvxNavigationController
    {
        public MainNavigationController()
        {
        }

        public MainNavigationController(UIViewController rootViewController) : base(rootViewController)
        {
        }

        public MainNavigationController(NSCoder coder) : base(coder)
        {
        }

        public MainNavigationController(string nibName, NSBundle bundle) : base(nibName, bundle)
        {
        }

        public MainNavigationController(Type navigationBarType, Type toolbarType) : base(navigationBarType, toolbarType)
        {
        }

        protected MainNavigationController(NSObjectFlag t) : base(t)
        {
        }

        protected internal MainNavigationController(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            // Hides the toolbar without animation, and does so before base.ViewDidLoad runs rather
            // than after it.
            SetToolbarHidden(true, false);

            base.ViewDidLoad();
        }
    }
}
