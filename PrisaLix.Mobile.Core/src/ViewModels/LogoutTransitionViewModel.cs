using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// The screen shown while the user is signed out.
    /// </summary>
    public sealed class LogoutTransitionViewModel : MvxViewModel
    {
    }
}
