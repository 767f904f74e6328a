using System;
using UIKit;

namespace PrisaLix.Mobile.iOS
{
    /// <summary>
    /// The app's shared look: paddings, corner radius and background colour.
    /// </summary>
    public sealed class Theme
    {
        public static Theme Shared { get; } = new Theme();

        public static Theme Current => Shared;

        public nfloat PaddingMedium { get; } = 16;

        public nfloat CornerRadius { get; } = 8;

        public UIColor Background { get; } = UIColor.FromRGB(0xF2, 0xF2, 0xF2);

        public UIColor MainBackgroundColor => Background;

        /// <summary>
        /// The font and colours of a named text style.
        /// </summary>
        public Views.StyleAttributes Style(Views.Style style) => new Views.StyleAttributes(style);
    }
}
