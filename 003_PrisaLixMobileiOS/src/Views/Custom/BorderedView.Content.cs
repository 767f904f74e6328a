using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Which borders a view draws; None draws no border.
    /// </summary>
    public enum BorderedViewFlags
    {
        None
    }

    public partial class BorderedView
    {
        /// <summary>
        /// The usual space between a bordered view's edge and its content.
        /// </summary>
        protected readonly nfloat normalPadding = 8;

        private UIView[] _views = new UIView[0];
        private BorderedViewFlags _flags;

        /// <summary>
        /// The content views; setting them adds each one as a subview, in order.
        /// </summary>
        public virtual UIView[] Views
        {
            get => _views;
            set
            {
                _views = value ?? new UIView[0];
                foreach (var view in _views)
                {
                    AddSubview(view);
                }
            }
        }

        /// <summary>
        /// Adds the views as the view's content, in order.
        /// </summary>
        public void AddCenterContent(params UIView[] subviews)
        {
            foreach (var subview in subviews)
                AddSubview(subview);
        }

        public nfloat BorderWidth
        {
            set => BorderHeight = value;
        }

        /// <summary>
        /// The corner radius of the view's layer.
        /// </summary>
        public nfloat Radius
        {
            set => Layer.CornerRadius = value;
        }

        public BorderedViewFlags Flags
        {
            get => _flags;
            set
            {
                _flags = value;
                if (value == BorderedViewFlags.None)
                {
                    RemoveBorders();
                }
            }
        }
    }
}
