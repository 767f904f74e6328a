/*
 * Base modal for a yes/no question driven by a CancelConfirmViewModel. It binds the body text,
 * both button titles and commands, and the view model's cancel and confirm interactions, which the
 * base controller answers with alerts. Links in the body come back through
 * HandleTextAppLinkNavigationRequest, which navigates to the view model each link names. The close
 * button comes from ModalNavigationViewController, and the back button is hidden.
 */
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Utilities;
using PrisaLix.Mobile.iOS.Views.Custom;
using PrisaLix.Mobile.Models.Helpers;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract class CancelConfirmModalViewController<TViewModel> : ModalNavigationViewController<TViewModel>,
        ITextAppLinkRequestHandler where TViewModel : CancelConfirmViewModel
    {
        public StackView MainStackView;

        private UIView _topSeparator;
        private UIView _contentSeparator;
        private UIView _contentDivider;
        private UIView _bottomSeparator;
        private UIView _buttonSeparator;

        public UITextView BodyLabel;
        public PaddedButton ConfirmButton;
        public PaddedButton CancelButton;
        public BorderedTextField ContentTextField;
        
        /// <summary>
        /// Not sealed, unlike the scroll setting, so a derived modal can override it.
        /// </summary>
        protected override bool ScreenDisplaysLiveChatIcon => false;
        protected sealed override bool UseScrollViewForEntireView => true;

        protected override void CreateView()
        {
            base.CreateView();
            NavigationItem.SetHidesBackButton(true, false);
            // The modal's parts, top to bottom: the content stack, the body text and the buttons.
            MainStackView = new StackView();
            // Not editable. Its text is the attributed body produced by AppLinkedUrlConverter.
            BodyLabel = new UITextView { Editable = false };
            ConfirmButton = new PaddedButton();
            CancelButton = new PaddedButton();
            // These four go into View here. ContentTextField is created below but not added here.
            View.AddSubviews(MainStackView, BodyLabel, ConfirmButton, CancelButton);
            // The text field a modal that asks for a value (a phone number) sets up and binds.
            ContentTextField = new BorderedTextField();
        }

        protected override void CreateConstraints()
        {
            base.CreateConstraints();
        }

        protected override void CreateBindings()
        {
            // Does not call base.CreateBindings, so the base controller's static notification
            // bindings are not made for these modals.
            var bindingSet = this.CreateBindingSet<CancelConfirmModalViewController<TViewModel>, TViewModel>();

            bindingSet.Bind(BodyLabel).For(x => x.AttributedText).To(vm => vm.BodyText)
                .WithConversion("AppLinkedUrlConverter", this);
            bindingSet.Bind(ConfirmButton).For("Title").To(vm => vm.ConfirmButtonText);
            bindingSet.Bind(ConfirmButton).For(x => x.ButtonClickCommand).To(vm => vm.ConfirmCommand);
            bindingSet.Bind(CancelButton).For("Title").To(vm => vm.CancelButtonText);
            bindingSet.Bind(CancelButton).For(x => x.ButtonClickCommand).To(vm => vm.CancelCommand);
            // Binding by property name feeds the interactions to BaseViewController's setters,
            // which attach the alert handlers.
            bindingSet.Bind(this).For(nameof(CancelInteraction)).To(vm => vm.CancelInteraction);
            bindingSet.Bind(this).For(nameof(ConfirmInteraction)).To(vm => vm.ConfirmInteraction);

            bindingSet.Apply();
        }

        /// <summary>
        /// A link in the body names the view model of the screen it opens; an empty link is left
        /// to the default handling.
        /// </summary>
        public bool HandleTextAppLinkNavigationRequest(string navigationparam)
        {
            if (string.IsNullOrEmpty(navigationparam))
            {
                return false;
            }

            // The navigation task is discarded. The method returns true straight away, before
            // navigation finishes, and a failed navigation is not seen here.
            _ = MvvmCross.Mvx.IoCProvider.Resolve<MvvmCross.Navigation.IMvxNavigationService>().Navigate(navigationparam);
            return true;
        }
    }
}
