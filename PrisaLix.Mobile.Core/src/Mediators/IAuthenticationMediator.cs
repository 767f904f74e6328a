using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response.Authorization;

namespace PrisaLix.Mobile.Core.Mediators
{
    /// <summary>
    /// Interface for the authentication mediator. Mediators communicate between repositories and the ViewModel.
    /// 
    /// They can combine cached data from a database and join with a service call and return the data
    /// resolved for the ViewModel.
    /// </summary>
    public interface IAuthenticationMediator
    {
        /// <summary>
        /// Gets the asynchronous logout request
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task LogoutAsync();

        /// <summary>
        /// Gets the asynchronous login request
        /// </summary>
        /// <param name="emailAddress">The email address to use for the http request</param>
        /// <param name="password">The password to use for the http request</param>
        /// <param name="deviceToken">The device unique identifier</param>
        /// <param name="conversationId">Used for MFA conversations</param>
        /// <returns>The asynchronous API call</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<LoginResponse> LoginAsync(string emailAddress, string password, string deviceToken, string conversationId);

        /// <summary>
        /// Enrolls a multi-factor method during sign-in. It returns a LoginResponse, so a
        /// successful enrollment can move straight to the next login stage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<LoginResponse> MfaEnrollAsync(MfaEnrollRequest mfaEnrollRequest);

        /// <summary>
        /// Verifies the multi-factor code submitted by the user. A successful verification yields
        /// the LoginResponse that completes the sign-in begun by LoginAsync, so the same
        /// conversation should carry through both calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<LoginResponse> MfaVerifyAsync(MfaVerifyRequest mfaVerifyRequest);

        /// <summary>
        /// Asks the server to send the multi-factor code again. Nothing is returned, so the user
        /// simply waits for the new code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task MfaResendAsync(MfaRequest request);

        /// <summary>
        /// Tells the server whether to remember this device. It should run after sign-in succeeds,
        /// because it identifies the device being remembered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task UpdateDeviceAsync(bool rememberDevice);

        /// <summary>
        /// Confirms a registration that was left waiting for confirmation, if there is one.
        /// </summary>
        Task AttemptDeferredRegistrationConfirmationAsync(MvvmCross.Plugin.Messenger.IMvxMessenger messenger);
    }
}
