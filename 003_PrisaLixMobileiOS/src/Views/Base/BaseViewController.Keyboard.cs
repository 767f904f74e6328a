using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract partial class BaseViewController<TViewModel>
    {
        /// <summary>
        /// Scrolling the screen's scroll view puts the keyboard away (false leaves it up).
        /// </summary>
        protected bool ShouldHideKeyboardOnScroll
        {
            get => KeyboardFriendlyScrollView.KeyboardDismissMode == UIScrollViewKeyboardDismissMode.OnDrag;
            set => KeyboardFriendlyScrollView.KeyboardDismissMode = value ? UIScrollViewKeyboardDismissMode.OnDrag : UIScrollViewKeyboardDismissMode.None;
        }
    }
}
