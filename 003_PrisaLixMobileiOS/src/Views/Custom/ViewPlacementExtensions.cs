using System;
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Placing a view in a screen's container and fading it in or out.
    /// </summary>
    public static class ViewPlacementExtensions
    {
        /// <summary>
        /// Moves the view into the container (the screen's scroll view), ties its top and bottom to
        /// the container and centres it on the controller's view.
        /// </summary>
        public static void PinTo(this UIView view, UIView container, UIViewController controller)
        {
            if (view.Superview != container)
            {
                view.RemoveFromSuperview();
                container.AddSubview(view);
            }

            view.TranslatesAutoresizingMaskIntoConstraints = false;
            controller.View.AddConstraints(
                view.AtTopOf(container),
                view.AtBottomOf(container),
                view.WithSameCenterX(controller.View));
        }

        /// <summary>
        /// Scrolls so that the rect, lowered by yOffset, comes into view.
        /// </summary>
        public static void ScrollRectToVisible(this UIScrollView scrollView, CGRect rect, nfloat yOffset, bool animated)
        {
            scrollView.ScrollRectToVisible(new CGRect(rect.X, rect.Y + yOffset, rect.Width, rect.Height), animated);
        }

        /// <summary>
        /// Fades the view to the visibility that toVisible gives when the animation starts, with a
        /// spring of the given damping and velocity.
        /// </summary>
        public static void Animate(this UIView view, double duration, Func<bool> toVisible, double delay, nfloat damping, nfloat velocity, int options)
        {
            var visible = toVisible();
            if (visible)
            {
                view.Hidden = false;
            }

            UIView.AnimateNotify(duration, delay, damping, velocity, (UIViewAnimationOptions)options,
                () => view.Alpha = visible ? 1 : 0,
                finished => view.Hidden = !visible);
        }
    }
}
