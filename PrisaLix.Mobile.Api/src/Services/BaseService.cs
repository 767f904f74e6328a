/*
 * Sends GET, POST and stream requests for the API services through a Polly retry policy, turns
 * failed responses into typed exceptions, and keeps the session's tokens in Xamarin.Essentials
 * Preferences and the user store. Every request overload funnels into the delegate-based
 * TryMakeHttpRequestWithRetryPolicyAsync. When an attempt on an authorized call fails with an
 * AuthenticationException, that method refreshes the access token, saves it through SaveTokens and
 * puts it back on the shared client before the next attempt. The status-code checks pick an
 * exception from the response status, then either throw it or pass it to a handler the caller
 * supplies.
 */
using PrisaLix.Mobile.Api.Constants;
using PrisaLix.Mobile.Api.Exceptions;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Models.Response.Authorization;
using PrisaLix.Mobile.Api.Stores;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Polly;
using System;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Timers;
using System.IO;
using System.Xml.Serialization;
using System.Linq;
using System.Threading;
using MvvmCross.Logging;
using MvvmCross;
using Xamarin.Essentials;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("PrisaLix.Mobile.Api.AutomatedTests")]

namespace PrisaLix.Mobile.Api.Services
{
    public partial class BaseService
    {
        /// <summary>
        /// Used when parsing response bodies: members missing from the JSON get their declared
        /// default (Populate), and JSON nulls leave the property as it was.
        /// </summary>
        protected static readonly JsonSerializerSettings JsonReadingSerializerSettings;
        /// <summary>
        /// Used when writing request bodies: properties that are null or equal to their default are
        /// left out, so the payload carries only values that were set.
        /// </summary>
        protected static readonly JsonSerializerSettings JsonWritingSerializerSettings;

        private System.Timers.Timer _refreshTokenTimer;

        protected readonly IHttpClient ApiClient;
        protected readonly IMvxLog Log;

        /// <summary>
        /// Fixed wait in milliseconds before every retry, not a growing backoff; three retries add
        /// 6000 ms of waiting on top of the attempts themselves.
        /// </summary>
        protected int RetryDelay => 2000;

        static BaseService()
        {
            // Both settings pin the culture to en-US, so numbers and dates parse and format the
            // same whatever the device locale is.
            JsonReadingSerializerSettings = new JsonSerializerSettings
            {
                Culture = new CultureInfo("en-US"),
                DefaultValueHandling = DefaultValueHandling.Populate,
                NullValueHandling = NullValueHandling.Ignore,
                Formatting = Formatting.None,
                ContractResolver = new DefaultContractResolver()
            };

            JsonWritingSerializerSettings = new JsonSerializerSettings
            {
                Culture = new CultureInfo("en-US"),
                DefaultValueHandling = DefaultValueHandling.Ignore,
                NullValueHandling = NullValueHandling.Ignore,
                Formatting = Formatting.None,
                ContractResolver = new DefaultContractResolver()
            };
        }

        protected BaseService(IHttpClient httpClient, IMvxLogProvider logProvider)
        {
            ApiClient = httpClient;
            // The logger is created for the runtime type, so log entries carry the derived
            // service's name rather than BaseService.
            Log = logProvider.GetLogFor(GetType());
        }

        public void SaveTokens(AuthorizeToken authToken, string claimsToken = null)
        {
            // The expiry is TokenTime + ExpiresIn in Unix seconds: TokenTime 1000 and ExpiresIn
            // 3600 give 4600 seconds after the epoch, stored as a round-trip ("o") string.
            Preferences.Set(PreferenceKeys.TokenExpiresDate, GetAccessTokenExpirationTime(authToken));
            Preferences.Set(PreferenceKeys.AccessToken, authToken.AccessToken);
            // This runs before UserStore.SaveTokens because that call reads the claims token back
            // from Preferences, so it gets the new value when one was given.
            SaveClaimsToken(claimsToken);
            // Without a new claims token, the value read back is the one saved earlier, or null if
            // none was ever saved.
            UserStore.SaveTokens(authToken, DateTimeOffset.FromUnixTimeSeconds(authToken.TokenTime + authToken.ExpiresIn).UtcDateTime, Preferences.Get(PreferenceKeys.ClaimsToken, null));

            // A token response without a refresh token leaves the stored one in place, so later
            // refreshes can still use it.
            if (authToken.RefreshToken != null)
            {
                Preferences.Set(PreferenceKeys.RefreshToken, authToken.RefreshToken);
            }
        }

        public void SaveClaimsToken(string claimsToken)
        {
            // Null or empty input is ignored, which keeps any claims token saved earlier instead
            // of erasing it.
            if (!string.IsNullOrEmpty(claimsToken))
            {
                Preferences.Set(PreferenceKeys.ClaimsToken, claimsToken);
            }
        }

