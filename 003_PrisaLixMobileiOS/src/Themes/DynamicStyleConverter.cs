using UIKit;

namespace PrisaLix.Mobile.iOS.Themes
{
    /// <summary>
    /// Turns a span's LinkFormat into the text attributes it is drawn with.
    /// </summary>
    public sealed class DynamicStyleConverter
    {
        public UIStringAttributes Convert(LinkFormat format)
        {
            switch (format)
            {
                case LinkFormat.Underline:
                    return new UIStringAttributes { UnderlineStyle = NSUnderlineStyle.Single };
                default:
                    return new UIStringAttributes();
            }
        }
    }
}
