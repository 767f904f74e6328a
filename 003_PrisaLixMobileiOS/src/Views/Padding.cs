/*
 * Holds four fixed insets that can only be made through the nested Builder. It also holds the
 * standard spacing steps and the sheet paddings, all in points.
 */
using System;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// The space inside a view on each side, made with a Builder.
    /// </summary>
    public sealed class Padding
    {
        /// <summary>
        /// The constructor is private, so Build is the only way to get a Padding, and its sides
        /// cannot change afterwards.
        /// </summary>
        private Padding(nfloat top, nfloat left, nfloat bottom, nfloat right)
        {
            Top = top;
            Left = left;
            Bottom = bottom;
            Right = right;
        }

        public nfloat Top { get; }

        public nfloat Left { get; }

        public nfloat Bottom { get; }

        public nfloat Right { get; }

        public sealed class Builder
        {
            /// <summary>
            /// A side never set stays 0: new Builder().SetTop(8).SetLeft(16).Build() gives top 8,
            /// left 16, bottom 0, right 0.
            /// </summary>
            private nfloat _top;
            private nfloat _left;
            private nfloat _bottom;
            private nfloat _right;

            public Builder SetTop(nfloat top)
            {
                _top = top;
                // Each setter returns the builder itself, so calls can be chained.
                return this;
            }

            public Builder SetLeft(nfloat left)
            {
                _left = left;
                return this;
            }

            public Builder SetBottom(nfloat bottom)
            {
                _bottom = bottom;
                return this;
            }

            public Builder SetRight(nfloat right)
            {
                _right = right;
                return this;
            }

            public Padding Build()
            {
                return new Padding(_top, _left, _bottom, _right);
            }
        }
    }

    /// <summary>
    /// The standard spacings between views, in points.
    /// </summary>
    public enum SpacingType
    {
        /// <summary>
        /// Each value is its own size in points, so casting a SpacingType to a number gives the
        /// spacing.
        /// </summary>
        None = 0,
        ExtraSmall = 4,
        Small = 8,
        Standard = 16
    }

    /// <summary>
    /// Paddings of the sheet screens, in points.
    /// </summary>
    public static class Layout
    {
        public const float STANDARD_PADDING = 16;
        public const float LARGE_PADDING = 24;
    }
}
