/*
 * Keeps one shared instance with two reading fonts, 12 and 15 points, both built by
 * NormalReadingFont from the MarkPro face named in FontFileNames.
 */
using System;
using PrisaLix.Mobile.iOS.Themes;
using UIKit;

namespace PrisaLix.Mobile.iOS
{
    /// <summary>
    /// Reading fonts of the text views.
    /// </summary>
    public sealed class AppStyles
    {
        public const float _SMALL_FONT_SIZE = 12;
        public const float _MEDIUM_FONT_SIZE = 15;

        public static AppStyles Instance { get; } = new AppStyles();

        public UIFont T12 { get; } = NormalReadingFont(_SMALL_FONT_SIZE);

        public UIFont T15 { get; } = NormalReadingFont(_MEDIUM_FONT_SIZE);

        /// <summary>
        /// UIFont.FromName returns null when no installed font has that name, so callers then get
        /// null rather than a fallback font.
        /// </summary>
        public static UIFont NormalReadingFont(nfloat size)
        {
            return UIFont.FromName(FontFileNames.MarkPro, size);
        }
    }
}
