/*
 * Gives the on-screen view model and whether the view presenter is valid.
 */
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.Utils
{
    public interface ICurrentViewModelPresenter
    {
        IMvxViewModel GetCurrentViewModel();
        bool IsViewPresenterValid();
    }
}
