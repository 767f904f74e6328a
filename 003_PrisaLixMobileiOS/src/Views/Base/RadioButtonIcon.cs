using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    /// <summary>
    /// The filled circle shown inside a selected radio button.
    /// </summary>
    public sealed class RadioButtonIcon : UIImageView
    {
        public RadioButtonIcon()
            : base(UIImage.FromBundle("icons/radio_selected"))
        {
            ContentMode = UIViewContentMode.ScaleAspectFit;
        }
    }
}
