using PrisaLix.Mobile.iOS.Style;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Makes the small standard views that several screens share.
    /// </summary>
    public static class UIFactory
    {
        public static UIView CreateView()
        {
            return new UIView();
        }

        public static UIView CreateHorizontalDivider()
        {
            return new HorizontalSeparator(MobileStyle.BackgroundColor);
        }
    }
}
