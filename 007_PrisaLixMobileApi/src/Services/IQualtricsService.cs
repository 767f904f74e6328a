using System.Threading;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Qualtrics;

namespace PrisaLix.Mobile.Api.Services
{
    public interface IQualtricsService
    {
        Task UpdateUserDetailInSurvey(SurveyUser user, CancellationToken cancellationToken);
    }
}
