/*
 * Holds the brand colours and the AppThemeValues instance, and defines ThemeColor and ThemeFont.
 * These two store RGB components or a font name and size, and build the UIKit object only when
 * ToNative is called. AppThemeValues is partial, and its other parts build text styles from the
 * fonts and colours declared here.
 */
using UIKit;

namespace PrisaLix.Mobile.iOS.Themes
{
    /// <summary>
    /// The brand colours and the app theme's fonts and colours, each turned into its UIKit value
    /// with ToNative().
    /// </summary>
    public static partial class IOSTheme
    {
        public static ThemeColor BrandingPrimary { get; } = new ThemeColor(0x00, 0x3D, 0x79);

        public static ThemeColor BrandingSecondary { get; } = new ThemeColor(0xF2, 0xF2, 0xF2);

        /// <summary>
        /// Created once when IOSTheme is first used and shared by every reader.
        /// </summary>
        public static AppThemeValues AppTheme { get; } = new AppThemeValues();
    }

    /// <summary>
    /// Fonts and colours of the app's screens.
    /// </summary>
    public sealed partial class AppThemeValues
    {
        public ThemeFont BodyTextFont { get; } = new ThemeFont(FontFileNames.MarkPro, 16);

        public ThemeFont HeaderTextFont { get; } = new ThemeFont(FontFileNames.MarkProMedium, 18);

        public ThemeColor DarkestNeutralColor { get; } = new ThemeColor(0x14, 0x14, 0x14);

        public ThemeColor BackgroundColor { get; } = new ThemeColor(0xFF, 0xFF, 0xFF);

        public ThemeColor ContrastedTitleTextColor { get; } = new ThemeColor(0x14, 0x14, 0x14);
    }

    public sealed class ThemeColor
    {
        private readonly int _red;
        private readonly int _green;
        private readonly int _blue;

        public ThemeColor(int red, int green, int blue)
        {
            _red = red;
            _green = green;
            _blue = blue;
        }

        /// <summary>
        /// Builds a new UIColor on every call from the stored 0–255 components.
        /// </summary>
        public UIColor ToNative() => UIColor.FromRGB(_red, _green, _blue);
    }

    public sealed class ThemeFont
    {
        private readonly string _name;
        private readonly float _size;

        public ThemeFont(string name, float size)
        {
            _name = name;
            _size = size;
        }

        /// <summary>
        /// Builds a font on every call; UIFont.FromName returns null when no font by that name is
        /// installed.
        /// </summary>
        public UIFont ToNative() => UIFont.FromName(_name, _size);
    }
}
