/*
 * Manage screen for text-message codes that supplies the content for BaseManageMfaViewController:
 * a setup label, a label showing the phone number, and a remove button, added to _manageMfaStack
 * in that order. After the base bindings, the phone label is bound to FactorValue, and the remove
 * button's ClickCommand, named by string, is bound to RemoveSmsMfaCommand.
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

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class ManageSmsMfaViewController : BaseManageMfaViewController<ManageSmsMfaViewModel>
    {
        private PaddedLabel _smsMfaYourSetupLabel;
        private PaddedLabel _phoneNumberLabel;
        private ButtonWithText _removeMfaButton;
        protected override void DrawContent() => DrawManageSmsMfa();
        protected override void CreateConstraints() => base.CreateConstraints();
        protected override void CreateBindings(MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<MvvmCross.Platforms.Ios.Views.IMvxIosView<ManageSmsMfaViewModel>, ManageSmsMfaViewModel> set)
        {
            base.CreateBindings(set);
            // No For is given, so MvvmCross binds FactorValue to the label's default binding
            // target.
            set.Bind(_phoneNumberLabel).To(vm => vm.FactorValue);
            set.Bind(_removeMfaButton).For("ClickCommand").To(vm => vm.RemoveSmsMfaCommand);
        }

        private void DrawManageSmsMfa()
        {
            _smsMfaYourSetupLabel = CreatePaddedLabel();
            _manageMfaStack.Add(_smsMfaYourSetupLabel);

            _phoneNumberLabel = CreatePaddedLabel();

            _manageMfaStack.Add(_phoneNumberLabel);

            _removeMfaButton = CreateButtonWithText();
            // Unlike the labels, the button text comes from a resource rather than a binding.
            _removeMfaButton.Text = Core.Resources.CommonResources.RemoveTextVerificationButtonTitle;

            _manageMfaStack.Add(_removeMfaButton);
        }
    }
}
