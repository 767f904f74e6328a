using System;
using MvvmCross.Logging;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.AuditInfo;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Models.Response.Authorization;
using Newtonsoft.Json;
using PrisaLix.Mobile.Api.Helpers;

namespace PrisaLix.Mobile.Api.Services
{
    /// <summary>
    /// Service class that is responsible of communicating with all Connection endpoints.
    /// </summary>
    public sealed class ConnectionService : BaseService, IConnectionService
    {
        public ConnectionService(IHttpClient httpClient, IMvxLogProvider logProvider) : base(httpClient, logProvider)
        {
        }

        /// <summary>
        /// Attempts to login using the provided email and password.
        /// </summary>
        /// <param name="emailAddress">Email Address.</param>
        /// <param name="password">Password.</param>
        /// <param name="deviceToken">Device Token.</param>
        /// <param name="cancelationToken">Cancelation Token.</param>
        /// <param name="conversationId">Conversation Id.</param>
        /// <returns>Task with the result of the login request.</returns>
        public async Task<LoginResponse> LoginAsync(string emailAddress,
                                                              string password,
                                                              string deviceToken,
                                                              CancellationToken cancelationToken,
                                                              string conversationId = null)
        {
            // The login body and URL are built once, before the monitored call, so the delegate
            // only sends the request and holds no other work.
            String requestUrl = this.BuildUrl(Constants.LoginPath);

            var requestContent = this.CreateSerializedHttpContent(new LoginRequest(emailAddress, password, deviceToken));

            AuditInfoBase auditInfoBase;
            // The audit record comes back through the out parameter and is not used after this
            // point; the call is still routed through the monitored wrapper so every request is
            // measured the same way.
            var httpResponse = await this.MakeRequestMonitoredAsync(async () =>
            {
                return await HttpClient.PostAsync(requestUrl, requestContent, cancelationToken);
            }, out auditInfoBase);

            Exception error = null;
            // A null response and a response flagged as invalid both fall through to the throw
            // below; the error from the validity check wins over the generic one.
            if (httpResponse != null && (await this.IsResponseValidAsync(httpResponse, cancelationToken)).TryGetError(out error) == false)
            {
                // The email address is passed on with the response so the session cookies gathered
                // during sign-in can be tied to this user.
                return await this.GetLoginResponseAndSetAccumulatedCookies(requestUrl, httpResponse, emailAddress);
            }
            // The generic login exception is used only when no specific error was reported, for
            // example when the response was null.
            throw error ?? Exceptions.LoginException;
        }

        /// <summary>
        /// Attempts to update the device token for the provided email.
        /// </summary>
        /// <param name="request">Update device request.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task with the result of the update device request.</returns>
        public async Task UpdateDeviceAsync(UpdateDeviceRequest request, CancellationToken cancellationToken)
        {
            var requestUrl = this.BuildUrl(Constants.UpdateDevicePath);
            var requestContent = this.CreateSerializedHttpContent(request);
            AuditInfoBase auditInfoBase;

            var httpResponse = await this.MakeRequestMonitoredAsync(async () =>
            {
                return await HttpClient.PostAsync(requestUrl, requestContent, cancellationToken);
            }, out auditInfoBase);

            Exception error = null;
            // A valid response carries nothing the caller needs, so success simply returns.
            if (httpResponse != null && (await this.IsResponseValidAsync(httpResponse, cancellationToken)).TryGetError(out error) == false)
            {
                return;
            }
            // Failure always throws, so callers can treat a completed task as a confirmed device
            // update.
            throw error ?? Exceptions.UpdateDeviceException;
        }

        /// <summary>
        /// Attempts to change the password for the provided email.
        /// </summary>
        /// <param name="passwordChange">Password Change request.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task with the result of the password change request.</returns>
        public async Task PasswordChangeAsync(PasswordChangeRequest passwordChange, CancellationToken cancellationToken)
        {
            var requestUrl = this.BuildUrl(Constants.ChangePasswordPath);

            var requestContent = this.CreateSerializedHttpContent(passwordChange);

            AuditInfoBase auditInfoBase;
            var httpResponse = await this.MakeRequestMonitoredAsync(async () =>
            {
                return await HttpClient.PostAsync(requestUrl, requestContent, cancellationToken);
            }, out auditInfoBase);

            Exception error = null;
            // A rejected change (a wrong current password) throws, so the caller can tell the user.
            if (httpResponse != null && (await this.IsResponseValidAsync(httpResponse, cancellationToken)).TryGetError(out error) == false)
            {
                return;
            }
            throw error ?? Exceptions.PasswordChangeException;
        }

        /// <summary>
        /// Attempts to enroll in MFA for the user.
        /// </summary>
        /// <param name="mfaEnrollRequest">Request details.</param>
        /// <param name="cancelationToken">Cancelation Token.</param>
        /// <returns>Task with the result of the password change request.</returns>
        public async Task<LoginResponse> MfaEnrollAsync(MfaEnrollRequest mfaEnrollRequest, CancellationToken cancelationToken)
        {
            String requestUrl = this.BuildUrl(Constants.MfaEnrollPath);
            var requestContent = this.CreateSerializedHttpContent(mfaEnrollRequest);

            AuditInfoBase auditInfoBase;

            var httpResponse = await this.MakeRequestMonitoredAsync(async () =>
            {
                return await HttpClient.PostAsync(requestUrl, requestContent, cancelationToken);
            }, out auditInfoBase);

            Exception error = null;
            // Enrolment uses the same validity rule as sign-in: a null or invalid response ends in
            // an exception.
            if (httpResponse != null && (await this.IsResponseValidAsync(httpResponse, cancelationToken)).TryGetError(out error) == false)
            {
                // Enrolment returns a LoginResponse, and its cookies are stored the same way as
                // after sign-in, so the session continues from here.
                return await this.GetMFAResponseAndSetAccumulatedCookies(requestUrl, httpResponse);
            }

            throw error ?? Exceptions.MfaEnrollExceptionGenericException;
        }

