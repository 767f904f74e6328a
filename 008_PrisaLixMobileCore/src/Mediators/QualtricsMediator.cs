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
    }
}
