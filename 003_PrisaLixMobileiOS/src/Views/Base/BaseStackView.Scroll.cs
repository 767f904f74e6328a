using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract partial class BaseStackView
    {
        private UIScrollView _scrollView;
        private UIStackView _contentStack;

        /// <summary>
        /// The scroll view the section's content scrolls in, as the stack's first arranged view;
        /// made on first use.
        /// </summary>
        protected UIScrollView ScrollView
        {
            get
            {
                if (_scrollView == null)
                {
                    _scrollView = new UIScrollView();
                    AddArrangedSubview(_scrollView);
                }
                return _scrollView;
            }
        }

        /// <summary>
        /// The vertical stack inside the scroll view that the section's views go in.
        /// </summary>
        protected UIStackView stackView
        {
            get
            {
                if (_contentStack == null)
                {
                    _contentStack = new UIStackView { Axis = UILayoutConstraintAxis.Vertical };
                    ScrollView.AddSubview(_contentStack);
                }
                return _contentStack;
            }
        }

        /// <summary>
        /// The section's own view.
        /// </summary>
        protected UIView View => this;
    }

    public abstract partial class BaseStackView<TModel>
    {
        /// <summary>
        /// A horizontal or vertical section.
        /// </summary>
        protected BaseStackView(bool isHorizontal)
        {
            Axis = isHorizontal ? UILayoutConstraintAxis.Horizontal : UILayoutConstraintAxis.Vertical;
        }
    }
}
