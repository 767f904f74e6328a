using System;
using PureLayout.Net;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract partial class BaseView
    {
        /// <summary>
        /// Screens at least this wide count as large.
        /// </summary>
        private static readonly nfloat LargeWindowWidth = 414;

        /// <summary>
        /// True on large screens, where the custom views lay out with less height.
        /// </summary>
        protected bool WindowSizeLarge => UIScreen.MainScreen.Bounds.Width >= LargeWindowWidth;

        /// <summary>
        /// Runs last in Initialize; subclasses set their colours and fonts here.
        /// </summary>
        protected virtual void ConfigureAppearance()
        {
        }

        private UIStackView _contentStackView;

        /// <summary>
        /// The vertical stack a composed view arranges its parts in; made and added on first use.
        /// </summary>
        protected UIStackView ContentStackView
        {
            get
            {
                if (_contentStackView == null)
                {
                    _contentStackView = new UIStackView { Axis = UILayoutConstraintAxis.Vertical };
                    AddSubview(_contentStackView);
                }
                return _contentStackView;
            }
        }

        protected NSLayoutConstraint CreateMinHeightConstraint(nfloat minHeight)
        {
            return AutoMinMargin(ALDimension.Height, minHeight);
        }

        /// <summary>
        /// Keeps the view at least the given size in one dimension.
        /// </summary>
        protected NSLayoutConstraint AutoMinMargin(ALDimension dimension, nfloat size)
        {
            var constraint = NSLayoutConstraint.Create(this, dimension == ALDimension.Width ? NSLayoutAttribute.Width : NSLayoutAttribute.Height, NSLayoutRelation.GreaterThanOrEqual, size);
            AddConstraint(constraint);
            return constraint;
        }
    }
}
