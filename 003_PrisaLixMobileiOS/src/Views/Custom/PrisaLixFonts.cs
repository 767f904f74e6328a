using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The app's text sizes for the running device.
    /// </summary>
    public static class PrisaLixFonts
    {
        public static FontFamily GetHAndFFamilyForDevice() => new FontFamily();

        /// <summary>
        /// One font per text size: t13 is 13 point regular, t15Semibold 15 point semibold.
        /// </summary>
        public sealed class FontFamily
        {
            public readonly UIFont t13 = UIFont.SystemFontOfSize(13);
            public readonly UIFont t15Semibold = UIFont.SystemFontOfSize(15, UIFontWeight.Semibold);
        }
    }
}
