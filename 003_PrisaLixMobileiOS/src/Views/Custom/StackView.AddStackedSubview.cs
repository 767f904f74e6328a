using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public partial class StackView
    {
        /// <summary>
        /// Adds the view at the end of the stack, as it is.
        /// </summary>
        public void AddStackedSubview(UIView view)
        {
            Stack.AddArrangedSubview(view);
        }

        /// <summary>
        /// The view that constraints place: the stack view itself.
        /// </summary>
        public UIView View() => this;
    }
}
