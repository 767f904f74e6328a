using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract partial class BaseViewController<TViewModel>
    {
        /// <summary>
        /// Reuse id of the plain cell that the table screens register.
        /// </summary>
        protected const string RootCellId = "RootCell";

        /// <summary>
        /// What a screen whose whole view scrolls puts its content in: the screen's scroll view.
        /// </summary>
        protected UIView ViewScrollContainerInside => KeyboardFriendlyScrollView;

        /// <summary>
        /// Adds the view to the screen: into its scroll view when the whole screen scrolls, else
        /// into its view.
        /// </summary>
        protected void AddSubview(UIView view)
        {
            if (UseScrollViewForEntireView)
            {
                if (KeyboardFriendlyScrollView.Superview == null)
                    View.AddSubview(KeyboardFriendlyScrollView);
                KeyboardFriendlyScrollView.AddSubview(view);
            }
            else
            {
                View.AddSubview(view);
            }
        }
    }
}
