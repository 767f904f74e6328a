/*
 * An MvvmCross app start for the view model, adding nothing.
 */
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.iOS
{
    public sealed class CustomMvxAppStart<TViewModel> : MvxAppStart<TViewModel> where TViewModel : IMvxViewModel
    {
    }
}
