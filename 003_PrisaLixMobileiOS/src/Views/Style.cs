/*
 * Maps each named Style to a font, a text colour and a background colour. StyleAttributes works
 * out all three in its constructor from the chosen value, and StyleFont wraps the resulting font.
 * Any style that a rule does not single out gets that rule's default.
 */
using PrisaLix.Mobile.iOS.Style;
using PrisaLix.Mobile.iOS.Themes;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The named text styles the screens give their labels, text views and buttons.
    /// </summary>
    public enum Style
    {
        Base,
        BaseBold,
        Primary,
        Secondary,
        Header,
        Header1,
        Header3,
        Header3Gray,
        Heading,
        BodyText,
        BodyTextGray,
        Button,
        ButtonLight,
        SheetTitle,
        SheetTextView,
        ProfileHeaders,
        ProfileInitials,
        PaymentsRemainingLabel,
        PaymentDateDisclaimer,
        HyperLinkWhite,
        HyperLinkGraySmall
    }

    /// <summary>
    /// The font, text colour and background colour of one Style.
    /// </summary>
    public sealed class StyleAttributes
    {
        /// <summary>
        /// For example, Header1 is bold and 20 points on white, Header3Gray is regular, 16 points
        /// and gray, and Secondary is 16 points on MobileStyle.BackgroundColor.
        /// </summary>
        public StyleAttributes(Style style)
        {
            // The bold styles use the medium font file, and every other style uses the regular
            // one.
            var bold = style == Style.BaseBold || style == Style.Header || style == Style.Header1 || style == Style.Heading
                || style == Style.SheetTitle || style == Style.ProfileHeaders || style == Style.Button || style == Style.ButtonLight;
            // Only Header1 is 20 points; every other style is 16. UIFont.FromName returns null
            // when the named font is not available to the app.
            Font = new StyleFont(UIFont.FromName(bold ? FontFileNames.MarkProMedium : FontFileNames.MarkPro, style == Style.Header1 ? 20 : 16));
            // HyperLinkWhite is white, the three gray styles are system gray, and every other
            // style takes MobileStyle.TextColor.
            TextColor = style == Style.HyperLinkWhite ? UIColor.White : style == Style.HyperLinkGraySmall || style == Style.BodyTextGray || style == Style.Header3Gray ? UIColor.Gray : MobileStyle.TextColor;
            BackgroundColor = style == Style.Secondary ? MobileStyle.BackgroundColor : UIColor.White;
        }

        public StyleFont Font { get; }

        public UIColor TextColor { get; }

        public UIColor BackgroundColor { get; }
    }

    /// <summary>
    /// The fonts of a StyleAttributes.
    /// </summary>
    public sealed class StyleFont
    {
        public StyleFont(UIFont regularFont)
        {
            RegularFont = regularFont;
        }

        public UIFont RegularFont { get; }
    }
}
