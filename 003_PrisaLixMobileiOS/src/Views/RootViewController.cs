/*
 * Hosts the app's tabs in a tab bar controller wrapped in a navigation controller and sets the
 * live chat button on its navigation item. On the first appearance with a view model, it runs
 * ShowInitialViewModelsCommand to create the tabs. Each tab gets a localized title and icon from
 * its presentation attribute, and switching tabs copies the tab's title into RootViewModel.Title.
 */
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Helpers;
using PrisaLix.Mobile.iOS.Themes;
using Serilog;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using MvvmCross.Platforms.Ios.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    [MvxRootPresentationAttribute(WrapInNavigationController = true)]
    public sealed class RootViewController : MvxTabBarViewController<RootViewModel>
    {
        private bool _isPresentedFirstTime;

        protected readonly UIBarButtonItem ChatButton;

        protected readonly UIBarButtonItem ChatWithBadgeButton;

        protected readonly UIBarButtonItem ChatSpinnerButton;

        /// <summary>
        /// Public and static, so every instance shares it; while it is null, the spinner calls
        /// below do nothing.
        /// </summary>
        public static UIActivityIndicatorView _chatSpinnerView = null;

        /// <summary>
        /// With this false, SetOrUpdateRightNavigationButtons sets the right button to null, and
        /// UseLiveChatWithBadge leaves the button as it is.
        /// </summary>
        protected bool ScreenDisplaysLiveChatIcon { get; } = false;

        protected bool UseDarkStatusBar { get; }

        public bool LiveChatIconVisible
        {
            set
            {
                if (value)
                {
                    SetOrUpdateRightNavigationButtons();
                }
                else
                {
                    NavigationItem.RightBarButtonItem = null;
                }
            }
        }

        /// <summary>
        /// Swaps between the plain and badge buttons only when a right button is already shown.
        /// </summary>
        public bool UseLiveChatWithBadge
        {
            set
            {
                if (ScreenDisplaysLiveChatIcon && NavigationItem.RightBarButtonItem != null)
                {
                    NavigationItem.RightBarButtonItem = value ? ChatWithBadgeButton : ChatButton;
                }
            }
        }

        public bool IsLiveChatTokenRefreshing
        {
            set
            {
                if (value)
                {
                    _chatSpinnerView?.StartAnimating();
                }
                else
                {
                    _chatSpinnerView?.StopAnimating();
                }
            }
        }

        public sealed override void ViewDidLoad()
        {
            base.ViewDidLoad();
        }

        public sealed override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);

            // The tabs are opened once, the first time the root screen shows.
            if (!_isPresentedFirstTime && ViewModel != null)
            {
                _isPresentedFirstTime = true;
                ViewModel.ShowInitialViewModelsCommand.Execute(null);
            }
        }

        /// <summary>
        /// Setting the selected tab also refreshes the title, so RootViewModel.Title follows each
        /// tab change made through this property.
        /// </summary>
        public sealed override UIViewController SelectedViewController
        {
            set
            {
                base.SelectedViewController = value;
                UpdateTitle();
            }
        }

        /// <summary>
        /// A null selection leaves the view model's title unchanged.
        /// </summary>
        public void UpdateTitle()
        {
            var viewController = SelectedViewController;
            if (viewController != null)
            {
                ViewModel.Title = viewController.Title;
            }
        }

        /// <summary>
        /// The tab name key is localized three times, for the item title, its accessibility label
        /// and the controller title; the icon loads by name through UIImage.FromBundle.
        /// </summary>
        protected sealed override void SetTitleAndTabBarItem(UIViewController viewController, MvxTabPresentationAttribute attribute)
        {
            // Set the tab bar property for accessibility 
            viewController.TabBarItem = new UITabBarItem(Core.Localization.Localizer.GetString(attribute.TabName), UIImage.FromBundle(attribute.TabIconName), null)
            {
                AccessibilityLabel = Core.Localization.Localizer.GetString(attribute.TabName),
            };

            // Set the title for showing on our viewController
            viewController.Title = Core.Localization.Localizer.GetString(attribute.TabName);
        }

        protected void SetOrUpdateRightNavigationButtons()
        {
            NavigationItem.RightBarButtonItem = ScreenDisplaysLiveChatIcon ? ChatButton : null;
        }
    }
}
