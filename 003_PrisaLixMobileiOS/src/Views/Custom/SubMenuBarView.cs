using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The menu bar shown over the whole window, on the window itself; while it is there the
    /// screens keep their live-chat handlers.
    /// </summary>
    public class SubMenuBarView : UIView
    {
    }
}
