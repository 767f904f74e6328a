// Stand-in for the iOS SDK (Xamarin.iOS UIKit), headless: Auto Layout constraints and anchors.
// Constraints are kept (active or not, on the view that holds them); nothing solves them but the
// width of a view that an equal-width constraint ties to another view's width (WidthOf).
using System;
using System.Linq;
using Foundation;

namespace UIKit
{
    public enum NSLayoutAttribute
    {
        NoAttribute = 0,
        Left = 1,
        Right,
        Top,
        Bottom,
        Leading,
        Trailing,
        Width,
        Height,
        CenterX,
        CenterY,
        Baseline,
        LastBaseline = Baseline,
        FirstBaseline,
        LeftMargin,
        RightMargin,
        TopMargin,
        BottomMargin,
        LeadingMargin,
        TrailingMargin,
        CenterXWithinMargins,
        CenterYWithinMargins,
    }

    public enum NSLayoutRelation
    {
        LessThanOrEqual = -1,
        Equal = 0,
        GreaterThanOrEqual = 1,
    }

    [Flags]
    public enum NSLayoutFormatOptions : ulong
    {
        None = 0,
        AlignAllLeft = 1 << 1,
        AlignAllRight = 1 << 2,
        AlignAllTop = 1 << 3,
        AlignAllBottom = 1 << 4,
        AlignAllCenterX = 1 << 9,
        AlignAllCenterY = 1 << 10,
    }

    public class NSLayoutConstraint : NSObject
    {
        bool _active;

        public NSLayoutConstraint()
        {
        }

        public static NSLayoutConstraint Create(NSObject view1, NSLayoutAttribute attribute1, NSLayoutRelation relation, NSObject view2, NSLayoutAttribute attribute2, nfloat multiplier, nfloat constant)
        {
            return new NSLayoutConstraint
            {
                FirstItem = view1,
                FirstAttribute = attribute1,
                Relation = relation,
                SecondItem = view2,
                SecondAttribute = attribute2,
                Multiplier = multiplier,
                Constant = constant,
            };
        }

        public static NSLayoutConstraint Create(NSObject view1, NSLayoutAttribute attribute1, NSLayoutRelation relation, nfloat constant)
        {
            return Create(view1, attribute1, relation, null, NSLayoutAttribute.NoAttribute, 1, constant);
        }

        public static NSLayoutConstraint Create(NSObject view1, NSLayoutAttribute attribute1, NSLayoutRelation relation, NSObject view2, NSLayoutAttribute attribute2)
        {
            return Create(view1, attribute1, relation, view2, attribute2, 1, 0);
        }

        public static NSLayoutConstraint[] FromVisualFormat(string format, NSLayoutFormatOptions formatOptions, NSDictionary metrics, NSDictionary views)
        {
            // Returns no constraints whatever the format, metrics or views, whereas UIKit parses
            // the visual format into constraints and throws on a malformed format.
            return new NSLayoutConstraint[0];
        }

        public static NSLayoutConstraint[] FromVisualFormat(string format, NSLayoutFormatOptions formatOptions, params object[] viewsAndMetrics)
        {
            // Also returns an empty array here, ignoring the format, options, views and metrics.
            return new NSLayoutConstraint[0];
        }

        public static void ActivateConstraints(NSLayoutConstraint[] constraints)
        {
            foreach (var constraint in constraints ?? new NSLayoutConstraint[0])
            {
                constraint.Active = true;
            }
        }

        public static void DeactivateConstraints(NSLayoutConstraint[] constraints)
        {
            foreach (var constraint in constraints ?? new NSLayoutConstraint[0])
            {
                constraint.Active = false;
            }
        }

        public NSObject FirstItem { get; private set; }

        public NSObject SecondItem { get; private set; }

        public NSLayoutAttribute FirstAttribute { get; private set; }

        public NSLayoutAttribute SecondAttribute { get; private set; }

        public NSLayoutRelation Relation { get; private set; }

        public nfloat Multiplier { get; private set; } = 1;

        public nfloat Constant { get; set; }

        public float Priority { get; set; } = 1000;

        public string Identifier { get; set; }

        public bool ShouldBeArchived { get; set; }

        /// <summary>
        /// The view that holds the constraint (AddConstraint, or the common ancestor when made
        /// active).
        /// </summary>
        internal UIView Owner { get; set; }

        public bool Active
        {
            get => _active || Owner != null;
            set
            {
                if (value == Active)
                {
                    return;
                }
                _active = value;
                // Activation installs the constraint on the nearest common ancestor; when the two
                // items share none, it falls back to the first item's view here, where UIKit
                // throws instead.
                if (value)
                {
                    (CommonAncestor() ?? ViewOf(FirstItem))?.AddConstraint(this);
                }
                else
                {
                    Owner?.RemoveConstraint(this);
                }
            }
        }

