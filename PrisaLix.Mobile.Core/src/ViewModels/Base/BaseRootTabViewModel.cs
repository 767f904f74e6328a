using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    /// <summary>
    /// Base for the view models of the root tab bar's tabs.
    /// </summary>
    public abstract class BaseRootTabViewModel : BaseViewModel
    {
    }

    /// <summary>
    /// Root tab view model that receives a typed parameter.
    /// </summary>
    public abstract class BaseRootTabViewModel<TParameter> : BaseRootTabViewModel, IMvxViewModel<TParameter>
    {
        public abstract void Prepare(TParameter parameter);
    }
}
