using PrisaLix.Mobile.Core.Extensions;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// A view's accessibility hint, set from a text key (or a text already localized) when the
    /// screen appears and cleared when it goes.
    /// </summary>
    public static class AccessibilityHintExtensions
    {
        public static void BindAccessibilityHint(this UIView view, string hint)
        {
            view.AccessibilityHint = hint.Translate();
        }

        public static void ResetAccessibilityAttributes(this UIView view)
        {
            view.AccessibilityHint = null;
        }
    }
}
