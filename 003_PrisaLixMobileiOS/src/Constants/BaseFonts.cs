/*
 * Builds the base text styles once, as static UIFont fields. Each uses a MarkPro face named in
 * FontFileNames, with its size in points.
 */
using PrisaLix.Mobile.iOS.Themes;
using UIKit;

namespace PrisaLix.Mobile.iOS.Constants
{
    /// <summary>
    /// The base text styles.
    /// </summary>
    public static class BaseFonts
    {
        public static readonly UIFont H1 = UIFont.FromName(FontFileNames.MarkProBold, 40);
        public static readonly UIFont H2 = UIFont.FromName(FontFileNames.MarkProBold, 20);
        public static readonly UIFont Button = UIFont.FromName(FontFileNames.MarkProMedium, 16);
        public static readonly UIFont LargeButtonText = UIFont.FromName(FontFileNames.MarkProMedium, 20);
        /// <summary>
        /// TextOnLight, TextOnDark and PaddedLabelText are separate fields with the same face and
        /// size, 16-point MarkPro, so changing one leaves the others as they are.
        /// </summary>
        public static readonly UIFont TextOnLight = UIFont.FromName(FontFileNames.MarkPro, 16);
        public static readonly UIFont TextOnDark = UIFont.FromName(FontFileNames.MarkPro, 16);
        public static readonly UIFont PaddedLabelText = UIFont.FromName(FontFileNames.MarkPro, 16);
        public static readonly UIFont Italic12 = UIFont.FromName(FontFileNames.MarkProItalic, 12);
    }
}
