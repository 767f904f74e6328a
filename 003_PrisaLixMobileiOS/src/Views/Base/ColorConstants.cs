/*
 * Shared UIColor values for the payment screens, grouped by where they are used: primary,
 * backgrounds, borders and text.
 */
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    /// <summary>
    /// Colours of the payment screens, grouped by use.
    /// </summary>
    public static class ColorConstants
    {
        public static class Primary
        {
            /// <summary>
            /// Primary.MakePrimaryBlue, Backgrounds.MakePrimaryBlue and Fonts.DarkBlueText are
            /// separate fields built from the same components, so changing one leaves the other two
            /// as they are.
            /// </summary>
            public static readonly UIColor MakePrimaryBlue = UIColor.FromRGB(0x00, 0x3D, 0x79);
        }

        public static class Backgrounds
        {
            public static readonly UIColor MakePrimaryBlue = UIColor.FromRGB(0x00, 0x3D, 0x79);
            /// <summary>
            /// A darker shade of MakePrimaryBlue, with each component lower, for the selected
            /// state.
            /// </summary>
            public static readonly UIColor MakePrimaryBlueSelected = UIColor.FromRGB(0x00, 0x2A, 0x55);
            public static readonly UIColor SecondaryButtonBackground = UIColor.FromRGB(0xF2, 0xF2, 0xF2);
            public static readonly UIColor LightGoldBackground = UIColor.FromRGB(0xF8, 0xEF, 0xD8);
        }

        public static class Borders
        {
            public static readonly UIColor BorderGray = UIColor.FromRGB(0xCF, 0xCF, 0xCF);
        }

        public static class Fonts
        {
            public static readonly UIColor DarkBlueText = UIColor.FromRGB(0x00, 0x3D, 0x79);
            public static readonly UIColor WhiteText = UIColor.White;
        }
    }
}
