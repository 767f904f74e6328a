/*
 * A 1-point light gray horizontal line built on PaddedView, with the default margin as padding
 * above and below. Its height constraint is added when it moves to a superview, not at
 * construction.
 */
using Cirrious.FluentLayouts.Touch;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed class HorizontalDivider : PaddedView
    {
        public HorizontalDivider() : base()
        {
            Setup();
        }

        public HorizontalDivider(string accessibilityID) : base()
        {
            AccessibilityIdentifier = accessibilityID;
            Setup();
        }

        /// <summary>
        /// Made inside the given view.
        /// </summary>
        public HorizontalDivider(UIView parent) : this()
        {
            // Builds the divider through the parameterless constructor, then attaches it to the
            // given parent via ParentedViews.
            ParentedViews.AddTo(this, null, null, parent);
        }

        /// <summary>
        /// The space kept around the line.
        /// </summary>
        public UIEdgeInsets ContainerMargins
        {
            get => View.LayoutMargins;
            set => View.LayoutMargins = value;
        }

        private void Setup()
        {
            // The top and bottom padding are both the default margin.
            TopPadding = GeneralStyle.WhitespaceDefaultMargin;
            BottomPadding = GeneralStyle.WhitespaceDefaultMargin;
            BackgroundColor = UIColor.GALROTECLightGrayColor();
        }

        /// <summary>
        /// The height constraint is created here, once the view has a superview, rather than in a
        /// constructor.
        /// </summary>
        public sealed override void MovedToSuperview()
        {
            CreateConstraints();
        }

        protected sealed override void CreateConstraints()
        {
            this.AddConstraints(this.Height().EqualTo(1));
        }
    }
}
