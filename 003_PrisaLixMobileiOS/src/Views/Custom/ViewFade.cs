using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// Shows or hides a view by fading it in or out (the views' VisibleWithFade).
    /// </summary>
    public static class ViewFade
    {
        private const double Duration = 0.3;

        public static void SetVisibleWithFade(UIView view, bool visible)
        {
            if (visible)
            {
                view.Alpha = 0;
                view.Hidden = false;
                UIView.Animate(Duration, () => view.Alpha = 1);
            }
            else
            {
                // Shown again before the fade ends (a message back at the next key), it stays shown.
                UIView.Animate(Duration, () => view.Alpha = 0, () => view.Hidden = view.Alpha == 0);
            }
        }
    }
}