        public void AddAuthorizationToClient()
        {
            // Gets null when no access token has been saved, for example after ClearTokens.
            ApiClient.SetAccessToken(Preferences.Get(PreferenceKeys.AccessToken, null));
        }

        public void ClearTokens()
        {
            // Only the keys SaveTokens writes: the device's own settings (biometric sign-in, the
            // device id, onboarding) outlive the session.
            foreach (var key in new[] { PreferenceKeys.AccessToken, PreferenceKeys.RefreshToken, PreferenceKeys.ClaimsToken, PreferenceKeys.TokenExpiresDate })
            {
                Preferences.Remove(key);
            }
            // Then the session store; the client sends neither token from now on.
            UserStore.ClearAll();
            ApiClient.RemoveAuthorization();
            ApiClient.SetNewClaimsToken();
            _refreshTokenTimer?.Dispose();
        }

        private void HandleNullResponse(HttpResponseMessage httpResponse, Action nullResponseHandler = null, [System.Runtime.CompilerServices.CallerMemberName] string callerName = null)
        {
            // The response is only logged at trace level; the optional handler is how a caller
            // reacts to the empty result.
            Log.Trace($"{callerName}: {httpResponse.RequestMessage.Method} as {httpResponse.RequestMessage.RequestUri} responded {httpResponse.StatusCode}");

            nullResponseHandler?.Invoke();
        }

        private void _refreshTokenTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// Reads the whole response body as text for error messages; a read failure is logged and
        /// rethrown as an InvalidOperationException carrying the original exception.
        /// </summary>
        private async Task<string> GetErrorBodyFromResponseAsync(HttpResponseMessage httpResponse, [System.Runtime.CompilerServices.CallerMemberName] string callerName = null)
        {
            string responseBody = string.Empty;

            try
            {
                responseBody = await httpResponse.Content.ReadAsStringAsync();
            }
            catch (Exception e)
            {
                var exceptionMessage = $"Exception while retrieving response error content from response. Http response is: {httpResponse.ReasonPhrase}";
                Log.Error(e, $"{callerName}: {exceptionMessage} with exception type {e.GetType()}");
                e.MarkProcessed();
                // Callers such as GetUnknownErrorResponse do not catch this, so a body that cannot
                // be read replaces the exception the status code would have produced.
                throw new InvalidOperationException(exceptionMessage, e);
            }

            return responseBody;
        }

        internal async Task<HttpResponseMessage> TryMakeHttpRequestWithRetryPolicyAsync(string requestUri, bool addAuthorization, CancellationToken cancellationToken = default)
        {
            // GET through the retry policy. The cancellation token reaches only the HTTP call; the
            // policy's waits between attempts do not observe it.
            return await TryMakeHttpRequestWithRetryPolicyAsync(
                                    async () => await ApiClient.GetAsync(requestUri, cancellationToken),
                                    requestUri,
                                    addAuthorization);
        }

        internal async Task<Stream> TryMakeStreamRequestWithRetryPolicyAsync(string requestUri, bool addAuthorization)
        {
            // Takes no cancellation token; the stream is read from the response only on a success
            // status.
            var httpResponse = await TryMakeHttpRequestWithRetryPolicyAsync(async () => await ApiClient.GetStreamAsync(requestUri), requestUri, addAuthorization);

            if (httpResponse.IsSuccessStatusCode)
            {
                return await httpResponse.Content.ReadAsStreamAsync();
            }

            // The error body read is started here, and its unawaited task is handed to the
            // exception along with the response.
            throw new HandledHttpRequestException(
                httpResponse,
                $"Exception while attempting to make HTTP stream request for {requestUri}", GetErrorBodyFromResponseAsync(httpResponse));
        }

        internal async Task<HttpResponseMessage> TryMakeHttpRequestWithRetryPolicyAsync(string requestUri, HttpContent content, bool addAuthorization, CancellationToken cancellationToken = default)
        {
            // POST through the retry policy; like the GET overload, only the HTTP call sees the
            // cancellation token.
            return await TryMakeHttpRequestWithRetryPolicyAsync(async () => await ApiClient.PostAsync(requestUri, content, cancellationToken), requestUri, addAuthorization);
        }

