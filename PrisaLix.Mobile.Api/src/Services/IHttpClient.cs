/*
 * Declares the shared API client: header and address settings, calls that add or remove the
 * authorization and set a new correlation ID, claims token or access token, and GET, POST, PATCH,
 * DELETE and send calls that each return the raw HttpResponseMessage.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace PrisaLix.Mobile.Api.Services
{
    /// <summary>
    /// The one shared API client: every request carries its default headers.
    /// </summary>
    public interface IHttpClient
    {
        /// <summary>
        /// The only readable member; every other property can only be set.
        /// </summary>
        string BaseRequestUri { get; }
        string PlatformClientId { set; }
        string Domain { set; }
        string CorrelationId { set; }
        string TransactionId { set; }
        string UserAgent { set; }
        string AcceptHeaders { set; }
        Uri BaseAddress { set; }
        Uri BaseContentAddress { set; }

        void AddAuthorization(string apiToken);
        void RemoveAuthorization();
        void SetNewCorrelationId();
        void SetNewClaimsToken();
        void SetAccessToken(string accessToken);

        /// <summary>
        /// The token defaults to none, so callers may omit it.
        /// </summary>
        Task<HttpResponseMessage> GetAsync(string requestUri, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes no cancellation token and returns a response message, not a stream.
        /// </summary>
        Task<HttpResponseMessage> GetStreamAsync(string requestUri);
        Task<HttpResponseMessage> PostAsync(string requestUri, HttpContent content, CancellationToken cancellationToken = default);
        Task<HttpResponseMessage> PatchAsync(string requestUri, HttpContent content, CancellationToken cancellationToken = default);
        Task<HttpResponseMessage> DeleteAsync(string requestUri, CancellationToken cancellationToken = default);
        Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken = default);
    }
}
