using System.Windows.Input;
using MvvmCross.Commands;
using PureLayout.Net;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The forms the screens use: a caption on the left, the value on the right (in the text
    /// field or on the button), a hint under the value, and for pickers a dropdown list that the
    /// button opens.
    /// </summary>
    public sealed partial class TwoColumnButtonTextFieldWithImage
    {
        public readonly ButtonWithImage Button = new ButtonWithImage();
        public readonly UILabel HintLabel = new UILabel { Lines = 0, Hidden = true };
        private NSLayoutConstraint _ratioConstraint;
        private bool _invalidState;

        /// <summary>
        /// A row captioned with the title; the number tells the rows of a screen apart.
        /// </summary>
        public TwoColumnButtonTextFieldWithImage(string title, int tag) : this()
        {
            LeftLabel.Text = title;
            Button.AccessibilityLabel = title;
            Tag = tag;
        }

        /// <summary>
        /// A picker row known by the id: its button opens the dropdown list below it.
        /// </summary>
        public TwoColumnButtonTextFieldWithImage(string accessibilityID) : this()
        {
            AccessibilityIdentifier = accessibilityID;
            Dropdown = new DropdownView();
            Button.ClickCommand = new MvxCommand(ToggleDropdown);
        }

        /// <summary>
        /// A row with a caption and a value field; the screen places the validation view itself.
        /// </summary>
        public TwoColumnButtonTextFieldWithImage(string label, string placeholder, InlineValidationView validationView, UIKeyboardType keyboardType = UIKeyboardType.Default) : this()
        {
            LeftLabel.Text = label;
            // The row's button is named by the caption (it carries no title of its own).
            Button.AccessibilityLabel = label;
            RightTextField.Placeholder = placeholder;
            RightTextField.KeyboardType = keyboardType;
        }

        public TwoColumnButtonTextFieldWithImage(string label, string placeholder, UIKeyboardType keyboardType, InlineValidationView validationView)
            : this(label, placeholder, validationView, keyboardType)
        {
        }

        public UILabel Label => LeftLabel;

        public PaddedTextField ValueTextField => RightTextField;

        public DropdownView Dropdown { get; }

        public string Placeholder
        {
            get => RightTextField.Placeholder;
            set => RightTextField.Placeholder = value;
        }

        /// <summary>
        /// Run when the row's button is tapped.
        /// </summary>
        public ICommand TapCommand
        {
            get => Button.ClickCommand;
            set => Button.ClickCommand = value;
        }

        public UIImage ButtonImage
        {
            set => Button.Image = value;
        }

        public UIColor ButtonImageTint
        {
            set => Button.ImageView.TintColor = value;
        }

        /// <summary>
        /// The share of the row's width that the caption takes.
        /// </summary>
        public nfloat Ratio
        {
            set
            {
                if (_ratioConstraint != null)
                {
                    _ratioConstraint.Active = false;
                }
                _ratioConstraint = LeftLabel.AutoMatchDimension(ALDimension.Width, ALDimension.Width, HorizontalStack, value);
            }
        }

        public bool ValueDisplayed
        {
            get => !RightTextField.Hidden;
            set => RightTextField.Hidden = !value;
        }

        public bool Selected
        {
            get => RightTextField.Selected;
            set => RightTextField.Selected = value;
        }

        /// <summary>
        /// Whether the row shows its image (the toggle's arrow).
        /// </summary>
        public bool VisibilityToggle
        {
            get => !ImageView.Hidden;
            set => ImageView.Hidden = !value;
        }

        public string HintText
        {
            get => HintLabel.Text;
            set => HintLabel.Text = value;
        }

        public bool HintTextVisible
        {
            get => !HintLabel.Hidden;
            set => HintLabel.Hidden = !value;
        }

        /// <summary>
        /// An invalid row has a red border.
        /// </summary>
        public bool InvalidState
        {
            get => _invalidState;
            set
            {
                _invalidState = value;
                BorderColor = value ? UIColorsFormatter._CROSS_IN_VALIDATION_COLOR : UIColor.LightGray;
            }
        }

        /// <summary>
        /// Back to how the row starts: no value on the button, not selected, not invalid.
        /// </summary>
        public void SetInitialState()
        {
            Button.Title = null;
            Selected = false;
            InvalidState = false;
        }

        private void ToggleDropdown()
        {
            if (Dropdown.Superview == null && Superview != null)
            {
                Dropdown.SetupDropdown(Superview, this);
            }
            Dropdown.ShowHide();
        }
    }
}
