/*
 * Builds Auto Layout constraints for one view through chained calls and turns them all on at once.
 * Creating a builder switches off the view's autoresizing-mask translation, each chained call adds
 * equal-relation constraints to a private list, and Apply activates that list. Nothing takes
 * effect before Apply. The static extensions start a fresh builder from a view so a chain can
 * begin with its first constraint.
 */
using System;
using System.Collections.Generic;
using UIKit;

namespace PrisaLix.Mobile.iOS.Extensions
{
    /// <summary>
    /// Builds a view's layout constraints step by step, then activates them together with Apply.
    /// </summary>
    public sealed class ViewConstraints
    {
        private readonly UIView _view;
        /// <summary>
        /// Collected in call order and activated only by Apply; each builder keeps its own list.
        /// </summary>
        private readonly List<NSLayoutConstraint> _constraints = new List<NSLayoutConstraint>();

        public ViewConstraints(UIView view)
        {
            _view = view;
            // Without this UIKit would also add constraints from the view's autoresizing mask,
            // which clash with the ones built here.
            _view.TranslatesAutoresizingMaskIntoConstraints = false;
        }

        /// <summary>
        /// Pins all four edges inside the other view, inset by the given amounts.
        /// </summary>
        public ViewConstraints PinTo(UIView other, UIEdgeInsets insets)
        {
            _constraints.Add(NSLayoutConstraint.Create(_view, NSLayoutAttribute.Top, NSLayoutRelation.Equal, other, NSLayoutAttribute.Top, 1, insets.Top));
            _constraints.Add(NSLayoutConstraint.Create(_view, NSLayoutAttribute.Left, NSLayoutRelation.Equal, other, NSLayoutAttribute.Left, 1, insets.Left));
            // Bottom and right offsets are negated because the view sits inside: an inset of 8
            // puts the view's bottom edge 8 points above the other's bottom.
            _constraints.Add(NSLayoutConstraint.Create(_view, NSLayoutAttribute.Bottom, NSLayoutRelation.Equal, other, NSLayoutAttribute.Bottom, 1, -insets.Bottom));
            _constraints.Add(NSLayoutConstraint.Create(_view, NSLayoutAttribute.Right, NSLayoutRelation.Equal, other, NSLayoutAttribute.Right, 1, -insets.Right));
            return this;
        }

        public ViewConstraints InnerPinTop(UIView container, nfloat margin = default)
        {
            return Add(NSLayoutAttribute.Top, container, NSLayoutAttribute.Top, margin);
        }

        public ViewConstraints InnerPinBottom(UIView container, nfloat margin = default)
        {
            // Same sign rule as PinTo: a margin of 16 becomes constant -16, so the bottom edge
            // sits 16 points above the container's bottom.
            return Add(NSLayoutAttribute.Bottom, container, NSLayoutAttribute.Bottom, -margin);
        }

        public ViewConstraints InnerPinLeft(UIView container, nfloat margin = default)
        {
            return Add(NSLayoutAttribute.Left, container, NSLayoutAttribute.Left, margin);
        }

        public ViewConstraints InnerPinRight(UIView container, nfloat margin = default)
        {
            return Add(NSLayoutAttribute.Right, container, NSLayoutAttribute.Right, -margin);
        }

        /// <summary>
        /// Places the view the given distance below the other view.
        /// </summary>
        public ViewConstraints BelowOf(UIView other, nfloat margin = default)
        {
            // view.Top = other.Bottom + margin, so a margin of 12 leaves a 12-point gap.
            return Add(NSLayoutAttribute.Top, other, NSLayoutAttribute.Bottom, margin);
        }

        public ViewConstraints WithSameLeft(UIView other, nfloat margin = default)
        {
            return Add(NSLayoutAttribute.Left, other, NSLayoutAttribute.Left, margin);
        }

        /// <summary>
        /// The other view's width plus the offset; a negative offset makes the view narrower.
        /// </summary>
        public ViewConstraints WithSameWidth(UIView other, nfloat offset = default)
        {
            // For example an offset of -32 gives a width 32 points less than the other view's.
            return Add(NSLayoutAttribute.Width, other, NSLayoutAttribute.Width, offset);
        }

        public ViewConstraints WithSameCenterX(UIView other)
        {
            return Add(NSLayoutAttribute.CenterX, other, NSLayoutAttribute.CenterX, 0);
        }

        public ViewConstraints WithSameCenterY(UIView other)
        {
            return Add(NSLayoutAttribute.CenterY, other, NSLayoutAttribute.CenterY, 0);
        }

        public ViewConstraints SetHeight(nfloat height)
        {
            // Uses the overload without a second item, so the height is a fixed constant.
            _constraints.Add(NSLayoutConstraint.Create(_view, NSLayoutAttribute.Height, NSLayoutRelation.Equal, height));
            return this;
        }

        /// <summary>
        /// Every relation to another view goes through here with multiplier 1 and an Equal
        /// relation.
        /// </summary>
        private ViewConstraints Add(NSLayoutAttribute attribute, UIView other, NSLayoutAttribute otherAttribute, nfloat constant)
        {
            _constraints.Add(NSLayoutConstraint.Create(_view, attribute, NSLayoutRelation.Equal, other, otherAttribute, 1, constant));
            return this;
        }

        public void Apply()
        {
            // Activating the whole array in one call makes the constraints take effect together.
            NSLayoutConstraint.ActivateConstraints(_constraints.ToArray());
        }
    }

    public static class ViewConstraintsExtensions
    {
        /// <summary>
        /// Each call makes a new builder, so two separate extension calls on one view need two
        /// Apply calls; chaining from one call keeps everything in one list.
        /// </summary>
        public static ViewConstraints WithConstraints(this UIView view)
        {
            return new ViewConstraints(view);
        }

        /// <summary>
        /// These wrappers only start the chain; continue with instance methods and end with Apply.
        /// </summary>
        public static ViewConstraints InnerPinTop(this UIView view, UIView container, nfloat margin = default) => view.WithConstraints().InnerPinTop(container, margin);

        public static ViewConstraints InnerPinBottom(this UIView view, UIView container, nfloat margin = default) => view.WithConstraints().InnerPinBottom(container, margin);

        public static ViewConstraints InnerPinLeft(this UIView view, UIView container, nfloat margin = default) => view.WithConstraints().InnerPinLeft(container, margin);

        public static ViewConstraints InnerPinRight(this UIView view, UIView container, nfloat margin = default) => view.WithConstraints().InnerPinRight(container, margin);

        public static ViewConstraints BelowOf(this UIView view, UIView other, nfloat margin = default) => view.WithConstraints().BelowOf(other, margin);

        public static ViewConstraints SetHeight(this UIView view, nfloat height) => view.WithConstraints().SetHeight(height);
    }
}
