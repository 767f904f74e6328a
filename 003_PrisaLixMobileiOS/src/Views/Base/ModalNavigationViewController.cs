/*
 * Base for modal screens: after the base CreateView it puts the close button on the left of the
 * navigation bar. The class also declares IMvxOverridePresentationAttribute.
 */
using PrisaLix.Mobile.Core.Attributes;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.iOS.Utilities;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract partial class ModalNavigationViewController<TViewModel> : BaseViewController<TViewModel>, IMvxOverridePresentationAttribute where TViewModel : class, IMvxViewModel, IBaseViewModel
    {
        protected override void CreateView()
        {
            base.CreateView();

            SetLeftNavigationButtonForClose();
        }
    }
}
