/*
 * Shared fonts sized for dark backgrounds, created once when the class is first touched.
 */
using PrisaLix.Mobile.iOS.Themes;
using UIKit;

namespace PrisaLix.Mobile.iOS.Extensions
{
    /// <summary>
    /// Fonts for content on a dark background.
    /// </summary>
    public static class Dark
    {
        /// <summary>
        /// UIFont.FromName gives null when the named font isn't registered with the app.
        /// </summary>
        public static readonly UIFont BodyRegularLargeFont = UIFont.FromName(FontFileNames.MarkPro, 20);
        public static readonly UIFont BodyBoldXLargeFont = UIFont.FromName(FontFileNames.MarkProBold, 24);
        public static readonly UIFont BodyBoldXXXLargeFont = UIFont.FromName(FontFileNames.MarkProBold, 40);
    }
}
