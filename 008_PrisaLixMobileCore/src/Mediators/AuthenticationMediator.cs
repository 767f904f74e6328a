using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response.Authorization;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using MvvmCross.Logging;

namespace PrisaLix.Mobile.Core.Mediators
{
    /// <summary>
    /// Mediator for sign-in; holds connection, device, data store and WelraRa messaging
    /// dependencies, with logging and error handling inherited from BaseMediator.
    /// </summary>
    public sealed class AuthenticationMediator : BaseMediator, IAuthenticationMediator
    {
        private IWelraRaMessagingService _welraRaService;

        private IConnectionService ConnectionService { get; set; }
        private IDeviceHelper DeviceHelper { get; set; }
        private IDataStore DataStore { get; set; }
        /// <summary>
        /// Read-only view of the backing field, so this property never assigns it.
        /// </summary>
        private IWelraRaMessagingService WelraRaService => _welraRaService;
    }
}
