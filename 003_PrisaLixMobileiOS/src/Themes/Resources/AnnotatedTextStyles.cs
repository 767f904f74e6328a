using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Themes.Resources
{
    /// <summary>
    /// Fonts of the annotated help texts of the process lists.
    /// </summary>
    public sealed class AnnotatedTextStyles
    {
        const int _bodySize = 16;
        const int _largeSize = 20;

        public AnnotatedTextStyles()
        {
        }

        /// <summary>
        /// Body text of the given size, colour and alignment.
        /// </summary>
        public AnnotatedTextStyles(nfloat fontSize, UIColor color = null, NSTextAlignment alignment = NSTextAlignment.Natural)
        {
            FontSize = fontSize;
            Color = color;
            Alignment = alignment;
        }

        /// <summary>
        /// The body text styles shared by the screens.
        /// </summary>
        public static AnnotatedTextStyles Instance { get; } = new AnnotatedTextStyles();

        public nfloat FontSize { get; } = _bodySize;

        public UIColor Color { get; }

        public NSTextAlignment Alignment { get; }

        public UIFont BodyFontMedium => UIFont.FromName(FontFileNames.MarkProMedium, _bodySize);

        public UIFont BoldBodyFontLarge => UIFont.FromName(FontFileNames.MarkProBold, _largeSize);

        public UIFont BoldBodyFontRegular => UIFont.FromName(FontFileNames.MarkProBold, _bodySize);

        public UIFont BulletFontMedium => UIFont.FromName(FontFileNames.MarkProMedium, _bodySize);

        public UIFont ItalicBody => UIFont.FromName(FontFileNames.MarkProItalic, _bodySize);

        /// <summary>
        /// The same styles at the small heading size (14 points).
        /// </summary>
        public AnnotatedTextStyles AsH7() => new AnnotatedTextStyles(14, Color, Alignment);

        public UIFont BodyFontRegular(nfloat? size = null)
        {
            return UIFont.FromName(FontFileNames.MarkPro, size ?? _bodySize);
        }

        public UIFont BoldBodyFontMedium(nfloat? size = null)
        {
            return UIFont.FromName(FontFileNames.MarkProBold, size ?? _bodySize);
        }
    }
}
