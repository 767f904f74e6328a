using Foundation;
using CoreGraphics;
using UIKit;
using PrisaLix.Mobile.iOS.Views.Custom;

namespace Cirrious.FluentLayouts.Touch
{
    public static class FluentLayoutExtensions
    {
        /// <summary>
        /// Applies only to arranged subviews; other subviews keep their autoresizing translation.
        /// </summary>
        public static void SubviewsDoNotTranslateAutoresizingMaskIntoConstraints(this StackView view)
        {
            foreach (var subview in view.ArrangedSubviews)
            {
                subview.TranslatesAutoresizingMaskIntoConstraints = false;
            }
        }
    }
}
