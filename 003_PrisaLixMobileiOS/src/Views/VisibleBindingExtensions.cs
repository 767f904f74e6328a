using MvvmCross.Platforms.Ios.Binding;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// `For(v => v.Visible())`: the view shows for true and hides for false, as BindVisible.
    /// </summary>
    public static class VisibleBindingExtensions
    {
        public static string Visible(this UIView view) => view.BindVisible();
    }
}
