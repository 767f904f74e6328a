using CoreGraphics;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.iOS.Services;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using MvvmCross.Presenters;
using System.Runtime.CompilerServices;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    /// <summary>
    /// Modal presentation that has a navigation bar and the Back button with label set to the screen title
    /// </summary>
    public sealed class ModalWebViewController : BaseWebViewController<BaseWebViewModel>, IMvxOverridePresentationAttribute
    {
        /// <summary>
        /// The page loads once, when the view is made.
        /// </summary>
        public ModalWebViewController()
        {
            LoadWebViewContentOnCreateView = true;
        }

        /// <summary>
        /// Shown full screen as a modal inside its own navigation controller, which gives it the
        /// bar for the Back button.
        /// </summary>
        public MvvmCross.Presenters.Attributes.MvxBasePresentationAttribute PresentationAttribute(MvvmCross.ViewModels.MvxViewModelRequest request)
        {
            return new MvxModalPresentationAttribute
            {
                WrapInNavigationController = true,
                ModalPresentationStyle = UIModalPresentationStyle.FullScreen,
            };
        }

        /// <summary>
        /// The back button is built after base.CreateView so NavigationItem and Title already
        /// exist; it closes the modal instead of popping, since there is no stack to pop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected sealed override void CreateView()
        {
            base.CreateView();

            var leftBackButton = NavigationItem.GenerateBackBarButtonItem(Title,
                                                                            onClick: () => DismissModalViewController(true),
                                                                            customAccessibilityIdentifier: AccessibilityIdentifiers.Generic.ModalBackButton);

            // Set as the left item so it replaces the default back slot and carries the screen
            // title as its label.
            NavigationItem.LeftBarButtonItem = leftBackButton;
        }

        protected sealed override bool ScreenDisplaysLiveChatIcon => false;
    }
}
