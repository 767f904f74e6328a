/*
 * Wraps two Qualtrics service calls used for surveys: fetching an auth token and registering a
 * user in the XM directory. Both calls go through the base RequestHandler with no cancellation
 * token, and neither method returns what the service yields, so callers only learn that the call
 * has finished.
 */
using System.Threading;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Qualtrics;
using MvvmCross.Logging;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.Mediators
{
    public sealed class QualtricsMediator : BaseMediator, IQualtricsMediator
    {
        private readonly IQualtricsService _qualtricsService;
        private readonly IAppSettingsService _appSettingsService;

        public QualtricsMediator(IMvxLogProvider logProvider, IQualtricsService qualtricsService, IAppSettingsService appSettingsService)
            : base(logProvider)
        {
            _qualtricsService = qualtricsService;
            _appSettingsService = appSettingsService;
        }

        /// <summary>
        /// The survey token the directory calls carry.
        /// </summary>
        public async Task GetAuthTokenAsync()
        {
            // The grant type comes from the environment configuration helper, not from the caller.
            await RequestHandler(() => _qualtricsService.UpdateQualtricsToken(new TokenRequest { grant_type = ApiEvnConfigHelper.QualtricsGrantType }, CancellationToken.None));
        }

        public async Task AddUserToXMDirectoryAsync(string extRefID, string emailAddress)
        {
            // The external reference ID and email are passed through without checks, so null or
            // empty values reach the service as given.
            await RequestHandler(() => _qualtricsService.UpdateUserDetailInSurvey(new SurveyUser { ExtRefID = extRefID, EmailAddress = emailAddress }, CancellationToken.None));
        }
    }
}
