/*
 * Declares the sign-in calls: login, device update, password change, multi-factor enrollment and
 * verification, and the Loan Express token request, plus the keeping, attaching and clearing of
 * tokens. The token members return nothing and take no cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Models.Response.Authorization;

namespace PrisaLix.Mobile.Api.Services
{
    public interface IConnectionService
    {
        Task<LoginResponse> LoginAsync(string emailAddress, string password, string deviceToken, CancellationToken cancelationToken, string conversationId = null);
        Task UpdateDeviceAsync(UpdateDeviceRequest request, CancellationToken cancellationToken);
        Task PasswordChangeAsync(PasswordChangeRequest passwordChange, CancellationToken cancellationToken);
        Task<LoginResponse> MfaEnrollAsync(MfaEnrollRequest mfaEnrollRequest, CancellationToken cancelationToken);
        /// <summary>
        /// Takes the enrollment fields one by one instead of a request object; tryCount is a
        /// string, and conversationId may be left out, being null by default.
        /// </summary>
        Task<LoginResponse> MfaEnrollAsync(string email, string account, string phone, string carrier, string tryCount, CancellationToken cancelationToken, string conversationId = null);
        Task<LoginResponse> MfaVerifyAsync(MfaVerifyRequest mfaVerifyRequest, CancellationToken cancelationToken);
        /// <summary>
        /// Here rememberDevice is a bool while the date of birth and code are strings.
        /// </summary>
        Task<LoginResponse> MfaVerifyAsync(string dob, string mfaCode, string email, string account, bool rememberDevice, CancellationToken cancelationToken, string conversationId = null);
        Task<LETokenResponse> PostLoanExpressTokenAsync(LETokenRequest request, CancellationToken cancelationToken);
        /// <summary>
        /// claimsToken defaults to null, so the authorization token can be saved alone.
        /// </summary>
        void SaveTokens(AuthorizeToken authToken, string claimsToken = null);
        void AddAuthorizationToClient();
        void ClearTokens();
    }
}
