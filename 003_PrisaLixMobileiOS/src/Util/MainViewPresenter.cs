using System.Linq;
using MvvmCross.Platforms.Ios.Presenters;
using MvvmCross.Platforms.Ios.Views;
using MvvmCross.ViewModels;
using PrisaLix.Mobile.Core.Utils;
using UIKit;

namespace PrisaLix.Mobile.iOS.Util
{
    //needs to be an actively used type
    // ReSharper disable once UnusedType.Global
    public sealed class MainViewPresenter : MvxIosViewPresenter, ICurrentViewModelPresenter
    {
        public MainViewPresenter(IUIApplicationDelegate applicationDelegate, UIWindow window)
            : base(applicationDelegate, window)
        {
        }

        /// <summary>
        /// The top modal wins over the navigation stack; a navigation controller gives its top
        /// controller.
        /// </summary>
        public IMvxViewModel GetCurrentViewModel()
        {
            var controller = ModalViewControllers.LastOrDefault() ?? MasterNavigationController ?? Window?.RootViewController;
            while (controller is UINavigationController navigationController)
            {
                controller = navigationController.TopViewController;
            }
            return (controller as IMvxIosView)?.ViewModel;
        }

        public bool IsViewPresenterValid()
        {
            return Window != null && (MasterNavigationController != null || Window.RootViewController != null);
        }
    }
}
