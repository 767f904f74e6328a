/*
 * Cancel-confirm view model taking a typed parameter and returning a typed result; every subclass
 * must supply its own confirm action.
 */
using System.Threading.Tasks;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    public abstract class CancelConfirmViewModel<TParameter, TResult> : CancelConfirmViewModel, IMvxViewModel<TParameter, TResult>
    {
        public abstract void Prepare(TParameter parameter);

        protected abstract override Task OnConfirm();
    }
}
