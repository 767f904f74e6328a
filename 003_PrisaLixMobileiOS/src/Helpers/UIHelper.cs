/*
 * Static builders for the custom views: a colour parsed from hex text, a MarkPro font in the
 * chosen weight, and display labels whose size, weight and colour follow the LabelStyle, with
 * radio button labels being display labels that also take touches.
 */
using System;
using System.Globalization;
using PrisaLix.Mobile.iOS.Style;
using PrisaLix.Mobile.iOS.Themes;
using UIKit;

namespace PrisaLix.Mobile.iOS.Helpers
{
    /// <summary>
    /// Builds the display labels, fonts and colours of the custom views.
    /// </summary>
    public static class UIHelper
    {
        /// <summary>
        /// "#RRGGBB" or "RRGGBB"; anything else gives null.
        /// </summary>
        public static UIColor ColorFromHex(string hex)
        {
            // TrimStart drops every leading '#', so "#0794BA" becomes "0794BA", which parses to
            // 0x0794BA.
            var value = hex?.TrimStart('#');
            if (value == null || value.Length != 6 || !int.TryParse(value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var rgb))
            {
                return null;
            }
            // Each byte is shifted into place: for 0x0794BA, red is 0x07, green 0x94 and blue
            // 0xBA.
            return UIColor.FromRGB((rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF);
        }

        public static UIFont GetFont(nfloat size, FontType fontType = FontType.Regular)
        {
            // UIFont.FromName gives null when the named font is not in the app bundle.
            return UIFont.FromName(fontType == FontType.Bold ? FontFileNames.MarkProBold : FontFileNames.MarkPro, size);
        }

        /// <summary>
        /// H4Url gives an 18-point bold font and the other styles 16-point regular; P1UrlMedium
        /// takes its own colour, while the others share the value MobileStyle.TextColor holds.
        /// </summary>
        public static UILabel CreateDisplayLabel(string text, LabelStyle style, nint numberOfLines = 1)
        {
            return new UILabel
            {
                Text = text,
                Lines = numberOfLines,
                Font = GetFont(style == LabelStyle.H4Url ? FontSizeConstants.Heading4 : FontSizeConstants.Heading5, style == LabelStyle.H4Url ? FontType.Bold : FontType.Regular),
                TextColor = style == LabelStyle.P1UrlMedium ? UIColor.FromRGB(0x68, 0x66, 0x66) : UIColor.FromRGB(0x14, 0x14, 0x14),
            };
        }

        public static UILabel CreateRadioButtonLabel(string text, LabelStyle style, nint numberOfLines)
        {
            var label = CreateDisplayLabel(text, style, numberOfLines);
            // UILabel ignores touches by default, so this lets tap recognisers on the label fire.
            label.UserInteractionEnabled = true;
            return label;
        }
    }
}