        /// <summary>
        /// The width the view's active constraints give it: a constant, or another view's width
        /// (its frame's, else its own constraints') times the multiplier plus the constant.
        /// </summary>
        internal static nfloat? WidthOf(UIView view, int depth = 0)
        {
            for (var holder = view; holder != null && depth < 20; holder = holder.Superview)
            {
                foreach (var constraint in holder.Constraints.Where(c => c.FirstItem == view && c.FirstAttribute == NSLayoutAttribute.Width && c.Relation == NSLayoutRelation.Equal))
                {
                    if (constraint.SecondItem == null)
                    {
                        return constraint.Constant;
                    }
                    var other = ViewOf(constraint.SecondItem);
                    if (other != null && constraint.SecondAttribute == NSLayoutAttribute.Width
                        && (other.Frame.Width > 0 ? other.Frame.Width : WidthOf(other, depth + 1)) is nfloat width)
                    {
                        return width * constraint.Multiplier + constraint.Constant;
                    }
                }
            }
            return null;
        }

        static UIView ViewOf(NSObject item)
        {
            return item as UIView ?? (item as UILayoutGuide)?.OwningView;
        }

        UIView CommonAncestor()
        {
            var first = ViewOf(FirstItem);
            var second = ViewOf(SecondItem);
            if (first == null || second == null)
            {
                return first ?? second;
            }
            for (var view = first; view != null; view = view.Superview)
            {
                if (second.IsDescendantOfView(view))
                {
                    return view;
                }
            }
            return null;
        }
    }

    public class NSLayoutAnchor<AnchorType> : NSObject where AnchorType : NSObject
    {
        internal NSLayoutAnchor(NSObject item, NSLayoutAttribute attribute)
        {
            Item = item;
            Attribute = attribute;
        }

        internal NSObject Item { get; }

        internal NSLayoutAttribute Attribute { get; }

        NSLayoutConstraint Make(NSLayoutRelation relation, NSLayoutAnchor<AnchorType> other, nfloat constant, nfloat multiplier)
        {
            return NSLayoutConstraint.Create(Item, Attribute, relation, other?.Item, other?.Attribute ?? NSLayoutAttribute.NoAttribute, multiplier, constant);
        }

        public NSLayoutConstraint ConstraintEqualTo(NSLayoutAnchor<AnchorType> anchor)
        {
            return Make(NSLayoutRelation.Equal, anchor, 0, 1);
        }

        public NSLayoutConstraint ConstraintEqualTo(NSLayoutAnchor<AnchorType> anchor, nfloat constant)
        {
            return Make(NSLayoutRelation.Equal, anchor, constant, 1);
        }

        public NSLayoutConstraint ConstraintGreaterThanOrEqualTo(NSLayoutAnchor<AnchorType> anchor)
        {
            return Make(NSLayoutRelation.GreaterThanOrEqual, anchor, 0, 1);
        }

        public NSLayoutConstraint ConstraintGreaterThanOrEqualTo(NSLayoutAnchor<AnchorType> anchor, nfloat constant)
        {
            return Make(NSLayoutRelation.GreaterThanOrEqual, anchor, constant, 1);
        }

        public NSLayoutConstraint ConstraintLessThanOrEqualTo(NSLayoutAnchor<AnchorType> anchor)
        {
            return Make(NSLayoutRelation.LessThanOrEqual, anchor, 0, 1);
        }

        public NSLayoutConstraint ConstraintLessThanOrEqualTo(NSLayoutAnchor<AnchorType> anchor, nfloat constant)
        {
            return Make(NSLayoutRelation.LessThanOrEqual, anchor, constant, 1);
        }

        internal NSLayoutConstraint MakeConstant(NSLayoutRelation relation, nfloat constant)
        {
            return NSLayoutConstraint.Create(Item, Attribute, relation, constant);
        }

        internal NSLayoutConstraint MakeMultiplied(NSLayoutRelation relation, NSLayoutAnchor<AnchorType> other, nfloat multiplier, nfloat constant)
        {
            return Make(relation, other, constant, multiplier);
        }
    }

    public class NSLayoutXAxisAnchor : NSLayoutAnchor<NSLayoutXAxisAnchor>
    {
        internal NSLayoutXAxisAnchor(NSObject item, NSLayoutAttribute attribute)
            : base(item, attribute)
        {
        }
    }

