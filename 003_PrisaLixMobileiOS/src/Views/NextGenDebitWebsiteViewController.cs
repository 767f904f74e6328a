/*
 * Shows a web page in a WebView inside a white content view, and shows the cancel/confirm alerts
 * the view model asks for. CreateView builds the content view and the WebView before calling the
 * base. CreateBindings binds Interaction and the URL, and each finished load is reported to the
 * view model through HasPageFinishedLoading.
 */
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Utilities;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using System;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class NextGenDebitWebsiteViewController : BaseWebViewController<NextGenDebitWebsiteViewModel>
    {
        private IMvxInteraction<CancelConfirmAlertQuestion> _interaction;
        private string _loadRequest;
        protected sealed override bool ScreenDisplaysLiveChatIcon => ViewModel.IsLiveChatAllowed;

        /// <summary>
        /// A white container for the web view, created with a zero frame.
        /// </summary>
        private UIView ContentView { get; set; }

        /// <summary>
        /// The bound address; the web view loads each one set.
        /// </summary>
        public string LoadRequest
        {
            get => _loadRequest;
            set
            {
                _loadRequest = value;
                // A null address is stored but not loaded; any other value starts a new load.
                if (value != null)
                {
                    WebView.LoadRequest(new NSUrlRequest(new NSUrl(value)));
                }
            }
        }

        public IMvxInteraction<CancelConfirmAlertQuestion> Interaction
        {
            get => _interaction;
            set
            {
                // Unsubscribes from the previous interaction before the swap, so the old one no
                // longer raises alerts here.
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

            // WebView is assigned and added before base.CreateView runs at the end of this method.
            WebView = new WebView();
            WebView.SizeToFit();
            ContentView.AddSubview(WebView);

            // Every time LoadFinished is raised, OnWebViewLoadFinished runs, including for later
            // navigations.
            WebView.LoadFinished += (sender, e) => OnWebViewLoadFinished();

            base.CreateView();
        }

        protected sealed override void CreateBindings()
        {
            var set = this.CreateBindingSet<NextGenDebitWebsiteViewController, NextGenDebitWebsiteViewModel>();
            set.Bind(this).For(v => v.Interaction).To(vm => vm.Interaction);
            set.Bind(this).For(v => v.LoadRequest).To(vm => vm.WebViewUrl);

            set.Apply();

            // This override applies its own set first and calls the base's CreateBindings last.
            base.CreateBindings();
        }

        protected sealed override void OnWebViewLoadFinished()
        {
            // Base handling runs first, and only then is the view model told that the page has
            // loaded.
            base.OnWebViewLoadFinished();
            ViewModel.HasPageFinishedLoading();
        }

        /// <summary>
        /// async void because it is an event handler; the alert's answer goes to the question's
        /// callback.
        /// </summary>
        private async void OnInteractionRequested(object sender, MvxValueEventArgs<CancelConfirmAlertQuestion> eventArgs)
        {
            var result = await MessageBox.AlertWithOption(eventArgs.Value);
            eventArgs.Value.Callback(result);
        }
    }
}
