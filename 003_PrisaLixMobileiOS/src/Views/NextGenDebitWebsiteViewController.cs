using CoreGraphics;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Utilities;
using PrisaLix.Mobile.iOS.Views.Base;
using System;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    /// <summary>
    /// Web screen that loads the view model's Url and asks before leaving through a cancel or
    /// confirm alert.
    /// </summary>
    public sealed class NextGenDebitWebsiteViewController : BaseWebViewController<NextGenDebitWebsiteViewModel>
    {
        private IMvxInteraction<CancelConfirmAlertQuestion> _interaction;
        protected sealed override bool ScreenDisplaysLiveChatIcon => ViewModel.ScreenDisplaysLiveChatIcon;

        public IMvxInteraction<CancelConfirmAlertQuestion> Interaction
        {
            // Unsubscribes from the previous interaction before swapping, so a rebinding never
            // fires the alert twice. A null value would throw when subscribing.
            set
            {
                if (_interaction != null)
                {
                    _interaction.Requested -= OnInteractionRequested;
                }
                _interaction = value;
                _interaction.Requested += OnInteractionRequested;
            }
        }

        protected sealed override void CreateView()
        {
            View.BackgroundColor = UIColor.White;

            ContentView = new UIView(new CGRect(0, 0, 0, 0));
            ContentView.BackgroundColor = UIColor.White;
            View.AddSubview(ContentView);

            // The web view and its handlers are set up before base.CreateView, which may depend on
            // WebView and ContentView existing.
            WebView = new UIWebView();
            WebView.ScalesPageToFit = true;
            WebView.SizeToFit();
            WebView.LoadError += OnLoadError;
            ContentView.AddSubview(WebView);

            WebView.LoadFinished += (sender, e) => OnWebViewLoadFinished();

            base.CreateView();
        }

        protected sealed override void CreateBindings()
        {
            var set = this.CreateBindingSet<NextGenDebitWebsiteViewController, NextGenDebitWebsiteViewModel>();
            set.Bind(this).For(v => v.Interaction).To(vm => vm.ConfirmCancellation);
            set.Bind(this).For(v => v.LoadRequest).To(vm => vm.Url);

            set.Apply();

            // The base bindings run after this set has been applied, the reverse of most screens
            // here.
            base.CreateBindings();
        }

        protected sealed override void OnWebViewLoadFinished()
        {
            base.OnWebViewLoadFinished();
            ViewModel.HasPageFinishedLoading();
        }

        /// <summary>
        /// async void because it is an event handler; the alert's answer completes the view model's
        /// pending task. TrySetResult does not throw if the task is already completed.
        /// </summary>
        private async void OnInteractionRequested(object sender, MvxValueEventArgs<CancelConfirmAlertQuestion> eventArgs)
        {
            var result = await MessageBox.AlertWithOption(eventArgs.Value);
            eventArgs.Value.CompletionSource.TrySetResult(result);
        }
    }
}
