using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The page dots under the dashboard's account cards.
    /// </summary>
    public sealed class DashboardUIPageControl : UIPageControl
    {
    }
}
