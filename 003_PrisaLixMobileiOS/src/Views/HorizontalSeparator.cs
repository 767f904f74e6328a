using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// A one-point line across its container, in the given colour.
    /// </summary>
    public sealed class HorizontalSeparator : UIView
    {
        public HorizontalSeparator(UIColor color)
        {
            BackgroundColor = color;
            TranslatesAutoresizingMaskIntoConstraints = false;
            HeightAnchor.ConstraintEqualTo(1).Active = true;
        }
    }
}
