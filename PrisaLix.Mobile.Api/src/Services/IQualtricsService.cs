/*
 * Declares updating the survey token and a user's details in a survey.
 */
using System.Threading;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Qualtrics;

namespace PrisaLix.Mobile.Api.Services
{
    public interface IQualtricsService
    {
        Task UpdateQualtricsToken(TokenRequest tokenRequest, CancellationToken cancellationToken);

        Task UpdateUserDetailInSurvey(SurveyUser user, CancellationToken cancellationToken);
    }
}
