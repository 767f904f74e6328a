/*
 * Base for tab screens: it sets the navigation item's title view from Title, which the base
 * CreateView copies from the view model just before calling SetPageTitle.
 */
using Foundation;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Views.Custom;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract class BaseTabViewController<TViewModel> : BaseViewController<TViewModel>
        where TViewModel : class, IBaseViewModel
    {
        protected sealed override void SetPageTitle()
        {
            NavigationItem.SetTitleViewWithString(Title);
        }
    }

}
