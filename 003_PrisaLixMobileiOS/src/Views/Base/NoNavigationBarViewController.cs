/*
 * A generic base for screens presented as the root without a navigation controller around them; it
 * only turns off the live chat icon.
 */
using CoreGraphics;
using PrisaLix.Mobile.Core.ViewModels.Base;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using MvvmCross.Platforms.Ios.Views;
using MvvmCross.ViewModels;
using System.Runtime.CompilerServices;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    /// <summary>
    /// Presentation WITHOUT a UINavigationBar
    /// </summary>
    [MvxRootPresentation(WrapInNavigationController = false)]
    public abstract class NoNavigationBarViewController<TViewModel> : BaseViewController<TViewModel> where TViewModel : class, IMvxViewModel, IBaseViewModel
    {
        /// <summary>
        /// This override is not sealed, so a subclass may turn the icon back on.
        /// </summary>
        protected override bool ScreenDisplaysLiveChatIcon => false;
    }
}
