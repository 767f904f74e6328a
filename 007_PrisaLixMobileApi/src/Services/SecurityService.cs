using System;
using System.Threading;
using System.Net.Http;
using System.Collections.Generic;
using System.Threading.Tasks;

using MvvmCross.Platform;

using PrisaLix.Mobile.Api.Services.Entities;

using PrisaLix.Mobile.Api.Models;
using PrisaLix.Mobile.Api.Models.Services;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;

namespace PrisaLix.Mobile.Api.Services
{
    public sealed class SecurityService : BaseService, ISecurityService
    {
        /// <summary>
        /// Reads the latest app version information from the security endpoint.
        /// </summary>
        public async Task<AppVersionInfo> GetLatestAppVersion(CancellationToken cancelationToken)
        {
            var requestUrl = ApiEvnConfigHelper.BackendEndpoints.Security_GetAppVersionInfo;
            // The GET runs through Task.Run, and the same token also stops the start of that work.
            var response = await Task.Run(async () =>
            {
                return await _httpClient.GetAsync(ApiEvnConfigHelper.BaseURL + requestUrl, cancelationToken);
            }, cancelationToken);
            return await response.RawContent<AppVersionInfo>();
        }

        /// <summary>
        /// Reads the list of password rules.
        /// </summary>
        public async Task<List<PasswordPolicy>> GetPolicy(CancellationToken cancellationToken)
        {
            var getEndpoint = ApiEvnConfigHelper.BackendEndpoints.Account_GetPolicies;
            var response = await _httpClient.GetAsync(ApiEvnConfigHelper.BaseURL + getEndpoint, cancellationToken);
            return await response.RawContent<List<PasswordPolicy>>();
        }
    }
}
