/*
 * Email code entry screen built on BaseMfaViewController that adds a button for switching to
 * text-message codes: it is drawn into _mfaStack while the base draws its send-another-code
 * section, and bound to UseSmsMfaCommand after the base bindings.
 */
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.Core;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Sources;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using UIKit;
using MvvmCross;
using MvvmCross.Logging;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class EmailMfaViewController : BaseMfaViewController<EmailMfaViewModel>
    {
        private PaddedButton _useSmsMfaButton;
        protected override void CreateConstraints()
        {
            base.CreateConstraints();
        }
        protected override void CreateBindings(MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<MvvmCross.Platforms.Ios.Views.IMvxIosView<EmailMfaViewModel>, EmailMfaViewModel> set)
        {
            base.CreateBindings(set);
            set.Bind(_useSmsMfaButton).For(b => b.ButtonClickCommand).To(vm => vm.UseSmsMfaCommand);
        }

        protected override void DrawSendAnotherCode()
        {
            _useSmsMfaButton = CreatePaddedButton(StringConstants.MfaLblUseSms);
            // Added before calling the base, so it goes into _mfaStack ahead of what the base adds
            // there.
            _mfaStack.Add(_useSmsMfaButton);
            base.DrawSendAnotherCode();
        }
    }
}
