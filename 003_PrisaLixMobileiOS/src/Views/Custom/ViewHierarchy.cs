using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public static class ViewHierarchy
    {
        /// <summary>
        /// The view's position among its superview's subviews; -1 when it has no superview.
        /// </summary>
        public static int Index(this UIView view)
        {
            return view.Superview == null ? -1 : Array.IndexOf(view.Superview.Subviews, view);
        }
    }
}
