using System.Collections.Generic;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.iOS.Navigation
{
    /// <summary>
    /// The screens on show, bottom to top, and the check that sends a signed-out user back to the
    /// Login screen.
    /// </summary>
    public interface IScreenPresenter
    {
        /// <summary>
        /// One fragment a screen on show; the last is the screen on top.
        /// </summary>
        IList<ViewModelFragment> ViewModelFragments { get; }

        /// <summary>
        /// After the delay (milliseconds), shows the Login screen when no one is signed in and no
        /// sign-in screen is on top.
        /// </summary>
        void CheckAuthAndNavigateToLogin(int delay);
    }

    /// <summary>
    /// A screen on show and its view model.
    /// </summary>
    public sealed class ViewModelFragment
    {
        public ViewModelFragment(MvxViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        public MvxViewModel ViewModel { get; }
    }
}
