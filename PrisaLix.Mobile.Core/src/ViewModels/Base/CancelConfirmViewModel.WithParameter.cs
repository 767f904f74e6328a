/*
 * Cancel-confirm view model that takes a typed parameter in Prepare and, when navigated to, yields
 * a bool result.
 */
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    /// <summary>
    /// Returns a bool result.
    /// </summary>
    public abstract class CancelConfirmViewModel<TParameter> : 
        CancelConfirmViewModel, IMvxViewModel<TParameter, bool>
    {
        public abstract void Prepare(TParameter parameter);
    }
}
