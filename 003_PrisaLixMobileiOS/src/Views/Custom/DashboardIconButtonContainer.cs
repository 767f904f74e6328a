using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// A dashboard row of icon buttons; while a stack holds one, its button containers keep their
    /// own backgrounds.
    /// </summary>
    public sealed class DashboardIconButtonContainer : UIView
    {
    }
}
