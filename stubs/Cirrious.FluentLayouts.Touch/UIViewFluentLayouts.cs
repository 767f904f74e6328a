// Stand-in for Cirrious.FluentLayouts.Touch (not served here): the view extensions that describe
// constraints (AtTopOf, Below, WithSameWidth, Height(), ...) and add them (AddConstraints).
using System.Collections.Generic;
using UIKit;

namespace Cirrious.FluentLayouts.Touch
{
    public static class UIViewFluentLayouts
    {
        public static void AddConstraints(this UIView view, params FluentLayout[] fluentLayouts)
            => view.AddConstraints((IEnumerable<FluentLayout>)fluentLayouts);

        public static void AddConstraints(this UIView view, IEnumerable<FluentLayout> fluentLayouts)
        {
            foreach (var fluentLayout in fluentLayouts)
                fluentLayout.AddTo(view);
        }

        public static UIViewAndLayoutAttribute Width(this UIView view) => new UIViewAndLayoutAttribute(view, NSLayoutAttribute.Width);

        public static UIViewAndLayoutAttribute Height(this UIView view) => new UIViewAndLayoutAttribute(view, NSLayoutAttribute.Height);

        public static UIViewAndLayoutAttribute Top(this UIView view) => new UIViewAndLayoutAttribute(view, NSLayoutAttribute.Top);

        public static UIViewAndLayoutAttribute Bottom(this UIView view) => new UIViewAndLayoutAttribute(view, NSLayoutAttribute.Bottom);

        public static UIViewAndLayoutAttribute Left(this UIView view) => new UIViewAndLayoutAttribute(view, NSLayoutAttribute.Left);

        public static UIViewAndLayoutAttribute Right(this UIView view) => new UIViewAndLayoutAttribute(view, NSLayoutAttribute.Right);

        public static UIViewAndLayoutAttribute CenterX(this UIView view) => new UIViewAndLayoutAttribute(view, NSLayoutAttribute.CenterX);

        public static FluentLayout AtTopOf(this UIView view, UIView parent, nfloat margin = default)
            => Same(view, NSLayoutAttribute.Top, parent, margin);

        public static FluentLayout AtBottomOf(this UIView view, UIView parent, nfloat margin = default)
            => Same(view, NSLayoutAttribute.Bottom, parent, -margin);

        public static FluentLayout AtLeftOf(this UIView view, UIView parent, nfloat margin = default)
            => Same(view, NSLayoutAttribute.Left, parent, margin);

        public static FluentLayout AtRightOf(this UIView view, UIView parent, nfloat margin = default)
            => Same(view, NSLayoutAttribute.Right, parent, -margin);

        public static FluentLayout AtLeadingOf(this UIView view, UIView parent, nfloat margin = default)
            => Same(view, NSLayoutAttribute.Leading, parent, margin);

        public static FluentLayout AtTrailingOf(this UIView view, UIView parent, nfloat margin = default)
            => Same(view, NSLayoutAttribute.Trailing, parent, -margin);

        public static FluentLayout Below(this UIView view, UIView previous, nfloat margin = default)
            => new FluentLayout(view, NSLayoutAttribute.Top, NSLayoutRelation.Equal, previous, NSLayoutAttribute.Bottom).Plus(margin);

        public static FluentLayout Above(this UIView view, UIView next, nfloat margin = default)
            => new FluentLayout(view, NSLayoutAttribute.Bottom, NSLayoutRelation.Equal, next, NSLayoutAttribute.Top).Minus(margin);

        public static FluentLayout ToRightOf(this UIView view, UIView previous, nfloat margin = default)
            => new FluentLayout(view, NSLayoutAttribute.Left, NSLayoutRelation.Equal, previous, NSLayoutAttribute.Right).Plus(margin);

        public static FluentLayout ToLeftOf(this UIView view, UIView next, nfloat margin = default)
            => new FluentLayout(view, NSLayoutAttribute.Right, NSLayoutRelation.Equal, next, NSLayoutAttribute.Left).Minus(margin);

        public static FluentLayout WithSameWidth(this UIView view, UIView other, nfloat offset = default)
            => Same(view, NSLayoutAttribute.Width, other, offset);

        public static FluentLayout WithSameHeight(this UIView view, UIView other)
            => Same(view, NSLayoutAttribute.Height, other, 0);

        public static FluentLayout WithRelativeWidth(this UIView view, UIView other)
            => Same(view, NSLayoutAttribute.Width, other, 0);

        public static FluentLayout WithRelativeWidth(this UIView view, UIView other, nfloat scale)
            => Same(view, NSLayoutAttribute.Width, other, 0).Times(scale);

        public static FluentLayout WithRelativeHeight(this UIView view, UIView other)
            => Same(view, NSLayoutAttribute.Height, other, 0);

        public static FluentLayout WithRelativeHeight(this UIView view, UIView other, nfloat scale)
            => Same(view, NSLayoutAttribute.Height, other, 0).Times(scale);

        public static FluentLayout WithSameCenterX(this UIView view, UIView other)
            => Same(view, NSLayoutAttribute.CenterX, other, 0);

