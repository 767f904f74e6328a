/*
 * A cancel/confirm modal for updating the other phone number. It sets up the base's
 * ContentTextField for phone entry, binds its text to the view model's Cell and its label to a
 * localized placeholder, and binds ConfirmButton to ConfirmCommand.
 */
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Services;
using PrisaLix.Mobile.iOS.Views.Base;
using MvvmCross.Binding.BindingContext;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class UpdateOtherPhoneViewController : CancelConfirmModalViewController<UpdateOtherPhoneViewModel>
    {
        protected sealed override void CreateView()
        {
            base.CreateView();

            // Main content text field
            ContentTextField.AccessibilityIdentifier = ValidateUpdatePhoneNumberElementId.UpdatePhoneNumberModalTextField;
            ContentTextField.SetPhone(true);
            // Shown with the modal's other parts.
            View.AddSubview(ContentTextField);
        }

        protected sealed override void CreateBindings()
        {
            // The base bindings run first; this screen's own set is then created and applied.
            base.CreateBindings();

            // Create bindable set
            var set = this.CreateBindingSet<UpdateOtherPhoneViewController, UpdateOtherPhoneViewModel>();

            // Bind text fields
            set.Bind(ContentTextField).To(vm => vm.Cell);

            // Bind labels
            set.Bind(ContentTextField.Label).To(vm => vm.LocalizedStrings[ResourceString.PhoneNumberVerificationControlPlaceholder]);

            // Bind commands
            set.Bind(ConfirmButton).To(vm => vm.ConfirmCommand);

            set.Apply();
        }
    }
}