    public class NSLayoutYAxisAnchor : NSLayoutAnchor<NSLayoutYAxisAnchor>
    {
        internal NSLayoutYAxisAnchor(NSObject item, NSLayoutAttribute attribute)
            : base(item, attribute)
        {
        }
    }

    public class NSLayoutDimension : NSLayoutAnchor<NSLayoutDimension>
    {
        internal NSLayoutDimension(NSObject item, NSLayoutAttribute attribute)
            : base(item, attribute)
        {
        }

        public NSLayoutConstraint ConstraintEqualTo(nfloat constant)
        {
            return MakeConstant(NSLayoutRelation.Equal, constant);
        }

        public NSLayoutConstraint ConstraintGreaterThanOrEqualTo(nfloat constant)
        {
            return MakeConstant(NSLayoutRelation.GreaterThanOrEqual, constant);
        }

        public NSLayoutConstraint ConstraintLessThanOrEqualTo(nfloat constant)
        {
            return MakeConstant(NSLayoutRelation.LessThanOrEqual, constant);
        }

        public NSLayoutConstraint ConstraintEqualTo(NSLayoutDimension anchor, nfloat multiplier)
        {
            return MakeMultiplied(NSLayoutRelation.Equal, anchor, multiplier, 0);
        }

        public NSLayoutConstraint ConstraintEqualTo(NSLayoutDimension anchor, nfloat multiplier, nfloat constant)
        {
            return MakeMultiplied(NSLayoutRelation.Equal, anchor, multiplier, constant);
        }
    }

    /// <summary>
    /// The anchors of one view or layout guide, made once.
    /// </summary>
    internal sealed class NSLayoutAnchorSet
    {
        public NSLayoutAnchorSet(NSObject item)
        {
            Leading = new NSLayoutXAxisAnchor(item, NSLayoutAttribute.Leading);
            Trailing = new NSLayoutXAxisAnchor(item, NSLayoutAttribute.Trailing);
            Left = new NSLayoutXAxisAnchor(item, NSLayoutAttribute.Left);
            Right = new NSLayoutXAxisAnchor(item, NSLayoutAttribute.Right);
            CenterX = new NSLayoutXAxisAnchor(item, NSLayoutAttribute.CenterX);
            Top = new NSLayoutYAxisAnchor(item, NSLayoutAttribute.Top);
            Bottom = new NSLayoutYAxisAnchor(item, NSLayoutAttribute.Bottom);
            CenterY = new NSLayoutYAxisAnchor(item, NSLayoutAttribute.CenterY);
            FirstBaseline = new NSLayoutYAxisAnchor(item, NSLayoutAttribute.FirstBaseline);
            LastBaseline = new NSLayoutYAxisAnchor(item, NSLayoutAttribute.LastBaseline);
            Width = new NSLayoutDimension(item, NSLayoutAttribute.Width);
            Height = new NSLayoutDimension(item, NSLayoutAttribute.Height);
        }

        public NSLayoutXAxisAnchor Leading { get; }

        public NSLayoutXAxisAnchor Trailing { get; }

        public NSLayoutXAxisAnchor Left { get; }

        public NSLayoutXAxisAnchor Right { get; }

        public NSLayoutXAxisAnchor CenterX { get; }

        public NSLayoutYAxisAnchor Top { get; }

        public NSLayoutYAxisAnchor Bottom { get; }

        public NSLayoutYAxisAnchor CenterY { get; }

        public NSLayoutYAxisAnchor FirstBaseline { get; }

        public NSLayoutYAxisAnchor LastBaseline { get; }

        public NSLayoutDimension Width { get; }

        public NSLayoutDimension Height { get; }
    }

    public class UILayoutGuide : NSObject
    {
        NSLayoutAnchorSet _anchors;

        NSLayoutAnchorSet Anchors => _anchors ??= new NSLayoutAnchorSet(this);

        public UIView OwningView { get; set; }

        public string Identifier { get; set; }

        public NSLayoutXAxisAnchor LeadingAnchor => Anchors.Leading;

        public NSLayoutXAxisAnchor TrailingAnchor => Anchors.Trailing;

        public NSLayoutXAxisAnchor LeftAnchor => Anchors.Left;

        public NSLayoutXAxisAnchor RightAnchor => Anchors.Right;

        public NSLayoutXAxisAnchor CenterXAnchor => Anchors.CenterX;

        public NSLayoutYAxisAnchor TopAnchor => Anchors.Top;

        public NSLayoutYAxisAnchor BottomAnchor => Anchors.Bottom;

        public NSLayoutYAxisAnchor CenterYAnchor => Anchors.CenterY;

        public NSLayoutDimension WidthAnchor => Anchors.Width;

        public NSLayoutDimension HeightAnchor => Anchors.Height;
    }
}
