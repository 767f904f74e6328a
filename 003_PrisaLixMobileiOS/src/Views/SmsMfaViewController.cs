/*
 * An SMS multi-factor screen that adds two tertiary buttons, one to use a different phone and one
 * to use email, under the base's send-another-code content. DrawSendAnotherCode appends them to
 * _mfaStack, CreateConstraints makes each as wide as that stack, and CreateBindings binds their
 * titles and taps after the base's bindings.
 */
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using MvvmCross.Platforms.Ios.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class SmsMfaViewController : BaseMfaViewController<SmsMfaViewModel>
    {
        /// <summary>
        /// Created in DrawSendAnotherCode and used by CreateConstraints and CreateBindings, so that
        /// method must run first.
        /// </summary>
        private PaddedButton _useDifferentPhoneButton;
        private PaddedButton _useEmailMfaButton;

        protected sealed override void CreateConstraints()
        {
            base.CreateConstraints();
            _useDifferentPhoneButton.Width().EqualTo().WidthOf(_mfaStack);
            _useEmailMfaButton.Width().EqualTo().WidthOf(_mfaStack);
        }

        protected sealed override void CreateBindings(MvxFluentBindingDescriptionSet<IMvxIosView<SmsMfaViewModel>, SmsMfaViewModel> set)
        {
            // The code, notice, switch, continue and resend bindings are the base's.
            base.CreateBindings(set);
            // Bind the buttons to the view model
            set.Bind(_useDifferentPhoneButton).For(c => c.BindTap()).To(vm => vm.GoToPhoneEntryAsyncCommand);
            // The phone button pairs GoToPhoneEntryAsyncCommand with the UseDifferentPhone title;
            // the email button pairs UseEmailMfaCommand with UseEmail.
            set.Bind(_useDifferentPhoneButton).For(c => c.BindButtonText()).To(vm => vm.UseDifferentPhone);
            set.Bind(_useEmailMfaButton).For(c => c.BindTap()).To(vm => vm.UseEmailMfaCommand);
            set.Bind(_useEmailMfaButton).For(c => c.BindButtonText()).To(vm => vm.UseEmail);
        }

        protected sealed override void DrawSendAnotherCode()
        {
            // The base's resend content is added first, so both buttons land below it in
            // _mfaStack.
            base.DrawSendAnotherCode();

            _useDifferentPhoneButton = new PaddedButton(PaddedButton.PaddedButtonType.Tertiary);
            _useDifferentPhoneButton.AccessibilityIdentifier = SmsMfaElementId.UseDifferentPhoneButton;
            // A very light gray border; the email button below is styled the same way.
            _useDifferentPhoneButton.BorderColor = UIColor.GALROTECVeryLightGrayColor();
            _mfaStack.AddArrangedSubview(_useDifferentPhoneButton);

            _useEmailMfaButton = new PaddedButton(PaddedButton.PaddedButtonType.Tertiary);
            _useEmailMfaButton.AccessibilityIdentifier = SmsMfaElementId.UseEmailButton;
            _useEmailMfaButton.BorderColor = UIColor.GALROTECVeryLightGrayColor();
            _mfaStack.AddArrangedSubview(_useEmailMfaButton);            
        }
    }
}
