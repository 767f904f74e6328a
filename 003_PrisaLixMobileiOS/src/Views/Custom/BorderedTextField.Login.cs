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
            set => BorderColor = value ? UIColor.Red : UIColor.Gray;
        }
    }
}
