/*
 * Lays out a horizontal stack pinned to this view's edges, with the text field first and the
 * button after it. Replacing the text field unhooks and removes the old one, inserts the new one
 * at the front and reapplies the stored ratio, so the width rule follows the current field. Edits
 * in the field are passed on as TextChanged. CreateButtonView must run before the field-based
 * setters, which all use the stack or the field it creates. The tap behaviour is made once and
 * then reused.
 */
using System;
using System.Windows.Input;
using UIKit;
using PureLayout.Net;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The parameterless form: a text field on the left and a button on the right; Ratio is the
    /// share of the width the text field takes.
    /// </summary>
    public sealed partial class TwoColumnButtonTextField
    {
        private UIStackView _buttonStack;
        private BorderedTextField _textField;
        private NSLayoutConstraint _ratioConstraint;
        /// <summary>
        /// By default the text field takes 80% of the stack's width. For example, it gets 200 of
        /// 250 points, and the button fills the remaining 50 under Fill distribution.
        /// </summary>
        private nfloat _ratio = 0.8f;
        private ButtonTapGestureBehaviour _buttonTapGesture;

        public readonly UIButton Button = new UIButton(UIButtonType.System);

        /// <summary>
        /// Raised as the text is edited, so a Text binding is two-way.
        /// </summary>
        public event EventHandler TextChanged;

        public BorderedTextField TextField
        {
            get => _textField;
            set
            {
                // On the first assignment there is no old field. After that, the old field's
                // handler is removed so it stops raising TextChanged.
                if (_textField != null)
                {
                    _textField.EditingChanged -= OnEditingChanged;
                    _buttonStack.RemoveArrangedSubview(_textField);
                    _textField.RemoveFromSuperview();
                }
                _textField = value;
                _textField.EditingChanged += OnEditingChanged;
                _buttonStack.InsertArrangedSubview(_textField, 0);
                // This rebuilds the width constraint, because the previous constraint was tied to
                // the field just replaced.
                Ratio = _ratio;
            }
        }

        public nfloat Ratio
        {
            set
            {
                _ratio = value;
                if (_ratioConstraint != null)
                {
                    // The old constraint is turned off before the new one is made, so two width
                    // rules never compete.
                    _ratioConstraint.Active = false;
                }
                _ratioConstraint = _textField.AutoMatchDimension(ALDimension.Width, ALDimension.Width, _buttonStack, value);
            }
        }

        public string ButtonTitle
        {
            set => Button.SetTitle(value, UIControlState.Normal);
        }

        public UIImage ButtonImage
        {
            set => Button.SetImage(value, UIControlState.Normal);
        }

        public UIKeyboardType KeyboardType
        {
            set => _textField.KeyboardType = value;
        }

        public bool SecureTextEntry
        {
            set => _textField.SecureTextEntry = value;
        }

        public bool SecureTextField
        {
            get => _textField.SecureTextEntry;
            set => _textField.SecureTextEntry = value;
        }

        public string PlaceholderText
        {
            get => _textField.Placeholder;
            set => _textField.Placeholder = value;
        }

        public string Text
        {
            get => _textField.Text;
            set => _textField.Text = value;
        }

        /// <summary>
        /// The button's tap, whose Command runs with CommandParameter; the same one on every call.
        /// </summary>
        public ButtonTapGestureBehaviour ButtonTapGesture()
            => _buttonTapGesture ?? (_buttonTapGesture = new ButtonTapGestureBehaviour(Button));

        private void CreateButtonView()
        {
            _buttonStack = new UIStackView
            {
                Axis = UILayoutConstraintAxis.Horizontal,
                Distribution = UIStackViewDistribution.Fill
            };
            _buttonStack.AddArrangedSubview(Button);
            AddSubview(_buttonStack);
            _buttonStack.AutoPinEdgesToSuperviewEdges();

            // Setting the property rather than the backing field runs the setter, which hooks
            // editing, puts the field ahead of the button and applies the ratio.
            TextField = new BorderedTextField();
        }

        private void OnEditingChanged(object sender, EventArgs e)
        {
            TextChanged?.Invoke(this, EventArgs.Empty);
        }

        public sealed class ButtonTapGestureBehaviour
        {
            public ICommand Command { get; set; }

            public object CommandParameter { get; set; }

            public ButtonTapGestureBehaviour(UIButton button)
            {
                // Command and CommandParameter are read at tap time, so they can be set after
                // construction. With no command, or when CanExecute is false, a tap does nothing.
                button.TouchUpInside += (sender, e) =>
                {
                    if (Command != null && Command.CanExecute(CommandParameter))
                    {
                        Command.Execute(CommandParameter);
                    }
                };
            }
        }
    }
}