        public static FluentLayout WithSameCenterY(this UIView view, UIView other)
            => Same(view, NSLayoutAttribute.CenterY, other, 0);

        public static FluentLayout WithSameLeft(this UIView view, UIView other, nfloat margin = default)
            => Same(view, NSLayoutAttribute.Left, other, margin);

        public static FluentLayout WithSameRight(this UIView view, UIView other)
            => Same(view, NSLayoutAttribute.Right, other, 0);

        public static FluentLayout WithSameTop(this UIView view, UIView other)
            => Same(view, NSLayoutAttribute.Top, other, 0);

        public static FluentLayout WithSameBottom(this UIView view, UIView other)
            => Same(view, NSLayoutAttribute.Bottom, other, 0);

        public static FluentLayout WithHeight(this UIView view, nfloat height)
            => view.Height().EqualTo(height);

        /// <summary>Left and right edges at the parent's, inset by the margin.</summary>
        public static IEnumerable<FluentLayout> FullWidthOf(this UIView view, UIView parent, nfloat margin = default)
            => new[] { view.AtLeftOf(parent, margin), view.AtRightOf(parent, margin) };

        /// <summary>The view's subviews are laid out by constraints only.</summary>
        public static void SubviewsDoNotTranslateAutoresizingMaskIntoConstraints(this UIView view)
        {
            foreach (var subview in view.Subviews)
                subview.TranslatesAutoresizingMaskIntoConstraints = false;
        }

        /// <summary>All four edges at the parent's, inset by the margin.</summary>
        public static IEnumerable<FluentLayout> FullSizeOf(this UIView view, UIView parent, nfloat margin = default)
            => new[] { view.AtTopOf(parent, margin), view.AtLeftOf(parent, margin), view.AtRightOf(parent, margin), view.AtBottomOf(parent, margin) };

        /// <summary>Bottom edge at the parent's plus the constant as given (not negated like a margin).</summary>
        public static FluentLayout AtBottomOf(this UIView view, UIView parent, double constant)
            => Same(view, NSLayoutAttribute.Bottom, parent, (nfloat)constant);

        public static FluentLayout WithMaximumHeight(this UIView view, nfloat height)
            => view.Height().LessThanOrEqualTo(height);

        /// <summary>Pins the top and left edges to the parent's (the constraints are added) and gives back the view.</summary>
        public static UIView AtLeftTopOf(this UIView view, UIView parent, nfloat margin = default)
        {
            parent.AddConstraints(view.AtTopOf(parent, margin), view.AtLeftOf(parent, margin));
            return view;
        }

        /// <summary>Pins the top and right edges to the parent's (the constraints are added) and gives back the view.</summary>
        public static UIView AtRightTopOf(this UIView view, UIView parent, nfloat margin = default)
        {
            parent.AddConstraints(view.AtTopOf(parent, margin), view.AtRightOf(parent, margin));
            return view;
        }

        /// <summary>The ...OfSuperview family pins one edge to the superview's and adds the constraint there.</summary>
        public static UIView AtTopOfSuperview(this UIView view, nfloat margin = default) => Pin(view, view.AtTopOf(view.Superview, margin));

        public static UIView AtBottomOfSuperview(this UIView view, nfloat margin = default) => Pin(view, view.AtBottomOf(view.Superview, margin));

        public static UIView AtLeftOfSuperview(this UIView view, nfloat margin = default) => Pin(view, view.AtLeftOf(view.Superview, margin));

        public static UIView AtRightOfSuperview(this UIView view, nfloat margin = default) => Pin(view, view.AtRightOf(view.Superview, margin));

        /// <summary>Pins all four edges to the superview's (the constraints are added there) and gives back the view.</summary>
        public static UIView EdgesToSuperview(this UIView view, nfloat margin = default)
        {
            view.Superview.AddConstraints(view.FullSizeOf(view.Superview, margin));
            return view;
        }

        /// <summary>Puts the view's top below the other view's bottom (the constraint is added to the superview).</summary>
        public static UIView SetBelow(this UIView view, UIView previous, nfloat margin = default) => Pin(view, view.Below(previous, margin));

        /// <summary>Pins all four edges to the other view's and adds the constraints to it.</summary>
        public static void AlignAllEdgesTo(this UIView view, UIView other)
            => other.AddConstraints(view.FullSizeOf(other));

        private static UIView Pin(UIView view, FluentLayout layout)
        {
            view.Superview.AddConstraints(layout);
            return view;
        }

        /// <summary>Adds the constraint to the view's superview and lays it out in an animation after the delay.</summary>
        public static void AnimateExecute(this FluentLayout layout, double duration, double delay)
        {
            var holder = layout.View.Superview ?? layout.View;
            UIView.Animate(duration, delay, UIViewAnimationOptions.CurveEaseInOut, () =>
            {
                holder.AddConstraints(layout);
                holder.LayoutIfNeeded();
            }, null);
        }

        private static FluentLayout Same(UIView view, NSLayoutAttribute attribute, UIView other, nfloat constant)
            => new FluentLayout(view, attribute, NSLayoutRelation.Equal, other, attribute).Plus(constant);
    }
}
