using CoreGraphics;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Services;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using MvvmCross.Presenters;
using System.Runtime.CompilerServices;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    /// <summary>
    /// Normal Presentation with the redesigned NavigationBar
    /// </summary>
    [MvxChildPresentation]
    public sealed class WebViewController : BaseWebViewController<WebViewModel>
    {
        /// <summary>
        /// The page loads once, when the view is made.
        /// </summary>
        public WebViewController()
        {
            LoadWebViewContentOnCreateView = true;
        }

        /// <summary>
        /// Sealed off so this web page never shows the live chat icon.
        /// </summary>
        protected sealed override bool ScreenDisplaysLiveChatIcon => false;
    }
}
