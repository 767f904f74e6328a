using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract partial class BaseRadioButtonView
    {
        /// <summary>
        /// The space kept around the tile.
        /// </summary>
        public UIEdgeInsets Margins
        {
            get => LayoutMargins;
            set => LayoutMargins = value;
        }

        /// <summary>
        /// The space kept around the tile's content, inside its container.
        /// </summary>
        public UIEdgeInsets ContainerMargins
        {
            get => OuterContainer.LayoutMargins;
            set => OuterContainer.LayoutMargins = value;
        }
    }
}
