using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Binding names the screens use on any label.
    /// </summary>
    public static class ScreenViewExtensions
    {
        /// <summary>
        /// The label's text, for For(v => v.BindTextOnlyWithSetString()).
        /// </summary>
        public static string BindTextOnlyWithSetString(this UILabel label) => "Text";
    }
}
