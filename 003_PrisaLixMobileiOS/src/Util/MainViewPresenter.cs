using MvvmCross.Platforms.Ios.Presenters;
using PrisaLix.Mobile.Core.Utils;

namespace PrisaLix.Mobile.iOS.Util
{
    //needs to be an actively used type
    // ReSharper disable once UnusedType.Global
    public sealed class MainViewPresenter : MvxIosViewPresenter, ICurrentViewModelPresenter
    {
    }
}
