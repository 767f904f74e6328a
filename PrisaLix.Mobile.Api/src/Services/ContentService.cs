using System;
using PrisaLix.Mobile.Models.Enums.Brands;
using MvvmCross.Logging;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Helpers;
using PrisaLix.Mobile.Api.Models;
using PrisaLix.Mobile.Api.Models.AuditInfo;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response.Authorization;

namespace PrisaLix.Mobile.Api.Services
{
    /// <summary>
    /// Service class that is responsible of communicating with all content endpoints (ie. content blocks, etc).
    /// </summary>
    public sealed class ContentService : BaseService, IContentService
    {
        public ContentService(IHttpClient httpClient, IMvxLogProvider logProvider) : base(httpClient, logProvider)
        {
            urlBuilder = (path, withLocalization) => ApiEvnConfigHelper.BaseURL + (withLocalization ? $"/en-us/{AppBrand.GALROTEC}" : string.Empty) + path;
        }

        /// <summary>
        /// Function to fetch a complete URL using the given path
        /// </summary>
        /// <param name="path">Path</param>
        /// <param name="withLocalization">If localization should be added for api url. Defaults to true</param>
        /// <returns>Url including path</returns>
        public delegate string UrlBuilderDelegate(string path, bool withLocalization = true);

        /// <summary>
        /// Set a new way of building URLS using the passed in delegate
        /// </summary>
        /// <value>The build URL.</value>
        public ContentService.UrlBuilderDelegate BuildUrl { set => this.urlBuilder = value; }

        /// <summary>
        /// This field stays null until the BuildUrl setter is called, and every content request
        /// calls it, so the setter must run before any fetch.
        /// </summary>
        private ContentService.UrlBuilderDelegate urlBuilder;

        /// <summary>
        /// JSON serializer settings to be used solely to handle AEM specific work
        /// </summary>
        protected static readonly JsonSerializerSettings JsonReadingSerializerAemSettings;

        /// <summary>
        /// Get the banner message list.
        /// </summary>
        /// <returns>Banner message list.</returns>
        /// <param name="cancelationToken">Cancelation token.</param>
        public async Task<List<BannerMessagesResponse>> GetBannerMessagesAsync(CancellationToken cancelationToken)
        {
            // Localization is turned off for banner messages, so their URL is built without the
            // localized API segment.
            var requestUrl = this.urlBuilder(Constants.POBMessage, false);

            AuditInfoBase auditInfoBase;

            var httpResponse = await this.MakeRequestMonitoredAsync(async () =>
                                                                         {
                return await HttpClient.GetAsync(requestUrl, cancelationToken);
            }, out auditInfoBase);

            Exception error = null;
            if (httpResponse != null && (await this.IsResponseValidAsync(httpResponse, cancelationToken)).TryGetError(out error) == false)
            {
                // Banner messages are converted against the banner header constant rather than the
                // backend URL, with the flag set to false.
                return await httpResponse.ConvertTo<List<BannerMessagesResponse>>(Constants.POBHeader, false);
            }

            throw error ?? Exceptions.BannerMessagesException;
        }

        /// <summary>
        /// Get the Legal Documents Available
        /// </summary>
        /// <returns>Available Legal Documents</returns>
        /// <param name="cancelationToken">Cancelation token.</param>
        public async Task<List<DocumentCenterForm>> GetLegalDocumentsAsync(CancellationToken cancelationToken)
        {
            // Legal documents use the default localized URL, unlike banner messages.
            var requestUrl = this.urlBuilder(Constants.LegalDocumentsApi);

            AuditInfoBase auditInfoBase;

            var httpResponse = await this.MakeRequestMonitoredAsync(async () =>
                                                                         {
                return await HttpClient.GetAsync(requestUrl, cancelationToken);
            }, out auditInfoBase);

            Exception error = null;
            if (httpResponse != null && (await this.IsResponseValidAsync(httpResponse, cancelationToken)).TryGetError(out error) == false)
            {
                // A failed or null response never reaches this line; the list is produced only
                // from a valid response.
                return await httpResponse.ConvertTo<List<DocumentCenterForm>>(this.ApiBackendUrl);
            }

            throw error ?? Exceptions.GetLegalDocumentsException;

        }

        /// <summary>
        /// Deserializes the passed in http content into a <see cref="TResponse"/>. The content given
        /// to the this method is assumed to be in a cms dictionary format with a trailing value key.
        /// </summary>
        /// <returns>A converted list of <see cref="TResponse"/> objects.</returns>
        /// <param name="httpResponse">HTTP response.</param>
        /// <param name="doContentCorrection">If set to <c>true</c> do content correction.</param>
        /// <typeparam name="TResponse">Type of object to return.</typeparam>
        protected async Task<List<TResponse>> DeserializeContentCMSListAsync<TResponse>(HttpResponseMessage httpResponse, bool doContentCorrection)
        {
            var content = await httpResponse.Content.ReadAsStringAsync();

            // Fix AEM's silly nonsense
            if (doContentCorrection == true)
            {
                // Keys named "default" are renamed to "default_flag" before deserialization so
                // they bind to the matching model member; this is a plain text replace, so any
                // value that contains the same text is changed as well.
                content = content.Replace("\"default\":", "\"default_flag\":");
            }

            // The payload is a JSON object whose keys are item names and whose values are the
            // items, for example {"a":{...},"b":{...}}; only the values are kept.
            var deserialized = JsonConvert.DeserializeObject<Dictionary<string, TResponse>>(content, ContentService.JsonReadingSerializerAemSettings);

            // The result follows the dictionary's enumeration order; a payload of "null" gives a
            // null dictionary, and this line then throws.
            return new List<TResponse>(deserialized.Select(a => a.Value));
        }
    }
}
