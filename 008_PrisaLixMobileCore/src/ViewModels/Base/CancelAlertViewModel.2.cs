using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    /// <summary>
    /// CancelAlertViewModel that receives a typed parameter.
    /// </summary>
    public abstract class CancelAlertViewModel<TParameter> : CancelAlertViewModel, IMvxViewModel<TParameter>
    {
        public abstract void Prepare(TParameter parameter);
    }
}
