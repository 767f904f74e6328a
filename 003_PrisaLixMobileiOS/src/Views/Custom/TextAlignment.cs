/*
 * Maps the app's three-member alignment enum onto UIKit's text alignment for the controls a
 * StackView creates.
 */
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Horizontal text alignment of the controls a StackView creates.
    /// </summary>
    public enum TextAlignment
    {
        Left,
        Center,
        Right
    }

    public static class TextAlignmentExtensions
    {
        public static UITextAlignment ToUITextAlignment(this TextAlignment alignment)
        {
            switch (alignment)
            {
                case TextAlignment.Center:
                    return UITextAlignment.Center;
                case TextAlignment.Right:
                    return UITextAlignment.Right;
                // Left, and any other value cast into the enum, falls through to left alignment.
                default:
                    return UITextAlignment.Left;
            }
        }
    }
}
