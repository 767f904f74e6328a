using PrisaLix.Mobile.iOS.Themes;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The app's font faces at a given size.
    /// </summary>
    public static class CustomFont
    {
        public static UIFont BoldWithSize(nfloat size) => UIFont.FromName(FontFileNames.MarkProBold, size);

        public static UIFont MediumWithSize(nfloat size) => UIFont.FromName(FontFileNames.MarkProMedium, size);
    }
}