        internal async Task<RefreshTokenResponse> RefreshAccessTokenAsync(CancellationToken cancellationToken = default)
        {
            // The refresh URL is the client's base address followed by the refresh path.
            string requestUrl = $"{ApiClient.BaseRequestUri}{FormsAuthorizeUrls.RefreshTokenUrl}";

            // addAuthorization is false, so an AuthenticationException during the refresh is
            // retried plainly and does not start a second refresh from inside the retry callback.
            var httpResponse = await TryMakeHttpRequestWithRetryPolicyAsync(
                async () => await ApiClient.GetAsync(
                    requestUrl,
                    cancellationToken),
                requestUrl,
                false);

            if (httpResponse.IsSuccessStatusCode)
            {
                return await DeserializeResponse<RefreshTokenResponse>(httpResponse);
            }

            // A non-success status is thrown without the response body, unlike the stream request.
            throw new HandledHttpRequestException(
                httpResponse,
                $"Exception while attempting to make HTTP request for {requestUrl}");
        }

        /// <summary>
        /// Picks an exception from the status code. The three error statuses and timeouts follow
        /// HandleInvalidResponse: thrown without a handler, logged and passed to it otherwise.
        /// </summary>
        private async Task CheckForErrorResponseAsync(HttpResponseMessage httpResponse, [System.Runtime.CompilerServices.CallerMemberName] string callerName = null, Action<Exception> invalidResponseHandler = null)
        {
            Exception unhandledException = null;

            switch (httpResponse.StatusCode)
            {
                // 500, 400 and 417 are all read as an OperationErrorResponse body and become an
                // UnknownErrorException.
                case System.Net.HttpStatusCode.InternalServerError:
                case System.Net.HttpStatusCode.BadRequest:
                case System.Net.HttpStatusCode.ExpectationFailed:
                    unhandledException = await GetUnknownErrorResponse(httpResponse, callerName);
                    HandleInvalidResponse(unhandledException, callerName, invalidResponseHandler);
                    break;
                case System.Net.HttpStatusCode.RequestTimeout:
                    unhandledException = await GetServerTimeoutResponse(httpResponse, callerName);
                    Log.Warn($"{callerName}: {httpResponse.RequestMessage.Method} as {httpResponse.RequestMessage.RequestUri} responded {httpResponse.StatusCode}");
                    HandleInvalidResponse(unhandledException, callerName, invalidResponseHandler);
                    break;
                // Any other status is passed straight to the handler without logging; with no
                // handler, this branch returns normally and throws nothing.
                default:
                    unhandledException = new HandledHttpRequestException(
                        httpResponse,
                        $"{callerName}: {httpResponse.RequestMessage.Method} as {httpResponse.RequestMessage.RequestUri} responded with an unknown status code {httpResponse.StatusCode}", GetErrorBodyFromResponseAsync(httpResponse));
                    invalidResponseHandler?.Invoke(unhandledException);
                    break;
            }
        }

        /// <summary>
        /// Every branch, including unknown statuses, ends in HandleInvalidResponse. Without a
        /// handler all of them throw; with one, its return value becomes this method's result.
        /// </summary>
        private async Task<TResponse> CheckForErrorResponseAsync<TResponse>(HttpResponseMessage httpResponse, [System.Runtime.CompilerServices.CallerMemberName] string callerName = null, Func<Exception, TResponse> invalidResponseHandler = null)
        {
            Exception unhandledException = null;

            switch (httpResponse.StatusCode)
            {
                case System.Net.HttpStatusCode.InternalServerError:
                case System.Net.HttpStatusCode.BadRequest:
                case System.Net.HttpStatusCode.ExpectationFailed:
                    unhandledException = await GetUnknownErrorResponse(httpResponse, callerName);
                    return HandleInvalidResponse(unhandledException, callerName, invalidResponseHandler);
                case System.Net.HttpStatusCode.RequestTimeout:
                    unhandledException = await GetServerTimeoutResponse(httpResponse, callerName);
                    Log.Warn($"{callerName}: {httpResponse.RequestMessage.Method} as {httpResponse.RequestMessage.RequestUri} responded {httpResponse.StatusCode}");
                    return HandleInvalidResponse(unhandledException, callerName, invalidResponseHandler);
                default:
                    unhandledException = new HandledHttpRequestException(
                        httpResponse,
                        $"{callerName}: {httpResponse.RequestMessage.Method} as {httpResponse.RequestMessage.RequestUri} responded with an unknown status code {httpResponse.StatusCode}", GetErrorBodyFromResponseAsync(httpResponse));
                    return HandleInvalidResponse(unhandledException, callerName, invalidResponseHandler);
            }
        }

        /// <summary>
        /// Throwing is the default; a handler turns the failure into a logged call instead, so the
        /// caller decides whether to continue.
        /// </summary>
        private void HandleInvalidResponse(Exception unhandledException, string callerName = null, Action<Exception> invalidResponseHandler = null)
        {
            if (invalidResponseHandler == null)
            {
                throw unhandledException;
            }
            else
            {
                Log.Error(unhandledException, callerName);
                invalidResponseHandler.Invoke(unhandledException);
            }
        }

