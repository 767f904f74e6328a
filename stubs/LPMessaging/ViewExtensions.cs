// Stand-in for the WelraRa SDK's infrastructure library (not served here): the view lookups the
// app calls (a subview matching a test, the first responder).
using System;
using UIKit;

namespace WelraRa.Infrastructure.Extensions
{
    public static class UIViewExtensions
    {
        /// <summary>The first view under the view (depth first, the view itself excluded) that matches.</summary>
        public static UIView FindSubView(this UIView view, Func<UIView, bool> match)
        {
            foreach (var subview in view.Subviews)
            {
                if (match(subview))
                    return subview;
                var found = subview.FindSubView(match);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>The view, or the view under it, that is the first responder.</summary>
        public static UIView FindFirstResponder(this UIView view)
        {
            if (view.IsFirstResponder)
                return view;
            foreach (var subview in view.Subviews)
            {
                var found = subview.FindFirstResponder();
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
