/*
 * Cancel view model that receives a typed parameter through Prepare and returns a bool.
 */
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    public abstract class CancelViewModel<TParameter> : CancelViewModel,
        IMvxViewModel<TParameter, bool>
    {
        public abstract void Prepare(TParameter parameter);
    }
}
