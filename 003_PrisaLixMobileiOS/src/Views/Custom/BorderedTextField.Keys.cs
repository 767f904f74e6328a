using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class BorderedTextField
    {
        /// <summary>
        /// The return key the keyboard shows for this field.
        /// </summary>
        public UIReturnKeyType ReturnKeyTypeOverride
        {
            get => ReturnKeyType;
            set => ReturnKeyType = value;
        }
    }
}
