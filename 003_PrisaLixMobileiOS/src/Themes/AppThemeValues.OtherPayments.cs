/*
 * Adds the other-payments text styles to the partial AppThemeValues, built from the fonts and
 * colours it declares in IOSTheme.cs, plus a holder for icon alignments.
 */
using UIKit;

namespace PrisaLix.Mobile.iOS.Themes
{
    /// <summary>
    /// Text styles and icon placement of the other-payments overview.
    /// </summary>
    public sealed partial class AppThemeValues
    {
        /// <summary>
        /// Expression-bodied, so each read builds a fresh builder, and a screen that edits one
        /// leaves later reads untouched.
        /// </summary>
        public TextStyleBuilder OtherPaymentsHintTextStyles => new TextStyleBuilder
        {
            Font = HeaderTextFont,
            TextColor = ContrastedTitleTextColor,
            Alignment = UITextAlignment.Center,
            AccessibilityType = PrisaLixAccessibilityTypes.Header,
        };

        public TextStyleBuilder OtherPaymentsDescriptionTextStyles => new TextStyleBuilder
        {
            Font = BodyTextFont,
            TextColor = DarkestNeutralColor,
            Alignment = UITextAlignment.Center,
        };

        /// <summary>
        /// Same font and colour as the description, but Alignment stays null, so TextStyle.ApplyTo
        /// leaves the label's own alignment in place.
        /// </summary>
        public TextStyleBuilder OtherPaymentsMailTextStyles => new TextStyleBuilder
        {
            Font = BodyTextFont,
            TextColor = DarkestNeutralColor,
            AccessibilityType = PrisaLixAccessibilityTypes.Link,
        };

        /// <summary>
        /// Takes its colour from the static brand colour rather than from this instance's palette.
        /// </summary>
        public TextStyleBuilder OtherPaymentsHyperlinkTextStyles => new TextStyleBuilder
        {
            Font = BodyTextFont,
            TextColor = IOSTheme.BrandingPrimary,
            AccessibilityType = PrisaLixAccessibilityTypes.Link,
        };

        public IconAlignments IconAlignment { get; } = new IconAlignments();
    }

    /// <summary>
    /// Where an icon sits in its view.
    /// </summary>
    public enum IconAlignment
    {
        RightTop
    }

    public sealed class IconAlignments
    {
        /// <summary>
        /// Exposes the enum value through an instance, so callers can write
        /// AppTheme.IconAlignment.RightTop.
        /// </summary>
        public IconAlignment RightTop => IconAlignment.RightTop;
    }
}
