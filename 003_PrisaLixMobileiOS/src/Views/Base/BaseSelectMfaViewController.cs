/*
 * Builds the modal screen where the user asks for an MFA code: a title, a formatted description, a
 * send-code button and a cancel button stacked inside the keyboard-aware scroll view. CreateView
 * creates all four views before DrawContent sets the description. The constraints pin the stack to
 * both the top and the bottom of the scroll view. The bindings, which subclasses can extend, set
 * the modal title and the title view from the view model's Title, lead to code entry on send and
 * go back on cancel.
 */
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using MvvmCross.Platforms.Ios.Views;
using CoreGraphics;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract class BaseSelectMfaViewController<TSelectMfaViewModel> : ModalNavigationViewController<TSelectMfaViewModel> where TSelectMfaViewModel : BaseSelectMfaViewModel
    {
        private StackView _mainStackView;

        private PaddedTextView _receiveMfaTitle;
        private PaddedTextView _receiveMfaDescription;

        private PaddedButton _sendCodeButton;
        private PaddedButton _cancelButton;

        protected sealed override bool UseScrollViewForEntireView => true;
        protected sealed override bool DetectViewTap => true;
        protected sealed override bool HideKeyboardOnViewTap => true;
        protected sealed override bool UseDarkStatusBar => true;
        protected sealed override bool DetectKeyboardAppearance => true;
        protected sealed override bool ScreenDisplaysLiveChatIcon => true;

        protected sealed override void CreateView()
        {
            _mainStackView = new StackView(0, null, KeyboardFriendlyScrollView)
            {
                Distribution = UIKit.UIStackViewDistribution.Fill
            };

            _receiveMfaTitle = new PaddedTextView(0, 0, _mainStackView)
            {
                Text = Strings.SelectMfa_ReceiveMfaCodeTitle,
                Font = Dark.BodyBoldXLargeFont
            };

            _receiveMfaDescription = new PaddedTextView(0, 0, _mainStackView)
            {
                Font = Dark.BodyRegularLargeFont
            };

            _sendCodeButton = new PaddedButton(0, 0, _mainStackView)
            {
                Text = Strings.SelectMfa_SendCodeButton,
                ShouldFillWidth = true
            };

            _cancelButton = new PaddedButton(0, 0, _mainStackView)
            {
                Text = Strings.SelectMfa_CancelButton,
                BackgroundColor = UIKit.UIColor.Clear,
                ShouldFillWidth = true,
                TitleLabel =
                {
                    Font = Dark.BodyBoldXLargeFont
                }
            };

            DrawContent();
        }

        protected void DrawContent()
        {
            // The arguments array needs at least two entries; the first two are passed as format
            // arguments using invariant formatting.
            _receiveMfaDescription.Text = Strings.SelectMfa_ReceiveMfaCodeDescription
                .FormatInvariant(Strings.SelectMfa_ReceiveMfaCodeDescriptionArguments[0],
                            Strings.SelectMfa_ReceiveMfaCodeDescriptionArguments[1]);
        }

        protected sealed override void CreateConstraints()
        {
            // Pinning both the top and the bottom to the scroll view lets the stack's height
            // define the scrollable content height.
            _mainStackView
                .InnerPinTop(KeyboardFriendlyScrollView, Light.LargeMargins)
                .InnerPinBottom(KeyboardFriendlyScrollView, Light.LargeMargins)
                .WithSameLeft(CurrentView, Light.LargeMargins)
                .WithSameWidth(CurrentView, -(Light.LargeMargins * 2))
                .WithSameCenterX(CurrentView)
                .WithSameCenterY(CurrentView)
                .Apply();
        }

        protected sealed override void CreateBindings()
        {
            var set = this.CreateBindingSet<IMvxIosView<TSelectMfaViewModel>, TSelectMfaViewModel>();
            CreateBindings(set);
            set.Apply();
        }

        /// <summary>
        /// Overrides should call this base method to keep the title, send and cancel bindings; the
        /// sealed CreateBindings applies the set after this returns.
        /// </summary>
        protected virtual void CreateBindings(MvxFluentBindingDescriptionSet<IMvxIosView<TSelectMfaViewModel>, TSelectMfaViewModel> set)
        {
            set.Bind(ModalTitleLabel).For(v => v.Text).To(vm => vm.Title);
            set.Bind(_receiveMfaTitle)
               .To(vm => vm.Title);

            set.Bind(_sendCodeButton)
               .To(vm => vm.GoToCodeEntryAsyncCommand);

            // Bound through a tap binding on the button rather than a command binding, and routed
            // to OnGoBackCommand.
            set.Bind(_cancelButton)
               .For(v => v.BindTap())
               .To(vm => vm.OnGoBackCommand);
        }
    }
}
