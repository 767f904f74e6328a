using UIKit;

namespace PrisaLix.Mobile.iOS.Themes.Resources
{
    /// <summary>
    /// A stack view whose arranged subviews are centred across its axis, set up from an object
    /// initializer.
    /// </summary>
    public sealed class CenteredStackView : UIStackView
    {
        public CenteredStackView()
        {
            Alignment = UIStackViewAlignment.Center;
            TranslatesAutoresizingMaskIntoConstraints = false;
        }

        public UILayoutConstraintAxis Orientation
        {
            get => Axis;
            set => Axis = value;
        }

        /// <summary>
        /// Setting replaces the arranged subviews with the given ones, in order.
        /// </summary>
        public new UIView[] ArrangedSubviews
        {
            get => base.ArrangedSubviews;
            set
            {
                foreach (var view in base.ArrangedSubviews)
                {
                    RemoveArrangedSubview(view);
                    view.RemoveFromSuperview();
                }
                foreach (var view in value)
                {
                    AddArrangedSubview(view);
                }
            }
        }
    }
}
