/*
 * Shared spacing and font values for light-background layouts, created once when the class is
 * first touched.
 */
using System;
using PrisaLix.Mobile.iOS.Themes;
using UIKit;

namespace PrisaLix.Mobile.iOS.Extensions
{
    /// <summary>
    /// Margins and fonts for content on a light background.
    /// </summary>
    public static class Light
    {
        /// <summary>
        /// Margins in points, growing 16, 20, 24, 32, typed nfloat to pass straight into layout
        /// calls.
        /// </summary>
        public static readonly nfloat DefaultMargins = 16;
        public static readonly nfloat MediumMargins = 20;
        public static readonly nfloat LargeMargins = 24;
        public static readonly nfloat ExtraLargeMargins = 32;

        public static readonly UIFont BodyRegularFont = UIFont.FromName(FontFileNames.MarkPro, 16);
        public static readonly UIFont BodyBoldLargeFont = UIFont.FromName(FontFileNames.MarkProBold, 20);
    }
}
