// Stand-in for PureLayout.Net (not served here): Auto Layout helpers on UIView. Each call makes
// the constraints it names and makes them active (they are kept on the views; nothing solves
// them here).
using CoreGraphics;
using UIKit;

namespace PureLayout.Net
{
    public enum ALEdge
    {
        Left,
        Right,
        Top,
        Bottom,
        Trailing,
    }

    public enum ALDimension
    {
        Width,
        Height,
    }

    public enum ALAxis
    {
        Vertical,
        Horizontal,
    }

    public static class PureLayoutExtensions
    {
        public static NSLayoutConstraint AutoPinEdge(this UIView view, ALEdge edge, ALEdge toEdge, UIView otherView, nfloat offset = default)
            => Install(view, Attribute(edge), otherView, Attribute(toEdge), 1, offset);

        /// <summary>Pins the edge to the superview's edge, inset (right and bottom insets count inwards).</summary>
        public static NSLayoutConstraint AutoPinEdgeToSuperviewEdge(this UIView view, ALEdge edge, nfloat inset = default)
            => Install(view, Attribute(edge), view.Superview, Attribute(edge), 1, Inwards(edge, inset));

        /// <summary>
        /// This stub pins Top, Left, Bottom and Right. PureLayout pins Top, Leading, Bottom and
        /// Trailing, which gives a different result in right-to-left layouts.
        /// </summary>
        public static NSLayoutConstraint[] AutoPinEdgesToSuperviewEdges(this UIView view)
            => new[]
            {
                view.AutoPinEdgeToSuperviewEdge(ALEdge.Top),
                view.AutoPinEdgeToSuperviewEdge(ALEdge.Left),
                view.AutoPinEdgeToSuperviewEdge(ALEdge.Bottom),
                view.AutoPinEdgeToSuperviewEdge(ALEdge.Right),
            };

        public static NSLayoutConstraint[] AutoPinEdgesToSuperviewMargins(this UIView view, UIEdgeInsets insets)
            => new[]
            {
                Install(view, NSLayoutAttribute.Top, view.Superview, NSLayoutAttribute.TopMargin, 1, insets.Top),
                Install(view, NSLayoutAttribute.Left, view.Superview, NSLayoutAttribute.LeftMargin, 1, insets.Left),
                Install(view, NSLayoutAttribute.Bottom, view.Superview, NSLayoutAttribute.BottomMargin, 1, -insets.Bottom),
                Install(view, NSLayoutAttribute.Right, view.Superview, NSLayoutAttribute.RightMargin, 1, -insets.Right),
            };

        public static NSLayoutConstraint AutoMatchDimension(this UIView view, ALDimension dimension, ALDimension toDimension, UIView otherView, nfloat multiplier)
            => Install(view, Attribute(dimension), otherView, Attribute(toDimension), multiplier, 0);

        public static NSLayoutConstraint AutoMatchDimension(this UIView view, ALDimension dimension, ALDimension toDimension, UIView otherView)
            => view.AutoMatchDimension(dimension, toDimension, otherView, 1);

        public static NSLayoutConstraint AutoSetDimension(this UIView view, ALDimension dimension, nfloat size)
            => Install(view, Attribute(dimension), null, NSLayoutAttribute.NoAttribute, 1, size);

        public static NSLayoutConstraint[] AutoSetDimensions(this UIView view, CGSize size)
            => new[] { view.AutoSetDimension(ALDimension.Width, size.Width), view.AutoSetDimension(ALDimension.Height, size.Height) };

        public static NSLayoutConstraint AutoAlignAxisToSuperviewAxis(this UIView view, ALAxis axis)
        {
            var attribute = axis == ALAxis.Horizontal ? NSLayoutAttribute.CenterY : NSLayoutAttribute.CenterX;
            return Install(view, attribute, view.Superview, attribute, 1, 0);
        }

        public static NSLayoutConstraint[] AutoCenterInSuperview(this UIView view)
            => new[] { view.AutoAlignAxisToSuperviewAxis(ALAxis.Vertical), view.AutoAlignAxisToSuperviewAxis(ALAxis.Horizontal) };

        private static nfloat Inwards(ALEdge edge, nfloat inset)
            => edge == ALEdge.Right || edge == ALEdge.Bottom || edge == ALEdge.Trailing ? -inset : inset;

        private static NSLayoutConstraint Install(UIView view, NSLayoutAttribute attribute, UIView otherView, NSLayoutAttribute otherAttribute, nfloat multiplier, nfloat constant)
        {
            view.TranslatesAutoresizingMaskIntoConstraints = false;
            var constraint = NSLayoutConstraint.Create(view, attribute, NSLayoutRelation.Equal, otherView, otherAttribute, multiplier, constant);
            constraint.Active = true;
            return constraint;
        }

        private static NSLayoutAttribute Attribute(ALEdge edge)
        {
            switch (edge)
            {
                case ALEdge.Left:
                    return NSLayoutAttribute.Left;
                case ALEdge.Right:
                    return NSLayoutAttribute.Right;
                case ALEdge.Top:
                    return NSLayoutAttribute.Top;
                case ALEdge.Bottom:
                    return NSLayoutAttribute.Bottom;
                default:
                    return NSLayoutAttribute.Trailing;
            }
        }

        private static NSLayoutAttribute Attribute(ALDimension dimension)
            => dimension == ALDimension.Width ? NSLayoutAttribute.Width : NSLayoutAttribute.Height;
    }
}
