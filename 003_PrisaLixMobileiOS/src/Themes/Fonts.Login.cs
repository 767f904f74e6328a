using UIKit;

namespace PrisaLix.Mobile.iOS.Themes
{
    /// <summary>
    /// The text styles the Login screen names: body text (16), small print (12) and field text
    /// (20), the sizes of Fonts.
    /// </summary>
    public static class FontsLogin
    {
        extension(Fonts)
        {
            public static UIFont P => UIFont.FromName(FontFileNames.MarkPro, 16);

            public static UIFont Small => UIFont.FromName(FontFileNames.MarkPro, 12);

            public static UIFont Subheading => UIFont.FromName(FontFileNames.MarkProMedium, 20);
        }
    }
}
