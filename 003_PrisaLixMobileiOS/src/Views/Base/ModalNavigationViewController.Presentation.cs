using MvvmCross.Platforms.Ios.Presenters.Attributes;
using MvvmCross.Presenters.Attributes;
using MvvmCross.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Base;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract partial class ModalNavigationViewController<TViewModel>
    {
        /// <summary>
        /// Shown full screen as a modal, in a navigation controller of its own so it has a bar for
        /// the close button.
        /// </summary>
        public MvxBasePresentationAttribute PresentationAttribute(MvxViewModelRequest request)
        {
            return new MvxModalPresentationAttribute
            {
                WrapInNavigationController = true,
                ModalPresentationStyle = UIModalPresentationStyle.FullScreen,
            };
        }
    }
}
