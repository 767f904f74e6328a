using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Extensions
{
    /// <summary>
    /// Frees a view from its autoresizing frame or gives it a fixed width.
    /// </summary>
    public static class ViewFrameExtensions
    {
        /// <summary>
        /// Takes the view off its autoresizing frame, so that only the constraints set on it
        /// afterwards place it.
        /// </summary>
        public static void NotAttachedToEdges(this UIView view)
        {
            view.TranslatesAutoresizingMaskIntoConstraints = false;
        }

        public static void SetWidth(this UIView view, nfloat width)
        {
            view.WidthAnchor.ConstraintEqualTo(width).Active = true;
        }
    }
}
