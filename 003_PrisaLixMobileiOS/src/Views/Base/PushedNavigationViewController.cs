using CoreGraphics;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using MvvmCross.Platforms.Ios.Views;
using MvvmCross.ViewModels;
using System.Runtime.CompilerServices;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    /// <summary>
    /// Normal pushed navigation for Navigation Bar showing (with the default title that is put in the ViewModel)
    /// </summary>
    [MvxChildPresentation]
    public abstract class PushedNavigationViewController<TViewModel> : BaseViewController<TViewModel> where TViewModel : class, IMvxViewModel, IBaseViewModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateView()
        {
            //this will hide the text of the back on the push navigation. It will leave only the back arrow
            base.CreateView();

            // Replaces the back item that pages pushed from here will show, leaving only the
            // arrow.
            NavigationItem.BackBarButtonItem = NavigationItem.GenerateEmptyBackBarButtonItem();
        }
    }
}
