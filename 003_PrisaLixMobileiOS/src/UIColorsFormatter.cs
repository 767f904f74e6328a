/*
 * Holds the input controls' colours as shared static UIColor values, each built once from red,
 * green and blue components when the class is first used. Callers import the class with using
 * static and read the colours by name.
 */
using UIKit;

namespace PrisaLix.Mobile.iOS
{
    /// <summary>
    /// Named colours of the input controls, imported with using static.
    /// </summary>
    public static class UIColorsFormatter
    {
        /// <summary>
        /// Has the same components as CommonColors.SecondaryContentBorderColor and
        /// Colors.kUIColorBorderColor.
        /// </summary>
        public static readonly UIColor _BORDER_GRAY_COLOR = UIColor.FromRGB(0xCF, 0xCF, 0xCF);
        public static readonly UIColor _CROSS_IN_VALIDATION_COLOR = UIColor.FromRGB(0xBF, 0x00, 0x00);
        public static readonly UIColor _LIGHTEST_GRAY_COLOR = UIColor.FromRGB(0xF5, 0xF5, 0xF5);
        public static readonly UIColor _OFF_WHITE_COLOR = UIColor.FromRGB(0xFA, 0xFA, 0xFA);
        /// <summary>
        /// Has the same components as _OFF_WHITE_COLOR, so the off-white text and the off-white
        /// background look the same.
        /// </summary>
        public static readonly UIColor _OFF_WHITE_TEXT_COLOR = UIColor.FromRGB(0xFA, 0xFA, 0xFA);
        public static readonly UIColor _EXTENDED_PHONE_BUTTON_TEXT_COLOR = UIColor.FromRGB(0x07, 0x94, 0xBA);
        public static readonly UIColor _GLOBAL_GREY_TEXT_COLOR = UIColor.FromRGB(0x68, 0x66, 0x66);
        public static readonly UIColor _HEADER_BACKGROUND_COLOR = UIColor.FromRGB(0xF2, 0xF2, 0xF2);
        public static readonly UIColor _INPUT_TEXT_COLOR = UIColor.FromRGB(0x14, 0x14, 0x14);
    }
}
