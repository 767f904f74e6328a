/*
 * Supplies the request helpers the services share: URL building, JSON bodies and replies, timing
 * of each call, and mapping of error statuses to typed exceptions. MakeRequestMonitoredAsync times
 * a request, and IsResponseValidAsync wraps HandleErrorResponse's exception for a failing reply in
 * a ResponseValidation. DeserializeResponse reads a reply body as JSON. Sign-in replies go through
 * GetLoginResponseAndSetAccumulatedCookies, which saves any tokens and authorizes the shared
 * client.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PrisaLix.Mobile.Api.Constants;
using PrisaLix.Mobile.Api.Exceptions;
using PrisaLix.Mobile.Api.Models.AuditInfo;
using PrisaLix.Mobile.Api.Models.Response.Authorization;
using PrisaLix.Mobile.Api.Models.Services;
using MvvmCross.Logging;

namespace PrisaLix.Mobile.Api.Services
{
    /// <summary>
    /// The request plumbing the services share: every call goes through ApiClient, the one shared
    /// client, to URLs built from the API base address (ApiEvnConfigHelper.BaseURL).
    /// </summary>
    public partial class BaseService
    {
        /// <summary>
        /// HttpClient and _httpClient are two names for the same ApiClient, so state set through
        /// one, such as authorization, shows through the other.
        /// </summary>
        protected IHttpClient HttpClient => ApiClient;
        protected IHttpClient _httpClient => ApiClient;
        /// <summary>
        /// Both URLs read BaseURL again on each access, so a changed environment variable is picked
        /// up on the next call.
        /// </summary>
        protected string ProductionBaseUrl => ApiEvnConfigHelper.BaseURL;
        protected string ApiBackendUrl => ApiEvnConfigHelper.BaseURL;
        protected ConfigurationDataService ConfigurationDataService => MessagingCenter.ConfigurationDataService;

        protected static class Constants
        {
            public const string LoginPath = "/Login";
            public const string UpdateDevicePath = "/UpdateDevice";
            public const string ChangePasswordPath = "/ChangePassword";
            public const string MfaEnrollPath = "/MfaEnroll";
            public const string MfaVerifyPath = "/MfaVerify";
            public const string LETokenPath = "/LEToken";
            public const string POBMessage = "/POBMessage";
            public const string POBHeader = "bannerMessages";
            public const string LegalDocumentsApi = "/LegalDocuments";
        }

        /// <summary>
        /// What a monitored call throws when it got no response at all.
        /// </summary>
        protected static class Exceptions
        {
            /// <summary>
            /// Each getter builds a new NullResponseException on every read, so no thrown instance
            /// is shared between calls.
            /// </summary>
            public static Exception LoginException => new NullResponseException();
            public static Exception UpdateDeviceException => new NullResponseException();
            public static Exception PasswordChangeException => new NullResponseException();
            public static Exception MfaEnrollExceptionGenericException => new NullResponseException();
            public static Exception MfaVerifyExceptionGenericException => new NullResponseException();
            public static Exception LETokenException => new NullResponseException();
            public static Exception BannerMessagesException => new NullResponseException();
            public static Exception GetLegalDocumentsException => new NullResponseException();
        }

        /// <summary>
        /// path must start with a slash because BaseURL has its trailing slash trimmed;
        /// BuildUrl("/Login") appends straight to the base.
        /// </summary>
        protected string BuildUrl(string path) => ApiEvnConfigHelper.BaseURL + path;

        /// <summary>
        /// Serializes with JsonWritingSerializerSettings, while JsonContentHelper.GetContent fixes
        /// NullValueHandling.Ignore instead.
        /// </summary>
        protected HttpContent CreateSerializedHttpContent(object value) =>
            new StringContent(JsonConvert.SerializeObject(value, JsonWritingSerializerSettings), Encoding.UTF8, ApiConstants.JSON_FORMAT);

        /// <summary>
        /// Reads the whole body as text and parses it with JsonReadingSerializerSettings; malformed
        /// JSON throws here, unlike TryDeserialize.
        /// </summary>
        protected async Task<T> DeserializeResponse<T>(HttpResponseMessage httpResponse) =>
            JsonConvert.DeserializeObject<T>(await httpResponse.Content.ReadAsStringAsync(), JsonReadingSerializerSettings);

        /// <summary>
        /// An async method can't have out parameters, so the audit record is created synchronously
        /// here and filled in by the inner async function when the reply arrives.
        /// </summary>
        protected Task<HttpResponseMessage> MakeRequestMonitoredAsync(Func<Task<HttpResponseMessage>> request, out AuditInfoBase auditInfo)
        {
            // The start time is taken when this method is called, before the request delegate
            // runs.
            var audit = auditInfo = new AuditInfoBase { StartTime = DateTimeOffset.Now };

            async Task<HttpResponseMessage> MonitorAsync()
            {
                // If the request throws, EndTime and StatusCode stay unset and nothing is logged;
                // the exception reaches the caller through the returned task.
                var response = await request();
                audit.EndTime = DateTimeOffset.Now;
                // The null-conditional reads keep a null response from throwing; the audit then
                // holds a null URI and status.
                audit.RequestUri = response?.RequestMessage?.RequestUri?.ToString();
                audit.StatusCode = (int?)response?.StatusCode;
                // For example, a 200 arriving 250 ms after the start logs "… responded 200 in
                // 250ms".
                Log.Debug($"{audit.RequestUri} responded {audit.StatusCode} in {(audit.EndTime - audit.StartTime)?.TotalMilliseconds}ms");
                return response;
            }

            return MonitorAsync();
        }

        /// <summary>
        /// A success status (200–299) gives no error and leaves the body unread; otherwise
        /// HandleErrorResponse reads it to build the exception.
        /// </summary>
        protected async Task<ResponseValidation> IsResponseValidAsync(HttpResponseMessage httpResponse, CancellationToken cancellationToken) =>
            new ResponseValidation(httpResponse.IsSuccessStatusCode ? null : await HandleErrorResponse(httpResponse));

        /// <summary>
        /// The exception for an error status: 400, 401, 403, 404, 429, 500 and 503 have their own
        /// type, carrying the error body when it reads as one; any other status is an APIException.
        /// </summary>
        protected async Task<APIException> HandleErrorResponse(HttpResponseMessage httpResponse)
        {
            // The body is read once and reused for every parse attempt; null content counts as no
            // body.
            var body = httpResponse.Content == null ? null : await httpResponse.Content.ReadAsStringAsync();
            // Null when the body is blank or fails to parse, which selects the raw-body
            // constructors below.
            var error = TryDeserialize<ApiResponseError>(body);

            switch ((int)httpResponse.StatusCode)
            {
                case 400:
                    // Only 400 parses the body a second time, as ModelValidationResponseError;
                    // that second parse can give null on its own.
                    return error != null ? new BadRequestException(error, TryDeserialize<ModelValidationResponseError>(body)) : new BadRequestException(body);
                case 401:
                    return error != null ? new UnauthorizedException(error) : new UnauthorizedException(body);
                case 403:
                    return error != null ? new ForbiddenException(error) : new ForbiddenException(body);
                case 404:
                    return error != null ? new NotFoundException(error) : new NotFoundException(body);
                case 429:
                    return error != null ? new TooManyRequestsException(error) : new TooManyRequestsException(body);
                case 500:
                    return error != null ? new InternalServerErrorException(error) : new InternalServerErrorException(body);
                case 503:
                    return error != null ? new ServiceUnavailableException(error) : new ServiceUnavailableException(body);
                default:
                    // Any other status, such as 409 or 502, keeps its own code in a generic
                    // APIException.
                    return error != null ? new APIException(httpResponse.StatusCode, error) : new APIException(httpResponse.StatusCode, body);
            }
        }

        /// <summary>
        /// Blank text or a JsonException gives null instead of throwing, telling
        /// HandleErrorResponse to fall back to the raw body.
        /// </summary>
        private static T TryDeserialize<T>(string body) where T : class
        {
            try
            {
                return string.IsNullOrWhiteSpace(body) ? null : JsonConvert.DeserializeObject<T>(body, JsonReadingSerializerSettings);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        /// <summary>
        /// True only for 401; 403 and every other status give false.
        /// </summary>
        protected bool IsUnauthorized(HttpResponseMessage httpResponse) => httpResponse.StatusCode == System.Net.HttpStatusCode.Unauthorized;

        /// <summary>
        /// Reads a sign-in reply. The shared handler keeps the cookies it set; its tokens, when it
        /// carries them, are saved and put on the client for the calls that follow.
        /// </summary>
        protected async Task<LoginResponse> GetLoginResponseAndSetAccumulatedCookies(string requestUrl, HttpResponseMessage httpResponse, string emailAddress = null)
        {
            // Malformed JSON throws here; a JSON null gives a null loginResponse, which the
            // null-conditionals below carry through to the return.
            var loginResponse = await DeserializeResponse<LoginResponse>(httpResponse);
            var authToken = loginResponse?.OktaData?.AuthorizeToken;

            // Logs the sign-in status with the email at trace level; emailAddress is null for MFA
            // replies.
            Log.Trace($"{requestUrl} answered {loginResponse?.OktaData?.Status} for {emailAddress}");
            // A reply without an access token leaves the saved tokens and the client's
            // authorization unchanged.
            if (!string.IsNullOrEmpty(authToken?.AccessToken))
            {
                // The token is stamped in UTC Unix seconds before saving, so the saved record
                // carries the time it was received.
                authToken.TokenTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                SaveTokens(authToken, loginResponse.MyAccountData?.ClaimsToken);
                // The tokens are saved first, then the shared client is authorized.
                AddAuthorizationToClient();
            }

            return loginResponse;
        }

        /// <summary>
        /// MFA replies share the sign-in handling; no email is passed, so the trace line shows
        /// none.
        /// </summary>
        protected Task<LoginResponse> GetMFAResponseAndSetAccumulatedCookies(string requestUrl, HttpResponseMessage httpResponse) =>
            GetLoginResponseAndSetAccumulatedCookies(requestUrl, httpResponse);
    }

    public static class FormsAuthorizeUrls
    {
        /// <summary>
        /// Relative path, starting with a slash like the other paths here.
        /// </summary>
        public const string RefreshTokenUrl = "/RefreshToken";
    }

    /// <summary>
    /// The outcome of a response check: TryGetError gives the exception for an error status.
    /// </summary>
    public sealed class ResponseValidation
    {
        /// <summary>
        /// Null means the reply was valid.
        /// </summary>
        private readonly Exception _error;

        public ResponseValidation(Exception error) => _error = error;

        /// <summary>
        /// Returns true with the exception when the reply failed, and false with null when it
        /// succeeded.
        /// </summary>
        public bool TryGetError(out Exception error)
        {
            error = _error;
            return error != null;
        }
    }
}
