using System.Net.Http;
using MvvmCross.Logging;
using MvvmCross.Plugin.Messenger;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Api.Constants;
using PrisaLix.Models.Extensions;
using PrisaLix.Mobile.Api.Models.Request.NextGen;
using PrisaLix.Mobile.Models.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Enums;

namespace PrisaLix.Mobile.Core.Mediators
{
    /// <summary>
    /// Mediator for payments; its connection and profile services are readonly, so they are set
    /// once at construction.
    /// </summary>
    public sealed class PaymentsMediator : BaseMediator, IPaymentsMediator
    {
        private readonly IConnectionService ConnectionService;
        private readonly IProfileService ProfileService;
    }
}
