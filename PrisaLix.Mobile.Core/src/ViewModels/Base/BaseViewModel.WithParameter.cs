/*
 * Base view model taking a typed parameter, which MvvmCross passes to Prepare during navigation.
 */
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    public abstract class BaseViewModel<TParameter> : BaseViewModel, IMvxViewModel<TParameter>
    {
        public abstract void Prepare(TParameter parameter);
    }
}
