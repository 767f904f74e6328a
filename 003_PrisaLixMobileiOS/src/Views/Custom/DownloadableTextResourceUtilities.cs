using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public static class DownloadableTextResourceUtilities
    {
        /// <summary>
        /// The information icon; filled when asked.
        /// </summary>
        public static UIImage GetInfoImage(bool filled)
        {
            return UIImage.FromBundle(filled ? "icons/info_filled" : "icons/info");
        }
    }
}
