using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Utilities
{
    /// <summary>
    /// Facts about the running app's window that the screens lay out against.
    /// </summary>
    public static class AppContext
    {
        /// <summary>
        /// The height of the status bar: the key window's top safe-area inset, 20 points without a
        /// window.
        /// </summary>
        /// <summary>
        /// The key window's safe-area insets; none without a window.
        /// </summary>
        public static UIEdgeInsets SafeAreaInsets => UIApplication.SharedApplication?.KeyWindow?.SafeAreaInsets ?? UIEdgeInsets.Zero;

        public static nfloat StatusBarHeight
        {
            get
            {
                var window = UIApplication.SharedApplication?.KeyWindow;
                return window != null && window.SafeAreaInsets.Top > 0 ? window.SafeAreaInsets.Top : 20;
            }
        }
    }
}
