/*
 * A table view that enables scrolling only while its content is taller than its bounds and that
 * turns off bouncing. Its public constructors call Initialize, which runs the setup steps in a
 * fixed order.
 */
using System;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Views.Base.Bindable;
using MvvmCross.Platforms.Ios.Binding.Views;
using CoreGraphics;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public sealed class BaseSimpleTableView<TCellType> : BindableTableView where TCellType : MvxTableViewCell
    {
        public sealed override CGSize ContentSize
        {
            set
            {
                base.ContentSize = value;
                // Recomputed each time the content size is set: with bounds 400 high, content 300
                // high disables scrolling and content 500 high enables it.
                ScrollEnabled = base.ContentSize.Height > Bounds.Height;
            }
        }

        public BaseSimpleTableView()
        {
            Initialize();
        }

        public BaseSimpleTableView(Foundation.NSCoder coder)
            : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// This constructor and the handle constructor skip Initialize, so instances made through
        /// them keep bouncing and get no accessibility label.
        /// </summary>
        protected BaseSimpleTableView(Foundation.NSObjectFlag t)
            : base(t)
        {
        }

        protected internal BaseSimpleTableView(nint handle)
            : base(handle)
        {
        }

        public BaseSimpleTableView(CGRect frame)
            : base(frame)
        {
            Initialize();
        }

        public BaseSimpleTableView(CGRect frame, UITableViewStyle style)
            : base(frame, style)
        {
            Initialize();
        }

        protected void CreateView()
        {
            Bounces = false;
        }

        protected void CreateElementIds()
        {
            // Copies the accessibility identifier into the accessibility label.
            AccessibilityLabel = AccessibilityIdentifier;
        }

        protected void CreateConstraints()
        {
        }

        protected void CreateBindings()
        {
        }

        private void Initialize()
        {
            CreateView();
            CreateElementIds();
            CreateConstraints();
            CreateBindings();
        }
    }
}
