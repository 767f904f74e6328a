/*
 * Stores the chosen corner style. Only None touches the layer, setting its corner radius to zero.
 * Any other style leaves the current radius unchanged.
 */
namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public sealed partial class TwoLineButtonWithImage
    {
        private ButtonRoundedCornerType _roundedCornerType;

        public ButtonRoundedCornerType RoundedCornerType
        {
            get => _roundedCornerType;
            set
            {
                _roundedCornerType = value;
                if (value == ButtonRoundedCornerType.None)
                    Layer.CornerRadius = 0;
            }
        }
    }
}
