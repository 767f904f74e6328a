/*
 * Gives the debit warning one shared ValidationApi whose email check reads the profile through the
 * account mediator and wraps the outcome, with a localized error only on failure, in an immutable
 * ValidationApiResult.
 */
using System.Threading.Tasks;
using MvvmCross;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Resources;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// The validation calls the debit warning makes.
    /// </summary>
    public static class ServiceFacade
    {
        public static ValidationApi ValidationApi { get; } = new ValidationApi();
    }

    public sealed class ValidationApi
    {
        /// <summary>
        /// The customer's email is valid when the freshly read profile says so.
        /// </summary>
        public async Task<ValidationApiResult> ValidateEmail(AccountValidationRequest request)
        {
            var profile = await Mvx.IoCProvider.Resolve<IAccountMediator>().GetProfileAsync(true);
            // A null profile and a null or false EmailValid both count as invalid, since only an
            // exact true passes.
            var success = profile?.EmailValid == true;
            // ErrorMessage stays null on success.
            return new ValidationApiResult(success, success ? null : ValidationResources.Email_Error_IsInvalid);
        }
    }

    public sealed class ValidationApiResult
    {
        public ValidationApiResult(bool success, string errorMessage)
        {
            Success = success;
            ErrorMessage = errorMessage;
        }

        public bool Success { get; }

        public string ErrorMessage { get; }
    }
}
