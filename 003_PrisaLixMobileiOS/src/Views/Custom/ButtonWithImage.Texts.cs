/*
 * Keeps the button's title and click command in step with values a binding sets. Body and link
 * texts are stored and merged into the title on every change. The view model and command name are
 * stored, and once both are present the named property is read by reflection and used as the click
 * command. Both setters retry, so the two may be set in either order.
 */
using System.Windows.Input;
using PrisaLix.Mobile.iOS.Themes;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    /// <summary>
    /// The button as a pressable entry: a body text with a link-styled line under it, its command
    /// taken by name from a view model.
    /// </summary>
    public sealed partial class ButtonWithImage
    {
        private string _bodyText;
        private string _hyperlinkText;
        private object _viewModelForBinding;
        private string _commandForButton;

        public string BodyText
        {
            get => _bodyText;
            set { _bodyText = value; ShowTexts(); }
        }

        public string HyperlinkText
        {
            get => _hyperlinkText;
            set { _hyperlinkText = value; ShowTexts(); }
        }

        public TextStyle TextStyles
        {
            set => value?.ApplyTo(TitleLabel);
        }

        public object ViewModelForBinding
        {
            get => _viewModelForBinding;
            set { _viewModelForBinding = value; TakeCommand(); }
        }

        /// <summary>
        /// The name of the view model's command that a touch runs.
        /// </summary>
        public string CommandForButton
        {
            get => _commandForButton;
            set { _commandForButton = value; TakeCommand(); }
        }

        public ViewIconType IconType { get; set; }

        public IconAlignment Alignment { get; set; }

        public bool Pressable
        {
            get => UserInteractionEnabled;
            set => UserInteractionEnabled = value;
        }

        /// <summary>
        /// Body "Pay" and link "Now" give "Pay\nNow". If either is null or empty, only the other
        /// shows.
        /// </summary>
        private void ShowTexts()
        {
            TitleLabel.Text = string.IsNullOrEmpty(_hyperlinkText) ? _bodyText
                : string.IsNullOrEmpty(_bodyText) ? _hyperlinkText
                : _bodyText + "\n" + _hyperlinkText;
        }

        private void TakeCommand()
        {
            // A missing property, a null value or a value that is not an ICommand leaves
            // ClickCommand as it was. The lookup matches a public property by its exact,
            // case-sensitive name.
            if (_viewModelForBinding != null && !string.IsNullOrEmpty(_commandForButton)
                && _viewModelForBinding.GetType().GetProperty(_commandForButton)?.GetValue(_viewModelForBinding) is ICommand command)
            {
                ClickCommand = command;
            }
        }
    }
}
