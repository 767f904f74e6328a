using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public partial class PaddedLabel
    {
        /// <summary>
        /// The label's first (main) text and its colour.
        /// </summary>
        public string FirstText
        {
            get => Text;
            set => Text = value;
        }

        public UIColor FirstTextColor
        {
            get => TextColor;
            set => TextColor = value;
        }
    }
}
