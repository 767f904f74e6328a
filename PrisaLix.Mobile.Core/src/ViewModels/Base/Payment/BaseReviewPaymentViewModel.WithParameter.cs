/*
 * Payment-review view model that receives a typed parameter through Prepare and declares no
 * result.
 */
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels.Base.Payment
{
    public abstract class BaseReviewPaymentViewModel<TParameter> : BaseReviewPaymentViewModel, IMvxViewModel<TParameter>
    {
        public abstract void Prepare(TParameter parameter);
    }
}
