/*
 * Walks the controller tree from the key window to list the view models on show, bottom first, and
 * uses the last of them to decide whether a signed-out user must be sent to Login. The list is
 * rebuilt on each read, so it reflects the window at that moment.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.Platforms.Ios.Views;
using MvvmCross.ViewModels;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.ViewModels.Base;
using UIKit;

namespace PrisaLix.Mobile.iOS.Navigation
{
    /// <summary>
    /// Reads the screens on show from the key window: the root, the navigation stacks and the
    /// selected tab, then whatever is presented modally on top.
    /// </summary>
    public sealed class ScreenPresenter : IScreenPresenter
    {
        public IList<ViewModelFragment> ViewModelFragments
        {
            get
            {
                var fragments = new List<ViewModelFragment>();
                // With no shared application, key window or root controller the loop never runs
                // and the list is empty.
                var controller = UIApplication.SharedApplication?.KeyWindow?.RootViewController;
                while (controller != null)
                {
                    Add(fragments, controller);
                    // Each modal is added after the controller presenting it, so the topmost modal
                    // ends up last.
                    controller = controller.PresentedViewController;
                }
                return fragments;
            }
        }

        /// <summary>
        /// As async void, it returns to the caller at the first await, and the caller cannot wait
        /// for the check to finish.
        /// </summary>
        public async void CheckAuthAndNavigateToLogin(int delay)
        {
            // Task.Delay throws on negatives other than -1, so skipping zero and negative delays
            // also avoids that.
            if (delay > 0)
            {
                await Task.Delay(delay);
            }

            // The screens are read after the delay, so the check sees the window as it is then.
            var fragments = ViewModelFragments;
            var current = fragments.Count > 0 ? fragments[fragments.Count - 1].ViewModel : null;
            if (Mvx.IoCProvider.Resolve<IDataStore>().GetToken() == null && !(current is IWelcomeViewModel))
            {
                await Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<LoginViewModel>();
            }
        }

        static void Add(List<ViewModelFragment> fragments, UIViewController controller)
        {
            // Controllers that are not MvvmCross views, or whose view model is not an
            // MvxViewModel, add nothing themselves but their children are still walked.
            if (controller is IMvxIosView view && view.ViewModel is MvxViewModel viewModel)
            {
                fragments.Add(new ViewModelFragment(viewModel));
            }

            // A navigation stack adds every pushed screen, bottom to top, but a tab bar adds only
            // its selected tab; with a tab bar whose selected tab stacks A and B, and C presented
            // modally, the result ends A, B, C.
            if (controller is UINavigationController navigationController)
            {
                foreach (var child in navigationController.ViewControllers)
                {
                    Add(fragments, child);
                }
            }
            else if (controller is UITabBarController tabBarController && tabBarController.SelectedViewController != null)
            {
                Add(fragments, tabBarController.SelectedViewController);
            }
        }
    }
}