        /// <summary>
        /// Attempts to verify the user's MFA credentials.
        /// </summary>
        /// <param name="mfaVerifyRequest">Request details.</param>
        /// <param name="cancelationToken">Cancelation Token.</param>
        /// <returns>Task with the result of the password change request.</returns>
        public async Task<LoginResponse> MfaVerifyAsync(MfaVerifyRequest mfaVerifyRequest, CancellationToken cancelationToken)
        {
            String requestUrl = this.BuildUrl(Constants.MfaVerifyPath);
            var requestContent = this.CreateSerializedHttpContent(mfaVerifyRequest);

            AuditInfoBase auditInfoBase;

            var httpResponse = await this.MakeRequestMonitoredAsync(async () =>
            {
                return await HttpClient.PostAsync(requestUrl, requestContent, cancelationToken);
            }, out auditInfoBase);

            // Verification shares the enrolment flow; only the path and the fallback exception
            // differ.
            Exception error = null;
            if (httpResponse != null && (await this.IsResponseValidAsync(httpResponse, cancelationToken)).TryGetError(out error) == false)
            {
                return await this.GetMFAResponseAndSetAccumulatedCookies(requestUrl, httpResponse);
            }

            throw error ?? Exceptions.MfaVerifyExceptionGenericException;
        }

        /// <summary>
        /// Attempts to get required info for LoanEXPRESS caller
        /// </summary>
        /// <param name="request">Post request object to lool for phone number in</param>
        /// <param name="cancelationToken">Cancelation token</param>
        /// <returns>Task with token for LoanEXPRESS and webpage url to load</returns>
        public async Task<LETokenResponse> PostLoanExpressTokenAsync(LETokenRequest request, CancellationToken cancelationToken)
        {
            var requestUrl = this.BuildUrl(Constants.LETokenPath);
            var requestContent = this.CreateSerializedHttpContent(request);

            AuditInfoBase auditInfoBase;
            var httpResponse = await this.MakeRequestMonitoredAsync(async () =>
            {
                return await HttpClient.PostAsync(requestUrl, requestContent, cancelationToken);
            }, out auditInfoBase);
            Exception error = null;
            if (httpResponse != null && (await this.IsResponseValidAsync(httpResponse, cancelationToken)).TryGetError(out error) == false)
            {
                // The token and page address are read against the API backend URL; the true flag
                // is passed on to the conversion helper as given.
                return await httpResponse.ConvertTo<LETokenResponse>(this.ApiBackendUrl, true);
            }
            throw error ?? Exceptions.LETokenException;
        }

        #region: Overloads:
        #region: MfaEnroll
        /// <summary>
        /// Attempts to enroll in MFA for the user.
        /// </summary>
        /// <param name="email">Email.</param>
        /// <param name="account">Account.</param>
        /// <param name="phone">Phone.</param>
        /// <param name="carrier">Carrier.</param>
        /// <param name="tryCount">Try count.</param>
        /// <param name="conversationId">Conversation Id.</param>
        /// <param name="cancelationToken">Cancelation Token.</param>
        /// <returns>Task with the result of the password change request.</returns>
        public Task<LoginResponse> MfaEnrollAsync(string email, string account, string phone, string carrier, string tryCount, CancellationToken cancelationToken, string conversationId = null)
        {
            // The conversation id is accepted for signature parity but is not forwarded, because
            // the request-object overload takes no such value.
            MfaEnrollRequest mfaEnrollRequest = new MfaEnrollRequest(email, account, phone, carrier, tryCount);
            return this.MfaEnrollAsync(mfaEnrollRequest, cancelationToken);
        }
        #endregion

        #region: MfaVerify
        /// <summary>
        /// Attempts to verify the user's MFA credentials.
        /// </summary>
        /// <param name="dob">Dob.</param>
        /// <param name="mfaCode">Mfa code.</param>
        /// <param name="email">Email.</param>
        /// <param name="account">Account.</param>
        /// <param name="rememberDevice">Remember device.</param>
        /// <param name="conversationId">Conversation Id.</param>
        /// <param name="cancelationToken">Cancelation Token.</param>
        /// <returns>Task with the result of the password change request.</returns>
        public Task<LoginResponse> MfaVerifyAsync(string dob, string mfaCode, string email, string account, bool rememberDevice, CancellationToken cancelationToken, string conversationId = null)
        {
            // As with enrolment, the conversation id is dropped and only the five verification
            // fields reach the request body.
            MfaVerifyRequest mfaVerifyRequest = new MfaVerifyRequest(dob, mfaCode, email, account, rememberDevice);

            return this.MfaVerifyAsync(mfaVerifyRequest, cancelationToken);
        }
        #endregion
        #endregion
    }
}
