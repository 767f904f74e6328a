/*
 * Holds the app's fixed colours and spacings as static fields, with nested classes for buttons and
 * the information, fail and completion message colours. A Theme carries its own colours and hands
 * out LabelStyles bound to it, so label styling that needs a theme colour reads it from that
 * theme. All values are created once when the class is first used.
 */
using System;
using PrisaLix.Mobile.iOS.Themes;
using UIKit;

namespace PrisaLix.Mobile.iOS.Style
{
    /// <summary>
    /// Colours, spacings and label styles of the app's screens, grouped by use.
    /// </summary>
    public static class MobileStyle
    {
        /// <summary>
        /// The same value UIHelper uses for most display label text.
        /// </summary>
        public static readonly UIColor TextColor = UIColor.FromRGB(0x14, 0x14, 0x14);
        public static readonly UIColor HyperLinkColor = UIColor.FromRGB(0x07, 0x94, 0xBA);
        public static readonly UIColor WhiteListRowColor = UIColor.White;
        public static readonly UIColor BackgroundColor = UIColor.FromRGB(0xF2, 0xF2, 0xF2);

        /// <summary>
        /// One shared Theme instance for screens that use the default colours.
        /// </summary>
        public static readonly Theme BaseTheme = new Theme();

        public static class Button
        {
            /// <summary>
            /// UIEdgeInsets takes top, left, bottom and right, so this gives 12 above and below and
            /// 16 at the sides.
            /// </summary>
            public static readonly UIEdgeInsets ButtonSpacing = new UIEdgeInsets(12, 16, 12, 16);
            public static readonly UIEdgeInsets LargeButtonSpacing = new UIEdgeInsets(16, 24, 16, 24);
            public static readonly UIEdgeInsets LargerButtonSpacing = new UIEdgeInsets(20, 32, 20, 32);
            public static readonly nfloat CornerRadius = 4;
            public static readonly UIColor DefaultTextColor = UIColor.White;
            public static readonly UIColor OutlineWhiteButtonColor = UIColor.White;
            public static readonly UIColor BorderWhenButtonIsDisabledColor = UIColor.FromRGB(0xCF, 0xCF, 0xCF);
        }

        public static class Information
        {
            public static readonly UIColor BackgroundColor = UIColor.FromRGB(0xD0, 0xE7, 0xFF);
            /// <summary>
            /// The same value as HyperLinkColor.
            /// </summary>
            public static readonly UIColor FontColor = UIColor.FromRGB(0x07, 0x94, 0xBA);
        }

        public static class Fail
        {
            public static readonly UIColor BackgroundColor = UIColor.FromRGB(0xFF, 0xD1, 0xD1);
            public static readonly UIColor FontColor = UIColor.FromRGB(0xBF, 0x00, 0x00);
        }

        public static class Completion
        {
            public static readonly UIColor BackgroundColor = UIColor.FromRGB(0xD8, 0xF4, 0xC9);
            public static readonly UIColor FontColor = UIColor.FromRGB(0x5E, 0xB0, 0x54);
        }

        /// <summary>
        /// The colours of one theme, and the label styles that go with it.
        /// </summary>
        public sealed class Theme
        {
            public UIColor PrimaryButtonColor { get; } = UIColor.FromRGB(0x00, 0x3D, 0x79);
            public UIColor RedPrimaryButtonColor { get; } = UIColor.FromRGB(0xC0, 0x0A, 0x27);
            public UIColor LightTextColor { get; } = UIColor.White;
            public UIColor BackgroundColor { get; } = UIColor.White;

            /// <summary>
            /// Each call gives a new LabelStyles tied to this theme, so the styles use its
            /// background.
            /// </summary>
            public LabelStyles StyleLabel()
            {
                return new LabelStyles(this);
            }
        }

        public sealed class LabelStyles
        {
            private readonly Theme _theme;

            public LabelStyles(Theme theme)
            {
                _theme = theme;
            }

            /// <summary>
            /// Only the title style reads the theme, setting the label's background to the theme's
            /// BackgroundColor.
            /// </summary>
            public void SetTitleStyle(UILabel label)
            {
                // UIFont.FromName gives null if MarkProMedium is not in the bundle.
                label.Font = UIFont.FromName(FontFileNames.MarkProMedium, 16);
                label.TextColor = TextColor;
                label.BackgroundColor = _theme.BackgroundColor;
            }

            /// <summary>
            /// Sets 20-point MarkPro with unlimited wrapping and leaves the label's background as
            /// it was.
            /// </summary>
            public void BigTextLabelStyle(UILabel label)
            {
                label.Font = UIFont.FromName(FontFileNames.MarkPro, 20);
                label.TextColor = TextColor;
                label.Lines = 0;
            }
        }
    }
}
