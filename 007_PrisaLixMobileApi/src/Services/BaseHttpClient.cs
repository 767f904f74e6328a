using System;
using FFImageLoading.Config;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using Polly;
using MvvmCross.Logging;

namespace PrisaLix.Mobile.Api.Services
{
    public class BaseHttpClient : IHttpClient
    {
        /// <summary>
        /// Static, so one HttpClient is shared by every BaseHttpClient instance and its default
        /// headers apply to all of them.
        /// </summary>
        private static HttpClient _httpClient;
        private Uri _baseContentAddress;

        public FFImageLoading.Config.Configuration ImageServiceConfiguration { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// Get-only, so callers can change header entries but cannot replace the collection.
        /// </summary>
        public HttpRequestHeaders RequestHeaders { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public string PlatformClientId { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        public string Domain { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        /// <summary>
        /// Takes the correlation id as a string, while UserStore keeps it as a Guid.
        /// </summary>
        public string CorrelationId { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        public string TransactionId { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        public string UserAgent { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        public string AcceptHeaders { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        /// <summary>
        /// BaseAddress and BaseContentAddress are separate, so content URIs can resolve against a
        /// different host.
        /// </summary>
        public Uri BaseAddress { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        public Uri BaseContentAddress { [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        protected readonly IMvxLog Log;

        /// <summary>
        /// Protected, so only subclasses can construct it, each supplying both base addresses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseHttpClient(string baseAddress, string baseContentAddress) { }

        /// <summary>
        /// Paired with RemoveAuthorization to add or drop an API token on the client.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddAuthorization(string apiToken) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveAuthorization() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetNewCorrelationId() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetNewClaimsToken() { }

        /// <summary>
        /// Private, so only this class can change the transaction id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetNewTransactionId() { }
    }
}
