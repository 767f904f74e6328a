using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    /// <summary>
    /// CancelAlertViewModel that receives a typed parameter and, like CancelViewModel, returns bool.
    /// </summary>
    public abstract class CancelAlertViewModel<TParameter> : CancelAlertViewModel, IMvxViewModel<TParameter, bool>
    {
        public abstract void Prepare(TParameter parameter);
    }
}
