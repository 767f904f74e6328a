using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The editor row's parts by the names the amount screen uses: the header, the entry and the
    /// information beside it.
    /// </summary>
    public sealed partial class RadioButtonWithEditorView
    {
        public UILabel HeaderLabel => MainTextView.TopRowLabel;

        public PaddedTextField Editor => MainTextView.BottomRowEntry;

        public PaddedTextField EditorTextField => MainTextView.BottomRowEntry;

        public string CoreInformationLabel
        {
            get => MainTextView.BottomRowRightColumnEntry.Text;
            set => MainTextView.BottomRowRightColumnEntry.Text = value;
        }

        public bool RadioSelected
        {
            get => IsSelected;
            set => IsSelected = value;
        }

        /// <summary>
        /// True gives the entry a keypad with a decimal point.
        /// </summary>
        public bool DecimalPad
        {
            set => MainTextView.BottomRowEntry.KeyboardType = value ? UIKeyboardType.DecimalPad : UIKeyboardType.Default;
        }

        public string InitialEditorAmount
        {
            set => MainTextView.BottomRowEntry.Text = value;
        }
    }
}
