using System.Linq;
using CoreAnimation;
using CoreGraphics;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Which sides of a view carry a border line: none, or the top.
    /// </summary>
    public sealed class Border
    {
        public static Border None { get; } = new Border(false);

        public bool HasTop { get; }

        private Border(bool top)
        {
            HasTop = top;
        }

        public static Border Top() => new Border(true);

        /// <summary>
        /// Draws the border on the view, replacing the one drawn before.
        /// </summary>
        public void ApplyTo(UIView view, UIColor color = null)
        {
            foreach (var line in view.Layer.Sublayers?.OfType<TopLineLayer>().ToArray() ?? new TopLineLayer[0])
            {
                line.RemoveFromSuperLayer();
            }
            if (HasTop)
            {
                view.Layer.AddSublayer(new TopLineLayer
                {
                    BackgroundColor = (color ?? UIColorsFormatter._BORDER_GRAY_COLOR).CGColor,
                    Frame = new CGRect(0, 0, view.Frame.Width, 1),
                });
            }
        }

        private sealed class TopLineLayer : CALayer
        {
        }
    }
}
