using System;
using PrisaLix.Mobile.Core.Models;
using PureLayout.Net;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Bordered wrapper around a UIStackView whose padding is applied through the stack's layout
    /// margins.
    /// </summary>
    public partial class StackView : BorderedView
    {
        public readonly UIStackView Stack;
        public UIView[] ArrangedSubviews { get => Stack.ArrangedSubviews; set => Views = value; }

        /// <summary>
        /// Each padding setter replaces only its own margins and keeps the rest.
        /// </summary>
        public UILayoutConstraintAxis Axis
        {
            get => Stack.Axis;
            set => Stack.Axis = value;
        }

        public UIStackViewDistribution Distribution
        {
            get => Stack.Distribution;
            set => Stack.Distribution = value;
        }

        public UIStackViewAlignment Alignment
        {
            get => Stack.Alignment;
            set => Stack.Alignment = value;
        }

        public nfloat Spacing
        {
            get => Stack.Spacing;
            set => Stack.Spacing = value;
        }

        public nfloat TopPadding
        {
            set
            {
                Stack.LayoutMargins = new UIEdgeInsets(value, Stack.LayoutMargins.Left, Stack.LayoutMargins.Bottom, Stack.LayoutMargins.Right);
            }
        }

        public nfloat BottomPadding
        {
            set
            {
                Stack.LayoutMargins = new UIEdgeInsets(Stack.LayoutMargins.Top, Stack.LayoutMargins.Left, value, Stack.LayoutMargins.Right);
            }
        }

        public nfloat LeftPadding
        {
            set
            {
                Stack.LayoutMargins = new UIEdgeInsets(Stack.LayoutMargins.Top, value, Stack.LayoutMargins.Bottom, Stack.LayoutMargins.Right);
            }
        }

        public nfloat RightPadding
        {
            set
            {
                Stack.LayoutMargins = new UIEdgeInsets(Stack.LayoutMargins.Top, Stack.LayoutMargins.Left, Stack.LayoutMargins.Bottom, value);
            }
        }

        public nfloat TopBottomPadding
        {
            set
            {
                Stack.LayoutMargins = new UIEdgeInsets(value, Stack.LayoutMargins.Left, value, Stack.LayoutMargins.Right);
            }
        }

        public nfloat LeftRightPadding
        {
            set
            {
                Stack.LayoutMargins = new UIEdgeInsets(Stack.LayoutMargins.Top, value, Stack.LayoutMargins.Bottom, value);
            }
        }

        public nfloat AllSidesPadding
        {
            set
            {
                Stack.LayoutMargins = new UIEdgeInsets(value, value, value, value);
            }
        }

        public StackView(UILayoutConstraintAxis axis = UILayoutConstraintAxis.Vertical, UIStackViewDistribution distribution = UIStackViewDistribution.Fill, UIStackViewAlignment alignment = UIStackViewAlignment.Fill) : base()
        {
            Stack = new UIStackView()
            {
                Axis = axis,
                Distribution = distribution,
                Alignment = alignment
            };

            // Default margins are 9 pt top and bottom and 19 pt left and right.
            Stack.LayoutMargins = new UIEdgeInsets(9, 19, 9, 19);
            Stack.LayoutMarginsRelativeArrangement = true;

            AddSubview(Stack);
        }

        /// <summary>
        /// Made inside the parent, with the given top and side margins.
        /// </summary>
        public StackView(nfloat topMargin, nfloat? sideMargins, UIView parent)
            : this()
        {
            ParentedViews.AddTo(this, topMargin, sideMargins, parent);
        }

        /// <summary>
        /// Each child is wrapped in a container fixed to the child's current frame height, so a
        /// child not yet laid out gives a 0 pt container. The child is first detached from any
        /// previous parent. ArrangedSubviews returns the wrappers, not the children.
        /// </summary>
        public void AddArrangedSubview(UIView view)
        {
            // Child views dictate the container's height, specifically the bottom padding value
            // --- The stretch view's purpose is to stretch the container to the specified value, not follow the children's content
            // Add a wrapping view that target is to stretch, and move the view inside safeley to avoid crashing
            var stretchView = new UIView();

            // Remove the parent comnstraints should stay in its parent
            view.RemoveFromSuperview();

            stretchView.AddSubview(view);

            Stack.AddArrangedSubview(stretchView);

            // Create negative padding
            stretchView.AutoSetDimension(ALDimension.Height, view.Frame.Height);
            view.AutoPinEdgesToSuperviewEdges();
        }

        public void AddArrangedSubview(UIView view, int index)
        {
            // Child views dictate the container's height, specifically the bottom padding value
            // --- The stretch view's purpose is to stretch the container to the specified value, not follow the children's content
            // Add a wrapping view that target is to stretch, and move the view inside safeley to avoid crashing
            var stretchView = new UIView();

            // Remove the parent comnstraints should stay in its parent
            view.RemoveFromSuperview();

            stretchView.AddSubview(view);

            // Same as above, but inserts at index instead of appending.
            Stack.InsertArrangedSubview(stretchView, (nuint)index);

            // Create negative padding
            stretchView.AutoSetDimension(ALDimension.Height, view.Frame.Height);
            view.AutoPinEdgesToSuperviewEdges();
        }

        protected override void CreateConstraints()
        {
            base.CreateConstraints();

            Stack.AutoPinEdgesToSuperviewEdges();
        }
    }
}
