/*
 * Sends the app's HTTP calls through one HttpClient shared by every instance, and keeps the
 * identifying values in that client's default headers. The constructor fills in the platform,
 * domain and Accept values and fresh correlation and transaction ids. The token methods add the
 * bearer and claims headers. Ids are generated into UserStore and TransactionStore first and then
 * copied into the headers. ApiHttpClient is the concrete client on the configured API base
 * address.
 */
using System;
using FFImageLoading.Config;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Logging;
using PrisaLix.Mobile.Api.Constants;
using PrisaLix.Mobile.Api.Extensions;
using PrisaLix.Mobile.Api.Stores;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Api.Services
{
    public class BaseHttpClient : IHttpClient
    {
        /// <summary>
        /// Static, so every instance and every header change on it is shared; the first constructor
        /// call creates it and later calls reuse it.
        /// </summary>
        private static HttpClient _httpClient;
        private Uri _baseContentAddress;
        private Uri _baseAddress;

        public FFImageLoading.Config.Configuration ImageServiceConfiguration { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// These are the shared client's DefaultRequestHeaders, so each setter below changes the
        /// headers of every later request from any instance.
        /// </summary>
        public HttpRequestHeaders RequestHeaders { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public string PlatformClientId { [MethodImpl(MethodImplOptions.NoInlining)] set => RequestHeaders.Set(ApiConstants.HEADER_CLIENT_ID_KEY, value); }
        public string Domain { [MethodImpl(MethodImplOptions.NoInlining)] set => RequestHeaders.Set(ApiConstants.HEADER_DOMAIN_KEY, value); }
        public string CorrelationId { [MethodImpl(MethodImplOptions.NoInlining)] set => RequestHeaders.Set(ApiConstants.HEADER_CORRELATION_ID, value); }
        public string TransactionId { [MethodImpl(MethodImplOptions.NoInlining)] set => RequestHeaders.Set(ApiConstants.HEADER_TRANSACTION_ID, value); }
        public string UserAgent { [MethodImpl(MethodImplOptions.NoInlining)] set => RequestHeaders.Set(ApiConstants.HEADER_USER_AGENT_KEY, value); }
        public string AcceptHeaders { [MethodImpl(MethodImplOptions.NoInlining)] set => RequestHeaders.Set("Accept", value); }
        /// <summary>
        /// Read only by BaseRequestUri; the HttpClient itself gets no BaseAddress, so the URIs
        /// handed to the send methods are used exactly as given.
        /// </summary>
        public Uri BaseAddress { [MethodImpl(MethodImplOptions.NoInlining)] set => _baseAddress = value; }
        public Uri BaseContentAddress { [MethodImpl(MethodImplOptions.NoInlining)] set => _baseContentAddress = value; }
        protected readonly IMvxLog Log;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseHttpClient(string baseAddress, string baseContentAddress)
        {
            // The ApiConstants timeout applies to every request on the shared client, image
            // downloads included.
            _httpClient = _httpClient ?? new HttpClient(new Services.NativeMessageHandler()) { Timeout = ApiConstants.SOCKET_TIMEOUT };
            // Must be assigned before the setters that follow, because they all write through
            // RequestHeaders.
            RequestHeaders = _httpClient.DefaultRequestHeaders;
            // Images loaded with this configuration go through the same client and so carry the
            // same default headers.
            ImageServiceConfiguration = new Configuration { HttpClient = _httpClient };
            BaseAddress = new Uri(baseAddress);
            BaseContentAddress = new Uri(baseContentAddress);
            // Each new instance writes these values and new ids over the shared headers again, but
            // leaves any Authorization or claims header set earlier in place.
            PlatformClientId = ApiConstants.HEADER_CLIENT_ID_IOS;
            Domain = ApiConstants.EXTRANET;
            AcceptHeaders = ApiConstants.JSON_FORMAT;
            SetNewCorrelationId();
            SetNewTransactionId();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddAuthorization(string apiToken) => RequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", apiToken);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveAuthorization() => RequestHeaders.Authorization = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetNewCorrelationId()
        {
            // The id is stored in UserStore first and then copied to the header, so the two hold
            // the same value until one of them is changed on its own.
            UserStore.SetNewCorrelationId();
            CorrelationId = UserStore.CorrelationId.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetNewClaimsToken()
        {
            // The claims token saved at sign-in (or by a later account link) goes out with every
            // call; without one the header is left off.
            var claimsToken = Preferences.Get(PreferenceKeys.ClaimsToken, null);
            // Removed first because Add appends, so repeated calls would otherwise send several
            // claims values; the value comes from Preferences, not from UserStore.ClaimsToken.
            RequestHeaders.Remove(ApiConstants.HEADER_CLAIMS_TOKEN);
            if (!string.IsNullOrEmpty(claimsToken))
            {
                RequestHeaders.Add(ApiConstants.HEADER_CLAIMS_TOKEN, claimsToken);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetNewTransactionId()
        {
            // TransactionStore's static field and the header get the same new Guid; this runs only
            // from the constructor.
            TransactionStore.TransactionID = Guid.NewGuid();
            TransactionId = TransactionStore.TransactionID.ToString();
        }

        /// <summary>
        /// TrimEnd removes every trailing slash, including the one Uri adds after a bare host, so a
        /// path starting with '/' can be appended without doubling it.
        /// </summary>
        public string BaseRequestUri => _baseAddress.ToString().TrimEnd('/');

        /// <summary>
        /// The bearer token for the calls that follow, with the claims token saved beside it.
        /// </summary>
        public void SetAccessToken(string accessToken)
        {
            // Bearer first; the claims header is then rebuilt from what Preferences holds at this
            // moment.
            AddAuthorization(accessToken);
            SetNewClaimsToken();
        }

        public Task<HttpResponseMessage> GetAsync(string requestUri, CancellationToken cancellationToken = default) => _httpClient.GetAsync(requestUri, cancellationToken);

        /// <summary>
        /// ResponseHeadersRead completes once the headers arrive and leaves the body on the
        /// connection until the caller reads or disposes the response; this overload takes no
        /// cancellation token.
        /// </summary>
        public Task<HttpResponseMessage> GetStreamAsync(string requestUri) => _httpClient.GetAsync(requestUri, HttpCompletionOption.ResponseHeadersRead);

        public Task<HttpResponseMessage> PostAsync(string requestUri, HttpContent content, CancellationToken cancellationToken = default) => _httpClient.PostAsync(requestUri, content, cancellationToken);

        public Task<HttpResponseMessage> PatchAsync(string requestUri, HttpContent content, CancellationToken cancellationToken = default) => _httpClient.PatchAsync(requestUri, content, cancellationToken);

        public Task<HttpResponseMessage> DeleteAsync(string requestUri, CancellationToken cancellationToken = default) => _httpClient.DeleteAsync(requestUri, cancellationToken);

        public Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken = default) => _httpClient.SendAsync(request, cancellationToken);
    }

    /// <summary>
    /// The app's API client, on the API base address (ApiEvnConfigHelper.BaseURL).
    /// </summary>
    public sealed class ApiHttpClient : BaseHttpClient
    {
        /// <summary>
        /// Both the API and content addresses come from the same BaseURL.
        /// </summary>
        public ApiHttpClient() : base(ApiEvnConfigHelper.BaseURL, ApiEvnConfigHelper.BaseURL)
        {
        }
    }
}
