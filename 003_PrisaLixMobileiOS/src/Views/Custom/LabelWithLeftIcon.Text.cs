using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class LabelWithLeftIcon
    {
        /// <summary>
        /// No icon yet; set Image and Text after.
        /// </summary>
        public LabelWithLeftIcon()
            : this((UIImage)null, false, false)
        {
        }

        /// <summary>
        /// The label's text.
        /// </summary>
        public string Text
        {
            get => Label.Text;
            set => Label.Text = value;
        }
    }
}
