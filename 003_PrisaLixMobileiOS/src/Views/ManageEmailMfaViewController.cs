/*
 * Manage screen for email codes that supplies the content for BaseManageMfaViewController: a setup
 * label, the email address shown as a rounded-rect button title, and a button to set up
 * text-message codes, added to _manageMfaStack in that order. Bindings follow the base ones and
 * use string property names, so MvvmCross looks up Title and ClickCommand at runtime.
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
    public sealed class ManageEmailMfaViewController : BaseManageMfaViewController<ManageEmailMfaViewModel>
    {
        private PaddedLabel _emailMfaYourSetupLabel;
        private PaddedButton _emailAddressLabel;
        private ButtonWithText _setupSmsMfaButton;
        protected override void DrawContent() => DrawManageEmailMfa();
        protected override void CreateConstraints() => base.CreateConstraints();
        protected override void CreateBindings(MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<MvvmCross.Platforms.Ios.Views.IMvxIosView<ManageEmailMfaViewModel>, ManageEmailMfaViewModel> set)
        {
            base.CreateBindings(set);
            // These string names are not checked at compile time, so renaming the target
            // properties needs matching changes here.
            set.Bind(_emailAddressLabel).For("Title").To(vm => vm.FactorValue);
            set.Bind(_setupSmsMfaButton).For("ClickCommand").To(vm => vm.SetupSmsMfaCommand);
        }

        private void DrawManageEmailMfa()
        {
            _emailMfaYourSetupLabel = CreatePaddedLabel();
            _manageMfaStack.Add(_emailMfaYourSetupLabel);

            // The address sits in a button's title, not a label, and FactorValue fills it through
            // the binding.
            _emailAddressLabel = CreatePaddedButton(buttonStyle: UIButtonType.RoundedRect);

            _manageMfaStack.Add(_emailAddressLabel);

            // Setting up text-message codes is offered below the address, as removing them is on
            // the text-message screen.
            _setupSmsMfaButton = CreateButtonWithText();
            _setupSmsMfaButton.Text = Core.Resources.CommonResources.SetupTextVerificationButtonTitle;
            _manageMfaStack.Add(_setupSmsMfaButton);
        }
    }
}
