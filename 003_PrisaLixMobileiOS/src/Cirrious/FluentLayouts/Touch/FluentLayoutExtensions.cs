using System.Collections.Generic;
using System.Linq;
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

        /// <summary>Same size as the other view, inset by the margin on every side.</summary>
        public static IEnumerable<FluentLayout> WithSameSizing(this UIView view, UIView other, nfloat margin = default)
            => new[] { view.WithSameWidth(other).Minus(margin * 2), view.WithSameHeight(other).Minus(margin * 2) };

        /// <summary>Half the other view's width, so two views share it side by side.</summary>
        public static FluentLayout WithStandardWidthSplit(this UIView view, UIView other)
            => view.WithRelativeWidth(other, 0.5f);

        public static FluentLayout WithAtMostWidth(this UIView view, UIView other)
            => new FluentLayout(view, NSLayoutAttribute.Width, NSLayoutRelation.LessThanOrEqual, other, NSLayoutAttribute.Width);

        public static FluentLayout WithAtMostHeight(this UIView view, UIView other)
            => new FluentLayout(view, NSLayoutAttribute.Height, NSLayoutRelation.LessThanOrEqual, other, NSLayoutAttribute.Height);

        public static FluentLayout WithSameWidthAs(this UIView view, UIView other, nfloat offset = default)
            => view.WithSameWidth(other).Plus(offset);

        public static FluentLayout WithSameHeightAs(this UIView view, UIView other, nfloat offset = default)
            => view.WithSameHeight(other).Plus(offset);

        /// <summary>A constraint that holds always (width at least zero): the view is left as it is.</summary>
        public static FluentLayout None(this UIView view)
            => view.Width().GreaterThanOrEqualTo(0);

        /// <summary>The UIKit constraints that pin all four edges to the parent's.</summary>
        public static NSLayoutConstraint[] Constrain(this UIView view, UIView parent)
            => view.FullSizeOf(parent).SelectMany(layout => layout.ToLayoutConstraints()).ToArray();

        /// <summary>Sets the height constraint's constant.</summary>
        public static FluentLayout WithHeight(this FluentLayout layout, nfloat height)
            => layout.Plus(height - layout.Constant);

        /// <summary>Across the parent's full width at its top, the given height high.</summary>
        public static FluentLayout[] FullWidthAtTopOf(this UIView view, UIView parent, nfloat height)
            => new[] { view.AtTopOf(parent), view.AtLeftOf(parent), view.AtRightOf(parent), view.WithHeight(height) };

        /// <summary>Adds the view's constraints to the view that holds it.</summary>
        public static void AddConstrainedSubviews(this UIView view, IEnumerable<FluentLayout> layouts)
            => (view.Superview ?? view).AddConstraints(layouts);
    }
}
