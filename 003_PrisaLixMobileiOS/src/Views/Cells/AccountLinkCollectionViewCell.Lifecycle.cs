using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Cells
{
    public sealed partial class AccountLinkCollectionViewCell
    {
        /// <summary>
        /// Cells run on every supported iOS version without preloading assemblies.
        /// </summary>
        private static bool FrameworkIsSupported => UIDevice.CurrentDevice.CheckSystemVersion(11, 0);
    }
}
