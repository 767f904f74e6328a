/*
 * Fetches app version info and password policies from the backend, and hashes strings locally with
 * SHA-256. Both GETs append their endpoint to BaseURL and deserialize the reply with RawContent.
 * CreateHash makes no network call and keeps no state.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using MvvmCross.Logging;
using System.Threading;
using System.Net.Http;
using System.Collections.Generic;
using System.Threading.Tasks;



using PrisaLix.Mobile.Api.Models;
using PrisaLix.Mobile.Api.Models.Services;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Api.Services
{
    public sealed class SecurityService : BaseService, ISecurityService
    {
        public SecurityService(IHttpClient httpClient, IMvxLogProvider logProvider) : base(httpClient, logProvider)
        {
        }

        public async Task<AppVersionInfo> GetLatestAppVersion(CancellationToken cancelationToken)
        {
            var requestUrl = ApiEvnConfigHelper.BackendEndpoints.Security_GetAppVersionInfo;
            // Task.Run starts the GET on a thread-pool thread. The token given to Task.Run cancels
            // only work that has not started yet, and the inner GetAsync gets the same token for a
            // request already in flight.
            var response = await Task.Run(async () =>
            {
                return await _httpClient.GetAsync(ApiEvnConfigHelper.BaseURL + requestUrl, cancelationToken);
            }, cancelationToken);
            return await response.RawContent<AppVersionInfo>();
        }

        public async Task<List<PasswordPolicy>> GetPolicy(CancellationToken cancellationToken)
        {
            var getEndpoint = ApiEvnConfigHelper.BackendEndpoints.Account_GetPolicies;
            var response = await _httpClient.GetAsync(ApiEvnConfigHelper.BaseURL + getEndpoint, cancellationToken);
            // The reply is read as a JSON array, giving one PasswordPolicy per element.
            return await response.RawContent<List<PasswordPolicy>>();
        }

        /// <summary>
        /// SHA-256 of the salt followed by the value, as Base64 (passwords are sent hashed this way,
        /// salted with the user name).
        /// </summary>
        public string CreateHash(string value, string salt) =>
            Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(salt + value)));
    }
}
