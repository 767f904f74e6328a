using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public partial class PaddedTextView
    {
        /// <summary>
        /// The space between the view's edges and its text.
        /// </summary>
        public UIEdgeInsets TextInsets
        {
            get => TextContainerInset;
            set => TextContainerInset = value;
        }
    }
}