        /// <summary>
        /// Same rule as the Action version, but the handler's return value is passed back as the
        /// result.
        /// </summary>
        private TResponse HandleInvalidResponse<TResponse>(Exception unhandledException, string callerName = null, Func<Exception, TResponse> invalidResponseHandler = null)
        {
            if (invalidResponseHandler == null)
            {
                throw unhandledException;
            }
            else
            {
                Log.Error(unhandledException, callerName);
                return invalidResponseHandler.Invoke(unhandledException);
            }
        }

        /// <summary>
        /// Builds the exception from the server's OperationErrorResponse; a body that is not valid
        /// JSON still yields an UnknownErrorException, carrying the raw text.
        /// </summary>
        private async Task<UnknownErrorException> GetUnknownErrorResponse(HttpResponseMessage httpResponse, [System.Runtime.CompilerServices.CallerMemberName] string callerName = null)
        {
            var errorBody = await GetErrorBodyFromResponseAsync(httpResponse, callerName);
            try
            {
                var error = JsonConvert.DeserializeObject<OperationErrorResponse>(errorBody, JsonReadingSerializerSettings);
                return new UnknownErrorException(error);
            }
            catch (JsonException e)
            {
                // The raw body goes into the message, so the log shows what the server sent even
                // when it could not be parsed.
                return new UnknownErrorException($"Error occured while retrieving error from status code {httpResponse.StatusCode} and response body {errorBody}", e);
            }
        }

        private async Task<ServerTimeoutException> GetServerTimeoutResponse(HttpResponseMessage httpResponse, [System.Runtime.CompilerServices.CallerMemberName] string callerName = null)
        {
            // Same parsing as GetUnknownErrorResponse, but wrapped in a ServerTimeoutException
            // that also names the status code.
            var errorBody = await GetErrorBodyFromResponseAsync(httpResponse, callerName);
            try
            {
                var error = JsonConvert.DeserializeObject<OperationErrorResponse>(errorBody, JsonReadingSerializerSettings);
                return new ServerTimeoutException($"Error occured while retrieving error from status code {httpResponse.StatusCode}.", error);
            }
            catch (JsonException e)
            {
                return new ServerTimeoutException($"Error occured while retrieving error from status code {httpResponse.StatusCode} and response body {errorBody}", e);
            }
        }

        /// <summary>
        /// Only thrown exceptions are retried. A response with an error status is returned
        /// unchanged after the first attempt, and callers inspect it themselves.
        /// </summary>
        internal async Task<HttpResponseMessage> TryMakeHttpRequestWithRetryPolicyAsync(Func<Task<HttpResponseMessage>> httpFuncAsync, string requestUri, bool addAuthorization)
        {
            var response = await Policy
                .Handle<HttpRequestException>()
                .Or<System.Security.Authentication.AuthenticationException>()
                .Or<TimeoutException>()
                .WaitAndRetryAsync(3,
                    retryAttempt => TimeSpan.FromMilliseconds(RetryDelay),
                    async (exception, totalElapsedTime) =>
                    {
                        Log.Debug($"Exception {exception.GetType().Name} while attempting to send request for {requestUri}");

                        // The token is refreshed only for calls that send authorization; other
                        // calls just retry after the same AuthenticationException.
                        if (exception is System.Security.Authentication.AuthenticationException && addAuthorization)
                        {
                            // The refreshed token is saved and put on the client, so the
                            // retried call carries it.
                            var refreshedToken = await RefreshAccessTokenAsync();
                            // The refresh response's TokenTime is set to now because SaveTokens
                            // derives the expiry as TokenTime + ExpiresIn.
                            refreshedToken.TokenTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                            SaveTokens(refreshedToken, refreshedToken.NewClaimsToken);
                            AddAuthorizationToClient();
                        }
                    })
                .ExecuteAsync(async () =>
                {
                    Log.Debug($"HttpRequest for {requestUri}.");
                    // The delegate is invoked anew on every attempt, so each retry sends a fresh
                    // request with the client's current authorization.
                    return await httpFuncAsync.Invoke();
                });

            return response;
        }

        /// <summary>
        /// Returns the expiry as an ISO 8601 round-trip string in UTC, e.g. TokenTime 1000 with
        /// ExpiresIn 60 gives the instant 1060 seconds after the Unix epoch.
        /// </summary>
        private string GetAccessTokenExpirationTime(AuthorizeToken authToken)
        {
            var unixOffset = authToken.TokenTime + authToken.ExpiresIn;
            return DateTimeOffset.FromUnixTimeSeconds(unixOffset).ToString("o");
        }
    }
}
