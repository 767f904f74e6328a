/*
 * Sends a survey user's details to Qualtrics over a separate HttpClient, not the injected client
 * that BaseService holds. UpdateUserDetailInSurvey fetches an access token on first use through
 * UpdateQualtricsToken, which stores it in a field that later calls share. It then PUTs the user.
 * On an unauthorized reply it refreshes the token and sends the PUT once more, without reading the
 * second reply.
 */
using System;
using MvvmCross.Logging;
using System.Text;
using System.Threading;
using System.Net.Http;
using System.Threading.Tasks;

using Newtonsoft.Json;

using PrisaLix.Mobile.Api.Models;
using PrisaLix.Mobile.Api.Models.Qualtrics;

namespace PrisaLix.Mobile.Api.Services
{
    public sealed class QualtricsService : BaseService, IQualtricsService
    {
        public QualtricsService(IHttpClient httpClient, IMvxLogProvider logProvider) : base(httpClient, logProvider)
        {
            _qualtricsHttpClient = new HttpClient();
        }

        private string _qualtricsAuthToken;
        private readonly HttpClient _qualtricsHttpClient;

        public async Task UpdateQualtricsToken(TokenRequest tokenRequest, CancellationToken cancellationToken)
        {
            var httpResponseMessage = await _qualtricsHttpClient.PostAsync(ApiEvnConfigHelper.QualtricsAuthenticationAPIURI(), tokenRequest.ToJsonPayload(), cancellationToken);

            // Each later PUT uses the stored token until it is replaced; if it ends up null or
            // empty, the next UpdateUserDetailInSurvey requests a new one first.
            _qualtricsAuthToken = (await httpResponseMessage.RawContent<TokenResponse>()).AccessToken;
        }

        public async Task UpdateUserDetailInSurvey(SurveyUser user, CancellationToken cancellationToken)
        {
            // Only the first call, or a call made after an empty token was stored, requests a
            // token here; later calls reuse the stored one.
            if (string.IsNullOrEmpty(_qualtricsAuthToken))
            { 
                var tokenRequest = new TokenRequest
                {
                    grant_type = ApiEvnConfigHelper.QualtricsGrantType,
                    PersonalNumber = user.ExtRefID
                };
                await UpdateQualtricsToken(tokenRequest, cancellationToken);
            }
            // QualtricsAPIURI builds the address from this endpoint, the current token and the
            // user's ExtRefID.
            var putEndPoint = ApiEvnConfigHelper.BackendEndpoints.RaygunCrashReporting_PUTUser;
            var httpResponseMessage = await _qualtricsHttpClient.PutAsync(ApiEvnConfigHelper.QualtricsAPIURI(putEndPoint, _qualtricsAuthToken, user.ExtRefID), user.ToStringContent(Encoding.UTF8, ApiEvnConfigHelper.DefaultMimeType), cancellationToken);
            // On an unauthorized reply the token is refreshed and the PUT is sent once more.
            if (IsUnauthorized(httpResponseMessage))
            {
                await UpdateQualtricsToken(new TokenRequest
                {
                    grant_type = ApiEvnConfigHelper.QualtricsGrantType,
                    PersonalNumber = user.ExtRefID
                }, cancellationToken);
                // The retry uses the refreshed token and goes straight to the PUT.
                await _qualtricsHttpClient.PutAsync(ApiEvnConfigHelper.QualtricsAPIURI(putEndPoint, _qualtricsAuthToken, user.ExtRefID), user.ToStringContent(Encoding.UTF8, ApiEvnConfigHelper.DefaultMimeType), cancellationToken);
            }
        }
    }
}
