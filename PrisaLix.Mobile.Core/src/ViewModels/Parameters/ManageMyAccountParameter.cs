/*
 * Passes one email address, held in a public writable field.
 */
namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    public sealed class ManageMyAccountParameter
    {
        public string EmailAddress;

        public ManageMyAccountParameter(string emailAddress) => EmailAddress = emailAddress;
    }
}
