/*
 * Holds fixed point sizes as nfloat, so layout code can use them directly: paddings built on an
 * 8-point unit, font sizes, and button, image and row dimensions. They are static readonly fields,
 * not constants, so callers read the current value at run time.
 */
namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Spacing, font and element sizes shared by the AutoPay and contact-info screens.
    /// </summary>
    public static class Sizes
    {
        /// <summary>
        /// The steps are a quarter, a half, one, two and four times the 8-point unit. Padding and
        /// ViewPadding both hold 16 and are separate fields, so changing one leaves the other as it
        /// is.
        /// </summary>
        public static readonly nfloat QuarterUnitPadding = 2;
        public static readonly nfloat HalfUnitPadding = 4;
        public static readonly nfloat UnitPadding = 8;
        public static readonly nfloat Padding = 16;
        public static readonly nfloat ViewPadding = 16;
        public static readonly nfloat QuadrupleUnitPadding = 32;

        public static readonly nfloat FontSize10 = 10;
        public static readonly nfloat FontSize12 = 12;
        public static readonly nfloat FontSize14 = 14;
        public static readonly nfloat FontSize16 = 16;
        public static readonly nfloat FontSize24 = 24;

        /// <summary>
        /// These are element heights and widths in points. CountableCellRowSize is used as a table
        /// row height.
        /// </summary>
        public static readonly nfloat HeightSmallButton = 44;
        public static readonly nfloat HeightSB = 40;
        public static readonly nfloat WidthSB = 80;
        public static readonly nfloat HeightSpeedPaySmallImage = 20;
        public static readonly nfloat WidthSpeedPaySmallImage = 90;
        public static readonly nfloat CountableCellRowSize = 60;
    }
}
