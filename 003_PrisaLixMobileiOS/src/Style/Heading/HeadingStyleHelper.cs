/*
 * Makes heading labels: a wrapping label whose font is 18-point MarkProBold, the size of
 * FontSizeConstants.Heading4, in MobileStyle.TextColor.
 */
using PrisaLix.Mobile.iOS.Themes;
using UIKit;

namespace PrisaLix.Mobile.iOS.Style.Heading
{
    public enum HeadingStyleType
    {
        HeadingFour
    }

    public static class HeadingStyleHelper
    {
        /// <summary>
        /// A wrapping label in the heading's font and colour.
        /// </summary>
        public static UILabel GetFormattedHeadingStyle(HeadingStyleType headingStyleType)
        {
            return new UILabel
            {
                Lines = 0,
                Font = UIFont.FromName(FontFileNames.MarkProBold, 18),
                TextColor = MobileStyle.TextColor,
            };
        }
    }
}
