using UIKit;

namespace PrisaLix.Mobile.iOS.Extensions
{
    public static class ViewControllerImageExtensions
    {
        /// <summary>
        /// The app's image of that name, as the current theme has it in the bundle.
        /// </summary>
        public static UIImage LoadThemedImage(this UIViewController controller, string imageName)
        {
            return UIImage.FromBundle(imageName);
        }
    }
}
