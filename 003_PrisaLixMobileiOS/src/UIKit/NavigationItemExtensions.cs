using System;

namespace UIKit
{
    /// <summary>
    /// Navigation bar items of the app's screens.
    /// </summary>
    public static class NavigationItemExtensions
    {
        /// <summary>
        /// Shows the title as a label in the bar's title slot.
        /// </summary>
        public static void SetTitleViewWithString(this UINavigationItem navigationItem, string title)
        {
            navigationItem.TitleView = new UILabel
            {
                Text = title,
                TextAlignment = UITextAlignment.Center,
                AccessibilityIdentifier = title,
            };
        }

        /// <summary>
        /// A back button carrying the given title that runs onClick when touched.
        /// </summary>
        public static UIBarButtonItem GenerateBackBarButtonItem(this UINavigationItem navigationItem, string title, Action onClick, string customAccessibilityIdentifier = null)
        {
            return new UIBarButtonItem(title ?? string.Empty, UIBarButtonItemStyle.Plain, (sender, e) => onClick?.Invoke())
            {
                AccessibilityIdentifier = customAccessibilityIdentifier,
            };
        }

        /// <summary>
        /// A dark back arrow, for bars over a light background.
        /// </summary>
        public static void SetBackIconToDarkArrow(this UINavigationBar bar)
        {
            SetBackIcon(bar, UIImage.FromBundle("icons/back_arrow_dark"), UIColor.Black);
        }

        /// <summary>
        /// A light back arrow, for bars over a dark background.
        /// </summary>
        public static void SetBackIconToLightArrow(this UINavigationBar bar)
        {
            SetBackIcon(bar, UIImage.FromBundle("icons/back_arrow_light"), UIColor.White);
        }

        private static void SetBackIcon(UINavigationBar bar, UIImage arrow, UIColor tint)
        {
            bar.BackIndicatorImage = arrow;
            bar.BackIndicatorTransitionMaskImage = arrow;
            bar.TintColor = tint;
        }

        /// <summary>
        /// A back button without a title, so the next screen shows only the arrow.
        /// </summary>
        public static UIBarButtonItem GenerateEmptyBackBarButtonItem(this UINavigationItem navigationItem)
        {
            return new UIBarButtonItem(string.Empty, UIBarButtonItemStyle.Plain, null);
        }
    }
}
