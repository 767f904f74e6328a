/*
 * Fixed process-list colours, each a UIColor made once from 0–255 RGB components when the class is
 * first used.
 */
using UIKit;

namespace PrisaLix.Mobile.iOS.Themes
{
    /// <summary>
    /// Theme colours of the process lists.
    /// </summary>
    public static class GMTheme
    {
        /// <summary>
        /// Static readonly fields, so every reader shares these same instances.
        /// </summary>
        public static readonly UIColor GMDarkBlue = UIColor.FromRGB(0x00, 0x3D, 0x79);
        public static readonly UIColor LineColor = UIColor.FromRGB(0xCF, 0xCF, 0xCF);
        public static readonly UIColor MediumGrey = UIColor.FromRGB(0x80, 0x80, 0x80);
        public static readonly UIColor Red = UIColor.FromRGB(0xBF, 0x00, 0x00);
    }
}
