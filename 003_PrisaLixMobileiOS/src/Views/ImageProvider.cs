using PrisaLix.Mobile.iOS.Themes;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The images of the app's bundle by their ImageResource name.
    /// </summary>
    public static class ImageProvider
    {
        public static UIImage GetImage(string imageResource) => UIImage.FromBundle(imageResource);
    }

    /// <summary>
    /// The bundle names of the images the account, notification and onboarding screens show.
    /// </summary>
    public static class ImageResource
    {
        public static string ViewPasswordIcon => ImageFileNames.InactivePasswordIcon;
        public static string ViewPasswordIconActive => ImageFileNames.ActivePasswordIcon;
        public static string OptInPendingIcon => ImageFileNames.PendingStatus;
        public static string OnboardingImageExperienceBeforeYouFinalForNow => ImageFileNames.VehicleBackgroundImage;
    }
}
