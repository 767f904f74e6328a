/*
 * Holds the base colours as static fields, built once when the class is first used. They are the
 * system white, black and clear, plus fixed RGB colours given as hexadecimal byte components.
 */
using UIKit;

namespace PrisaLix.Mobile.iOS.Constants
{
    /// <summary>
    /// The base colour palette.
    /// </summary>
    public static class BaseColors
    {
        public static readonly UIColor White = UIColor.White;
        public static readonly UIColor Black = UIColor.Black;
        public static readonly UIColor Clear = UIColor.Clear;
        public static readonly UIColor Red = UIColor.FromRGB(0xBF, 0x00, 0x00);
        public static readonly UIColor LornerenRed = UIColor.FromRGB(0xC0, 0x0A, 0x27);
        public static readonly UIColor ChineseBlack = UIColor.FromRGB(0x14, 0x14, 0x14);
        /// <summary>
        /// FromRGBA takes components from 0 to 255 here, so an alpha of 153 gives black at 60%
        /// opacity (153 / 255 = 0.6).
        /// </summary>
        public static readonly UIColor Black60 = UIColor.FromRGBA(0, 0, 0, 153);
        public static readonly UIColor DarkGray = UIColor.FromRGB(0x68, 0x66, 0x66);
        public static readonly UIColor LightestGray = UIColor.FromRGB(0xF5, 0xF5, 0xF5);
        public static readonly UIColor LightedGray = UIColor.FromRGB(0xE6, 0xE6, 0xE6);
        public static readonly UIColor DesignSystemBackgroundLightGray = UIColor.FromRGB(0xF2, 0xF2, 0xF2);
        public static readonly UIColor PrimaryOnDark = UIColor.White;
    }
}
