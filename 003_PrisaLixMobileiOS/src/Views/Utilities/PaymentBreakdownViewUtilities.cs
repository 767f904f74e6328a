/*
 * Builds the multi-line labels and the divider of the payment breakdown. Every label goes through
 * CreateLabel, so all of them wrap with Lines = 0 and share one text colour. They differ only in
 * font file, size and, for amount values, right alignment.
 */
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Custom;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Utilities
{
    /// <summary>
    /// The labels and divider of the payment breakdown.
    /// </summary>
    public static class PaymentBreakdownViewUtilities
    {
        public static PaddedLabel CreateTitleLabel() => CreateLabel(FontFileNames.MarkProBold, 18);

        public static PaddedLabel CreateDisclaimerLabel() => CreateLabel(FontFileNames.MarkProItalic, 12);

        public static PaddedLabel CreateAmountKeyLabel() => CreateLabel(FontFileNames.MarkPro, 16);

        public static PaddedLabel CreateAmountValueLabel()
        {
            // The amount value is right-aligned so it lines up at the trailing edge, opposite its
            // key label.
            var label = CreateLabel(FontFileNames.MarkProMedium, 16);
            label.TextAlignment = UITextAlignment.Right;
            return label;
        }

        public static HorizontalDivider CreateDivider()
        {
            return new HorizontalDivider { BackgroundColor = UIColor.FromRGB(0xCF, 0xCF, 0xCF) };
        }

        /// <summary>
        /// The size is in points. If the font file is not available, FromName gives a null font.
        /// </summary>
        private static PaddedLabel CreateLabel(string fontName, int size)
        {
            return new PaddedLabel
            {
                Lines = 0,
                Font = UIFont.FromName(fontName, size),
                TextColor = UIColor.FromRGB(0x14, 0x14, 0x14),
            };
        }
    }
}
