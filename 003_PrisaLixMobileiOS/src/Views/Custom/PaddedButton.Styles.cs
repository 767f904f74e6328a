/*
 * Gives a PaddedButton its kind, corner settings, background colours and a tap command. The
 * Primary kind turns on the blue theme in the constructor. A new default background shows at once
 * only while the button is neither selected nor highlighted. A set command runs from TouchUpInside
 * once CanExecute agrees.
 */
using System;
using System.Windows.Input;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class PaddedButton
    {
        /// <summary>
        /// The button's kind; Primary is the blue call to action.
        /// </summary>
        public enum PaddedButtonType
        {
            Primary,
            Tertiary
        }

        private ButtonRoundedCornerType _roundedCornerType;
        private UIColor _defaultBackgroundColor;
        private UIColor _selectedBackgroundColor;
        private ICommand _buttonClickCommand;

        public PaddedButton(PaddedButtonType type)
            : this()
        {
            // Only Primary changes the look here; Tertiary leaves the button as this() made it.
            if (type == PaddedButtonType.Primary)
                UseBlueTheme();
        }

        public ButtonRoundedCornerType RoundedCornerType
        {
            get => _roundedCornerType;
            set
            {
                _roundedCornerType = value;
                // Only None acts at once, turning the round corners off; any other value is just
                // stored.
                if (value == ButtonRoundedCornerType.None)
                    HasRoundCorners = false;
            }
        }

        public nfloat CornerRadius
        {
            set
            {
                Layer.CornerRadius = value;
                // Masking to bounds clips the background and subviews to the rounded corners.
                Layer.MasksToBounds = true;
            }
        }

        /// <summary>
        /// The background while the button is not pressed, and while it is.
        /// </summary>
        public UIColor DefaultBackgroundColor
        {
            get => _defaultBackgroundColor;
            set
            {
                _defaultBackgroundColor = value;
                // While the button is selected or highlighted, only the stored value changes.
                if (!Selected && !Highlighted)
                    BackgroundColor = value;
            }
        }

        public UIColor SelectedBackgroundColor
        {
            get => _selectedBackgroundColor;
            set => _selectedBackgroundColor = value;
        }

        /// <summary>
        /// The command a tap runs, when it can.
        /// </summary>
        public ICommand ButtonClickCommand
        {
            get => _buttonClickCommand;
            set
            {
                // The handler is attached when a command arrives while none is stored; swapping
                // one command for another keeps the attached handler.
                if (_buttonClickCommand == null && value != null)
                    TouchUpInside += OnButtonClicked;
                _buttonClickCommand = value;
            }
        }

        private void OnButtonClicked(object sender, EventArgs e)
        {
            // A null command or a false CanExecute(null) makes the tap do nothing, and the command
            // always gets null as its parameter.
            if (_buttonClickCommand?.CanExecute(null) == true)
                _buttonClickCommand.Execute(null);
        }
    }
}
