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
        public AnnotatedTextStyles(nfloat fontSize, UIColor color, NSTextAlignment alignment)
        {
            FontSize = fontSize;
            Color = color;
            Alignment = alignment;
        }

        public nfloat FontSize { get; } = _bodySize;

        public UIColor Color { get; }

        public NSTextAlignment Alignment { get; }

        public UIFont BodyFontMedium => UIFont.FromName(FontFileNames.MarkProMedium, _bodySize);

        public UIFont BoldBodyFontLarge => UIFont.FromName(FontFileNames.MarkProBold, _largeSize);

        public UIFont BoldBodyFontRegular => UIFont.FromName(FontFileNames.MarkProBold, _bodySize);

        public UIFont BulletFontMedium => UIFont.FromName(FontFileNames.MarkProMedium, _bodySize);

        public UIFont ItalicBody => UIFont.FromName(FontFileNames.MarkProItalic, _bodySize);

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
