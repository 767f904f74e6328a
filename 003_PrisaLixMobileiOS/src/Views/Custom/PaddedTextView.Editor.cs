using PrisaLix.Mobile.Core.Localization;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public partial class PaddedTextView
    {
        private PaddedTextViewEditorStyle _editorStyle;

        /// <summary>
        /// The editing, layout and direction settings of the text view, set through nested
        /// initializers.
        /// </summary>
        public PaddedTextViewEditorStyle EditorStyle => _editorStyle ??= new PaddedTextViewEditorStyle(this);
    }

    /// <summary>
    /// The settings of a PaddedTextView grouped as its screens set them; each writes through to
    /// the text view.
    /// </summary>
    public sealed class PaddedTextViewEditorStyle
    {
        private readonly PaddedTextView _textView;

        public PaddedTextViewEditorStyle(PaddedTextView textView)
        {
            _textView = textView;
        }

        public bool ScrollEnabled
        {
            get => _textView.ScrollEnabled;
            set => _textView.ScrollEnabled = value;
        }

        public bool Editable
        {
            get => _textView.Editable;
            set => _textView.Editable = value;
        }

        public UIDataDetectorType DataDetectorTypes
        {
            get => _textView.DataDetectorTypes;
            set => _textView.DataDetectorTypes = value;
        }

        public bool TranslatesAutoresizingMaskIntoConstraints
        {
            get => _textView.TranslatesAutoresizingMaskIntoConstraints;
            set => _textView.TranslatesAutoresizingMaskIntoConstraints = value;
        }

        /// <summary>
        /// The space between the view's edges and its text.
        /// </summary>
        public UIEdgeInsets ContainerViewMargins
        {
            get => _textView.TextInsets;
            set => _textView.TextInsets = value;
        }

        /// <summary>
        /// The direction the text reads in.
        /// </summary>
        public ReadingOrder ContentDirection
        {
            get => _textView.SemanticContentAttribute == UISemanticContentAttribute.ForceRightToLeft ? ReadingOrder.RightToLeft : ReadingOrder.LeftToRight;
            set => _textView.SemanticContentAttribute = value == ReadingOrder.RightToLeft ? UISemanticContentAttribute.ForceRightToLeft : UISemanticContentAttribute.ForceLeftToRight;
        }
    }
}
