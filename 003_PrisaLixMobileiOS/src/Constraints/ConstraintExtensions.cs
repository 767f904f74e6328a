using System.Linq;
using UIKit;

namespace PrisaLix.Mobile.iOS.Constraints
{
    public static class ConstraintExtensions
    {
        /// <summary>
        /// Removes every constraint that involves the view, both its own and those its superview
        /// holds for it.
        /// </summary>
        public static void UnregisterAllConstraints(this UIView view)
        {
            view.RemoveConstraints(view.Constraints);
            var superview = view.Superview;
            if (superview != null)
            {
                superview.RemoveConstraints(superview.Constraints.Where(c => c.FirstItem == view || c.SecondItem == view).ToArray());
            }
        }
    }
}
