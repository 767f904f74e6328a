// Stand-in for Cirrious.FluentLayouts.Touch (not served here): fluent Auto Layout constraints.
// view.AtTopOf(parent, 8), view.Height().EqualTo(40), view.Width().EqualTo().WidthOf(other).Minus(4)
// describe a constraint; parent.AddConstraints(...) makes it (a UIKit NSLayoutConstraint kept on
// that view) and Active turns it off and on. Nothing solves the constraints here.
using System.Collections.Generic;
using System.Linq;
using Foundation;
using UIKit;

namespace Cirrious.FluentLayouts.Touch
{
    /// <summary>One constraint: View.Attribute (relation) SecondItem.SecondAttribute * Multiplier + Constant.</summary>
    public class FluentLayout
    {
        private NSLayoutConstraint _constraint;
        private bool _active = true;

        public FluentLayout(UIView view, NSLayoutAttribute attribute, NSLayoutRelation relation, nfloat constant = default)
        {
            View = view;
            Attribute = attribute;
            Relation = relation;
            Constant = constant;
        }

        public FluentLayout(UIView view, NSLayoutAttribute attribute, NSLayoutRelation relation, NSObject secondItem, NSLayoutAttribute secondAttribute)
            : this(view, attribute, relation)
        {
            SecondItem = secondItem;
            SecondAttribute = secondAttribute;
        }

        public UIView View { get; }

        public NSLayoutAttribute Attribute { get; }

        public NSLayoutRelation Relation { get; }

        public NSObject SecondItem { get; private set; }

        public NSLayoutAttribute SecondAttribute { get; private set; }

        public nfloat Multiplier { get; private set; } = 1;

        public nfloat Constant { get; private set; }

        public float Priority { get; private set; } = 1000;

        public bool Active
        {
            get => _constraint?.Active ?? _active;
            set
            {
                _active = value;
                if (_constraint != null)
                    _constraint.Active = value;
            }
        }

        public FluentLayout Plus(nfloat constant) => WithConstant(Constant + constant);

        public FluentLayout Minus(nfloat constant) => WithConstant(Constant - constant);

        public FluentLayout Times(nfloat multiplier)
        {
            Multiplier *= multiplier;
            return this;
        }

        public FluentLayout SetPriority(float priority)
        {
            Priority = priority;
            if (_constraint != null)
                _constraint.Priority = priority;
            return this;
        }

        public FluentLayout SetPriority(UILayoutPriority priority) => SetPriority((float)priority);

        public FluentLayout WidthOf(UIView view) => To(view, NSLayoutAttribute.Width);

        public FluentLayout HeightOf(UIView view) => To(view, NSLayoutAttribute.Height);

        public FluentLayout LeftOf(UIView view) => To(view, NSLayoutAttribute.Left);

        public FluentLayout RightOf(UIView view) => To(view, NSLayoutAttribute.Right);

        public FluentLayout TopOf(UIView view, nfloat margin = default) => To(view, NSLayoutAttribute.Top).Plus(margin);

        public FluentLayout BottomOf(UIView view, nfloat margin = default) => To(view, NSLayoutAttribute.Bottom).Plus(margin);

        /// <summary>A description chained on another describes the same view: its height like the other's.</summary>
        public FluentLayout WithSameHeight(UIView other) => View.WithSameHeight(other);

        /// <summary>Chained on a description: pins the same view's top and left edges to the parent's (added there).</summary>
        public UIView AtLeftTopOf(UIView parent, nfloat margin = default) => View.AtLeftTopOf(parent, margin);

        /// <summary>Chained on a description: pins the same view's top and right edges to the parent's (added there).</summary>
        public UIView AtRightTopOf(UIView parent, nfloat margin = default) => View.AtRightTopOf(parent, margin);

        /// <summary>Chained on a description: the same view's width.</summary>
        public UIViewAndLayoutAttribute Width() => View.Width();

        /// <summary>Chained on a description: the same view against an edge of the parent.</summary>
        public FluentLayout AtTopOf(UIView parent, nfloat margin = default) => View.AtTopOf(parent, margin);

        public FluentLayout AtBottomOf(UIView parent, nfloat margin = default) => View.AtBottomOf(parent, margin);

        public FluentLayout AtLeftOf(UIView parent, nfloat margin = default) => View.AtLeftOf(parent, margin);

        public FluentLayout AtRightOf(UIView parent, nfloat margin = default) => View.AtRightOf(parent, margin);

        private FluentLayout To(NSObject item, NSLayoutAttribute attribute)
        {
            SecondItem = item;
            SecondAttribute = attribute;
            return this;
        }

        private FluentLayout WithConstant(nfloat constant)
        {
            Constant = constant;
            if (_constraint != null)
                _constraint.Constant = constant;
            return this;
        }

        /// <summary>The UIKit constraint, made on first use.</summary>
        public IEnumerable<NSLayoutConstraint> ToLayoutConstraints()
        {
            if (_constraint == null)
            {
                _constraint = NSLayoutConstraint.Create(View, Attribute, Relation, SecondItem, SecondItem == null ? NSLayoutAttribute.NoAttribute : SecondAttribute, Multiplier, Constant);
                _constraint.Priority = Priority;
            }
            yield return _constraint;
        }

        /// <summary>Adds the constraint to the view that holds it; it stays off while Active is false.</summary>
        internal void AddTo(UIView holder)
        {
            foreach (var constraint in ToLayoutConstraints())
            {
                holder.AddConstraint(constraint);
                if (!_active)
                    constraint.Active = false;
            }
        }
    }

    /// <summary>An attribute of a view (view.Height()), to make a constraint from.</summary>
    public class UIViewAndLayoutAttribute
    {
        public UIViewAndLayoutAttribute(UIView view, NSLayoutAttribute attribute)
        {
            View = view;
            Attribute = attribute;
        }

        public UIView View { get; }

        public NSLayoutAttribute Attribute { get; }

        /// <summary>The offset added to the attribute (view.Bottom() + 1).</summary>
        public nfloat Constant { get; private set; }

        public static UIViewAndLayoutAttribute operator +(UIViewAndLayoutAttribute attribute, nfloat constant)
            => new UIViewAndLayoutAttribute(attribute.View, attribute.Attribute) { Constant = attribute.Constant + constant };

        public FluentLayout EqualTo(nfloat constant = default)
            => new FluentLayout(View, Attribute, NSLayoutRelation.Equal, constant);

        public FluentLayout EqualTo(UIViewAndLayoutAttribute other)
            => new FluentLayout(View, Attribute, NSLayoutRelation.Equal, other.View, other.Attribute).Plus(other.Constant);

        public FluentLayout GreaterThanOrEqualTo(nfloat constant = default)
            => new FluentLayout(View, Attribute, NSLayoutRelation.GreaterThanOrEqual, constant);

        public FluentLayout LessThanOrEqualTo(nfloat constant = default)
            => new FluentLayout(View, Attribute, NSLayoutRelation.LessThanOrEqual, constant);
    }
}
