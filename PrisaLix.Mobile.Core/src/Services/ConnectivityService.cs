/*
 * A sealed connectivity service whose constructor stores a security mediator and a logger named
 * for this class in read-only fields. It also holds a constant with the standard HTTP Location
 * header name.
 */
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using MvvmCross.Logging;
using Xamarin.Essentials;
using PrisaLix.Mobile.Core.Events;
using System.Net.Http.Headers;
using PrisaLix.Mobile.Core.Helpers;

namespace PrisaLix.Mobile.Core.Services
{
    public sealed class ConnectivityService: IConnectivityService
    {
        private readonly ISecurityMediator _securityMediator;
        private readonly IMvxLog _log;

        private const string LocationHeader = "Location";

        public ConnectivityService(
            ISecurityMediator securityMediator,
            IMvxLogProvider logProvider
        )
        {
            _securityMediator = securityMediator;
            _log = logProvider.GetLogFor<ConnectivityService>();

        }
    }
}
