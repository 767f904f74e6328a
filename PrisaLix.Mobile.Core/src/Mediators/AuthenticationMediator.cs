using System.Threading;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response.Authorization;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using MvvmCross.Logging;
using Xamarin.Essentials;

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

        /// <summary>
        /// The device token of the last sign-in, sent again when the device is remembered.
        /// </summary>
        private string _deviceToken;

        public AuthenticationMediator(IMvxLogProvider logProvider, IConnectionService connectionService,
            IDeviceHelper deviceHelper, IDataStore dataStore, IWelraRaMessagingService welraRaService)
            : base(logProvider)
        {
            ConnectionService = connectionService;
            DeviceHelper = deviceHelper;
            DataStore = dataStore;
            _welraRaService = welraRaService;
        }

        public async Task<LoginResponse> LoginAsync(string emailAddress, string password, string deviceToken, string conversationId)
        {
            _deviceToken = deviceToken;
            return await ConnectionService.LoginAsync(emailAddress, password, deviceToken, CancellationToken.None, conversationId);
        }

        public async Task<LoginResponse> MfaEnrollAsync(MfaEnrollRequest mfaEnrollRequest)
        {
            return await ConnectionService.MfaEnrollAsync(mfaEnrollRequest, CancellationToken.None);
        }

        public async Task<LoginResponse> MfaVerifyAsync(MfaVerifyRequest mfaVerifyRequest)
        {
            return await ConnectionService.MfaVerifyAsync(mfaVerifyRequest, CancellationToken.None);
        }

        public async Task MfaResendAsync(MfaRequest request)
        {
            // The enrol call without a pass code has the server send a new code for the factor in
            // the same sign-in conversation.
            await ConnectionService.MfaEnrollAsync(new MfaEnrollRequest { EmailAddress = request.EmailAddress, StateToken = request.StateToken, FactorId = request.FactorId }, CancellationToken.None);
        }

        public async Task UpdateDeviceAsync(bool rememberDevice)
        {
            await ConnectionService.UpdateDeviceAsync(new UpdateDeviceRequest
            {
                DeviceId = _deviceToken,
                OsName = DeviceInfo.Platform.ToString(),
                OsVersion = DeviceHelper.GetOsVersion(),
                Make = DeviceHelper.GetDeviceMake(),
                Model = DeviceHelper.GetDeviceModel(),
                FcmToken = DeviceHelper.GetFCMToken(),
                ApnToken = DeviceHelper.GetAPNToken(),
                RememberDevice = rememberDevice
            }, CancellationToken.None);
        }

        public async Task LogoutAsync()
        {
            // No endpoint ends the session; the tokens, the cached data and the chat's user are
            // dropped here.
            ConnectionService.ClearTokens();
            DataStore.ClearData();
            WelraRaService.Logout();
            await Task.CompletedTask;
        }

        /// <summary>
        /// Registration happens on the web site, so no registration waits in the app.
        /// </summary>
        public Task AttemptDeferredRegistrationConfirmationAsync(MvvmCross.Plugin.Messenger.IMvxMessenger messenger)
        {
            return Task.CompletedTask;
        }
    }
}
