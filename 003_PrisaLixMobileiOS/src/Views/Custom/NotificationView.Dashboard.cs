using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// What the dashboard sets on the bar: the text alignment.
    /// </summary>
    public sealed partial class NotificationView
    {
        public UITextAlignment TextAlignment
        {
            set => NotificationLabel.Label.TextAlignment = value;
        }
    }
}
