/*
 * Collects an e-mail address for a contact subscription. Prepare keeps the parameter it is given,
 * and the constructor attaches a required rule and an e-mail format rule to the field. Save writes
 * the typed address into that same parameter and closes with it, so Prepare has to run before Save
 * is used. Cancel closes with null and leaves the parameter as it was.
 */
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Asks for the e-mail address that e-mail alerts go to; closes with it, or with nothing when
    /// cancelled.
    /// </summary>
    public sealed class AddEmailAddressViewModel : BaseViewModel<ContactSubscriptionParameter, ContactSubscriptionParameter>
    {
        private ContactSubscriptionParameter _parameter;

        public AddEmailAddressViewModel()
        {
            EmailAddress.Validations.Add(new IsRequiredRule { ValidationMessage = ValidationResources.Email_Error_Required });
            EmailAddress.Validations.Add(new EmailRule { ValidationMessage = ValidationResources.Email_Error_IsInvalid });
            SaveCommand = new MvxAsyncCommand(async () =>
            {
                // Validate runs both rules added above, and when it returns false the modal stays
                // open with nothing returned.
                if (!EmailAddress.Validate())
                {
                    return;
                }

                // The caller's own parameter object is changed and passed back, rather than a new
                // one.
                _parameter.EmailAddress = EmailAddress.Value;
                await NavigationService.Close(this, _parameter);
            });
            CancelCommand = new MvxAsyncCommand(() => NavigationService.Close(this, null));
        }

        public StringInputValidatableObject EmailAddress { get; } = new StringInputValidatableObject();

        public IMvxAsyncCommand SaveCommand { get; }

        public IMvxAsyncCommand CancelCommand { get; }

        protected override string TitleLocalizationResource => string.Empty;

        public override void Prepare(ContactSubscriptionParameter parameter)
        {
            _parameter = parameter;
        }
    }
}
