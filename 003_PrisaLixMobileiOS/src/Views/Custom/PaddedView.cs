using System;
using CoreGraphics;
using Foundation;
using UIKit;
using Cirrious.FluentLayouts.Touch;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    // ReSharper disable once InconsistentNaming
    public class PaddedView : BorderedView
    {
        /// <summary>
        /// The inner view the paddings apply to; made and added with this view.
        /// </summary>
        public readonly UIView View = new UIView();

        public PaddedView()
        {
            AddSubview(View);
        }

        public PaddedView(string accessibilityID)
        {
            AccessibilityIdentifier = accessibilityID;
            AddSubview(View);
        }

        /// <summary>
        /// Returns all subviews excluding the "View" property.
        /// </summary>
        public UIView[] Subviews => View.Subviews;

        /// <summary>
        /// Sets padding on the top side.
        /// </summary>
        public nfloat TopPadding
        {
            // Each single-side setter rebuilds the insets from the current ones, so setting sides
            // one after another keeps the earlier values.
            set
            {
                View.LayoutMargins = new UIEdgeInsets(
                    value,
                    View.LayoutMargins.Left,
                    View.LayoutMargins.Bottom,
                    View.LayoutMargins.Right
                );
            }
        }

        /// <summary>
        /// Sets padding on the bottom side.
        /// </summary>
        public nfloat BottomPadding
        {
            set
            {
                View.LayoutMargins = new UIEdgeInsets(
                    View.LayoutMargins.Top,
                    View.LayoutMargins.Left,
                    value,
                    View.LayoutMargins.Right
                );
            }
        }

        /// <summary>
        /// Sets padding on the left side.
        /// </summary>
        public nfloat LeftPadding
        {
            set
            {
                View.LayoutMargins = new UIEdgeInsets(
                    View.LayoutMargins.Top,
                    value,
                    View.LayoutMargins.Bottom,
                    View.LayoutMargins.Right
                );
            }
        }

        /// <summary>
        /// Sets padding on the right side.
        /// </summary>
        public nfloat RightPadding
        {
            set
            {
                View.LayoutMargins = new UIEdgeInsets(
                    View.LayoutMargins.Top,
                    View.LayoutMargins.Left,
                    View.LayoutMargins.Bottom,
                    value
                );
            }
        }

        /// <summary>
        /// Sets padding on the left and right sides.
        /// </summary>
        public nfloat LeftRightPadding
        {
            // Sets left and right to the same value while keeping top and bottom.
            set
            {
                View.LayoutMargins = new UIEdgeInsets(
                    View.LayoutMargins.Top,
                    value,
                    View.LayoutMargins.Bottom,
                    value
                );
            }
        }

        /// <summary>
        /// Sets padding on the top and bottom sides.
        /// </summary>
        public nfloat TopBottomPadding
        {
            set
            {
                View.LayoutMargins = new UIEdgeInsets(
                    value,
                    View.LayoutMargins.Left,
                    value,
                    View.LayoutMargins.Right
                );
            }
        }

        /// <summary>
        /// Sets padding on all sides.
        /// </summary>
        public nfloat AllSidesPadding
        {
            // Overwrites all four margins; later single-side setters then adjust from this base.
            set => View.LayoutMargins = new UIEdgeInsets(value, value, value, value);
        }

        /// <summary>
        /// Constraints are built only once the view has a superview, because the full-size
        /// constraints need an attached hierarchy.
        /// </summary>
        public override void MovedToSuperview()
        {
            base.MovedToSuperview();

            if (Superview != null)
            {
                SetNeedsUpdateConstraints();
                // Forces CreateConstraints to run now rather than on the next layout pass.
                UpdateConstraintsIfNeeded();
            }
        }

        protected override void CreateConstraints()
        {
            // Pins View to fill this view before the base class adds its own constraints.
            this.AddConstraints(View.FullSizeOf(this));

            base.CreateConstraints();
        }
    }
}
