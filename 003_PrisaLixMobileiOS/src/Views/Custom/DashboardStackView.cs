using System.Linq;
using PrisaLix.Mobile.iOS.Views.Base;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Stack that, after every layout pass, points the half backgrounds of its dashboard buttons at
    /// itself so both halves take on the stack's background.
    /// </summary>
    public sealed class DashboardStackView : UIStackView
    {
        public DashboardStackView()
        {
            Axis = UILayoutConstraintAxis.Vertical;
        }

        /// <summary>
        /// Adds the view below the ones added before it.
        /// </summary>
        public void AddToLayout(UIView view) => AddArrangedSubview(view);

        public sealed override void LayoutSubviews()
        {
            base.LayoutSubviews();

            // An empty stack skips the overlay pass. Layout runs often, so this keeps the common
            // empty case cheap.
            if (Subviews.Any())
            {
                DetectViewsForViewToViewsOverlays();
            }
        }

        private void DetectViewsForViewToViewsOverlays()
        {
            // Check if there more than one DashboardButtonContainers,
            // and there no DashboardIconButtonContainers.
            // In general, the stack should contain at least 2 buttons.
            var buttonContainerViews = ArrangedSubviews.Where(av => av.IsKindOfClass(new ObjCRuntime.Class(typeof(DashboardButtonContainer))));

            // Applies only with at least two button containers and no icon-button container;
            // otherwise each button keeps its own half backgrounds. The Where query is lazy and
            // runs again on each enumeration.
            if (buttonContainerViews.Count() > 1
                && !ArrangedSubviews.Any(av => av.IsKindOfClass(new ObjCRuntime.Class(typeof(DashboardIconButtonContainer)))))
            {
                foreach (var buttonContainerView in buttonContainerViews)
                {
                    // If the top edge of the button is on the same level as the top edge of the stack,
                    // then the top half should be on top of the stack.
                    var dashboardButtonContainerView = (DashboardButtonContainer)buttonContainerView;
                    // Both halves use the stack itself as the reference view, one above and one
                    // below.
                    dashboardButtonContainerView.RelativeTopView = this;
                    dashboardButtonContainerView.RelativeBottomView = this;
                }
            }
        }
    }
}
