using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class BorderedTextField
    {
        /// <summary>
        /// True when the field's value has an error: its borders turn red, else grey.
        /// </summary>
        public bool TextFieldValidation
        {
            get => _textFieldValidation;
            set
            {
                _textFieldValidation = value;
                BorderColor = value ? UIColor.Red : UIColor.Gray;
            }
        }

        private bool _textFieldValidation;
    }
}
