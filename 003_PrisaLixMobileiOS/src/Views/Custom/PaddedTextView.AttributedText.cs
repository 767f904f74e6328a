using Foundation;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public partial class PaddedTextView
    {
        /// <summary>
        /// Shows or hides the text view, fading it in or out.
        /// </summary>
        public bool VisibleWithFade
        {
            get => !Hidden;
            set => ViewFade.SetVisibleWithFade(this, value);
        }

        /// <summary>
        /// The styled text (as bindings name it).
        /// </summary>
        public NSAttributedString NSAttributedText
        {
            get => AttributedText;
            set => AttributedText = value;
        }

        public NSAttributedString Annotated
        {
            get => AttributedText;
            set => AttributedText = value;
        }

        /// <summary>
        /// The styled text, which the user may select but not edit.
        /// </summary>
        public NSAttributedString SelectableAnnotated
        {
            get => AttributedText;
            set
            {
                Editable = false;
                Selectable = true;
                AttributedText = value;
            }
        }

        /// <summary>
        /// Body text: regular 16 point, black.
        /// </summary>
        public void MakeBody()
        {
            Font = UIFont.SystemFontOfSize(16);
            TextColor = UIColor.Black;
        }
    }
}
