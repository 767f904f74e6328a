using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Custom
{
    public partial class StackView
    {
        /// <summary>
        /// True lays the arranged views out inside the stack's margins.
        /// </summary>
        public bool LayoutMarginsRelativeArrangement
        {
            get => Stack.LayoutMarginsRelativeArrangement;
            set => Stack.LayoutMarginsRelativeArrangement = value;
        }

        public UIEdgeInsets StackLayoutMargins
        {
            get => Stack.LayoutMargins;
            set => Stack.LayoutMargins = value;
        }
    }
}
