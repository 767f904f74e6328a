/*
 * Fetches the latest app version and the password policies, and records the user's biometric
 * choices. Both fetches share one CancellationTokenSource, so starting either one cancels
 * whichever fetch is still running. A version check and a policy fetch therefore never both finish
 * if their calls overlap. Whether biometrics were used is saved in the data store, while the count
 * of times biometrics were unchecked is kept in device preferences.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Helpers;
using MvvmCross.Logging;
using System.Threading;
using MvvmCross;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Core.Services;

namespace PrisaLix.Mobile.Core.Mediators
{
    public sealed class SecurityMediator : BaseMediator, ISecurityMediator
    {
        private readonly ISecurityService SecurityService;
        /// <summary>
        /// Null until the first fetch, then replaced by a new source on each later fetch.
        /// </summary>
        private CancellationTokenSource _cts;

        public SecurityMediator(IMvxLogProvider logProvider, ISecurityService securityService)
            : base(logProvider)
        {
            SecurityService = securityService;
        }

        public async Task<AppVersionInfo> GetLatestAppVersion()
        {
            CancelApiCall();
            return await RequestHandler(() => SecurityService.GetLatestAppVersion(_cts.Token));
        }

        public async Task<List<PasswordPolicy>> GetPasswordPolicies()
        {
            CancelApiCall();
            return await RequestHandler(() => SecurityService.GetPolicy(_cts.Token));
        }

        public void SaveBiometricsUsed(IDeviceHelper deviceHelper, bool biometricsUsed)
        {
            DataStore.SaveBiometricsUsed(biometricsUsed);
        }

        /// <summary>
        /// Each call cancels any in-flight token and replaces it, so only the newest request can
        /// complete.
        /// </summary>
        private void CancelApiCall()
        {
            if (_cts == null)
            {
                _cts = new CancellationTokenSource();
            }
            else
            {
                _cts.Cancel();
                _cts = new CancellationTokenSource();
            }
        }

        public void BiometricsEnableCountUncheck()
        {
            // A missing or unparsable stored value leaves count at 0, so the first call stores "1"
            // and the next stores "2". The preference key is this method's own name.
            int.TryParse(Xamarin.Essentials.Preferences.Get(nameof(BiometricsEnableCountUncheck), "0"), out var count);
            Xamarin.Essentials.Preferences.Set(nameof(BiometricsEnableCountUncheck), (count + 1).ToString());
        }
    }
}
