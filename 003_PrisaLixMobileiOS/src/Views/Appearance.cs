using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The looks a screen applies to its navigation items.
    /// </summary>
    public static class Appearance
    {
        public static readonly TitleAppearance Title = new TitleAppearance();
    }

    /// <summary>
    /// Shows a navigation item's title in a label of the app's text colour.
    /// </summary>
    public sealed class TitleAppearance
    {
        public void Apply(UINavigationItem navigationItem)
        {
            navigationItem.TitleView = new UILabel
            {
                Text = navigationItem.Title,
                TextColor = iOS.Style.MobileStyle.TextColor,
            };
        }
    }
}
