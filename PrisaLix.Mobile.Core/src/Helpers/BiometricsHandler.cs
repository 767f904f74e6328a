/*
 * Runs a biometric sign-in in three guarded steps. It checks the challenge and that biometrics are
 * set up, asks the device to authenticate, then reads the stored password and passes it to the
 * caller's callback. Any failing step ends the method without an error.
 */
using System;
using System.Threading.Tasks;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Services;
using MvvmCross;

namespace PrisaLix.Mobile.Core.Helpers
{
    /// <summary>
    /// Signs in with biometrics: after the device recognises the user, the stored password is
    /// handed to the sign-in.
    /// </summary>
    public sealed class BiometricsHandler
    {
        public async Task PromptBiometricsForUserLogin(string challenge, ISecurityMediator securityMediator, Func<string, Task> applyBiometricsLogin, object viewModel)
        {
            var deviceHelper = Mvx.IoCProvider.Resolve<IDeviceHelper>();
            // A null or empty challenge stops the prompt before the device is asked.
            if (string.IsNullOrEmpty(challenge) || !deviceHelper.AreBiometricsAvailableAndSetup(viewModel))
            {
                return;
            }

            // Any status other than Succeeded returns without signing in.
            if (await deviceHelper.AskForBiometricsAuthentication() != BiometricAuthenticationResultStatus.Succeeded)
            {
                return;
            }

            var password = await Mvx.IoCProvider.Resolve<IDataStore>().GetPasswordAsync();
            // Only a successful read reaches the callback, so a missing password is not reported.
            if (password.Status == DataStoreRetrievalResultStatus.Success)
            {
                await applyBiometricsLogin(password.Data);
            }
        }
    }
}
